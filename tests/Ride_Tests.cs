using UnityEngine;
using Xunit;

public class Ride_Tests : Stage
{
    [Fact]
    public void Rider_reaches_the_levels_top_speed_and_steers_inside_the_track()
    {
        Controller.level = 3;
        var player = Level.Player();
        Engine.Frame(0.02f);
        Controller.canPlay = true;
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Engine.Run(6);
        Assert.InRange(Player_Handle.speed, 32, 32.2f);
        Assert.True(player.transform.position.z > 100);
        Assert.Equal(4.0f, player.transform.position.x);
        Assert.Equal(Player_Handle.speed / 16, player.audio.pitch);
        Assert.NotNull(GameObject.Find("Player_Object"));
    }
}
