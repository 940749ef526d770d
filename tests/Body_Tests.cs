/*
 * Builds small scenes through the Stage helpers, advances the simulated engine clock and checks
 * where camera, follower and body components leave their transforms. The first case covers pieces
 * that track a target or hold their own rotation, and the second covers ground alignment and the
 * anti-roll bar's forces.
 */
using UnityEngine;
using Xunit;

public class Body_Tests : Stage
{
    [Fact]
    public void Camera_and_body_pieces_hold_follow_and_level_themselves()
    {
        var locked = Make("Camera", typeof(Camera_Lock_X));
        locked.transform.position = new Vector3(5, 1, 7);
        Make("Target_Y").transform.position = new Vector3(3, 0, 0);
        var slider = Make("Slider", typeof(LookAt));
        Make("Target_X").transform.position = new Vector3(10, 0, 0);
        var looker = Make("Looker", typeof(LookAt_Player_Object));
        var upright = Make("Upright", typeof(LockAngles));
        var shadow = Make("Shadow", typeof(Shadow));
        foreach (var o in new[] { upright, shadow }) o.transform.rotation = Quaternion.Euler(10, 20, 30);
        Engine.Run(0.5f);
        // Only x moves, from 5 to 2, while y and z stay at 1 and 7.
        Assert.Equal(new Vector3(2, 1, 7), locked.transform.position);
        // The slider is about 2 at half a second and about 3 after one more second, so it moves
        // toward Target_Y at x = 3 over time rather than jumping there.
        Assert.InRange(slider.transform.position.x, 1.9f, 2.1f);
        Assert.InRange(looker.transform.forward.x, 0.999f, 1.001f);
        Assert.Equal(Vector3.zero, upright.transform.eulerAngles);
        // Shadow keeps the 20° yaw but drops the 10° pitch and 30° roll, while LockAngles clears
        // all three.
        Assert.Equal(20, shadow.transform.eulerAngles.y, 3);
        Assert.Equal(0, shadow.transform.eulerAngles.x, 3);
        Assert.Equal(0, shadow.transform.eulerAngles.z, 3);
        Engine.Run(1);
        Assert.InRange(slider.transform.position.x, 2.95f, 3.05f);
    }

    [Fact]
    public void Slope_detection_tilts_to_the_ground_and_the_anti_roll_bar_pushes_the_less_compressed_side_down()
    {
        var ground = Make("Ground");
        ground.AddComponent<Collider>();
        ground.transform.rotation = Quaternion.Euler(0, 0, 20);
        var board = Make("Board", typeof(SlopeDetection));
        board.transform.position = new Vector3(0, 3, 0);
        board.GetComponent<SlopeDetection>().someCollider = ground.GetComponent<Collider>();
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        // A dot product near 1 means the board's up axis has been turned onto the ground's up
        // axis, which is tilted 20° about z.
        Assert.InRange(Vector3.Dot(board.transform.up, ground.transform.up), 0.9999f, 1.0001f);

        var car = Make("Car", typeof(Rigidbody), typeof(Antiroll_Bar));
        var bar = car.GetComponent<Antiroll_Bar>();
        bar.WheelL = Level.Child(car, "Left").AddComponent<WheelCollider>();
        bar.WheelR = Level.Child(car, "Right").AddComponent<WheelCollider>();
        foreach (var wheel in new[] { bar.WheelL, bar.WheelR })
        {
            wheel.radius = 0.3f;
            wheel.suspensionDistance = 0.3f;
        }
        bar.WheelL.transform.position = new Vector3(-1, 0.45f, 0);
        bar.WheelR.transform.position = new Vector3(1, 0.35f, 0);
        // Two fixed frames are run so the bar has acted at least once after the wheels were
        // placed.
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        Rigidbody body = car.rigidbody;
        // The first recorded force points down at about 1666.5 and is applied at the left wheel's
        // position.
        Assert.InRange(body.forces[0].y, -1667.5f, -1665.5f);
        Assert.Equal(bar.WheelL.transform.position, body.positions[0]);
        // The second force is equal and opposite, so the bar adds no net vertical force.
        Assert.InRange(body.forces[1].y, 1665.5f, 1667.5f);
    }
}
