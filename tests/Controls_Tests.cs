/*
 * Exercises the player's control inputs in a running level: braking, the giro, crouch, horn,
 * shooting, fuel and turbo. Each case starts a ride, adds the control components, then drives them
 * with simulated presses, taps, keys and messages. It reads results from the static state that
 * those components share, such as Player_Handle.speed, Controller.giro, Bullets_Controller.bullets
 * and Fuel_Controller.fuel. Time is advanced with Engine.Run and Engine.Frame, so assertions are
 * bracketed in simulated seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Controls_Tests : Stage
{
    /// <summary>
    /// Presses at the centre of the rect and keeps holding until Engine.Release.
    /// </summary>
    static void Hold(Rect r) { Engine.Press(r.x + r.width / 2, r.y + r.height / 2); }

    [Fact]
    public void Braking_brings_speed_down_to_ten_and_no_lower_with_the_brake_light_on()
    {
        Ride();
        Level.Place(Make("Button_Braking", typeof(Button_Braking)).GetComponent<Button_Braking>(), Level.brake);
        var light = Make("Brake_Light", typeof(Brake_Light), typeof(Renderer));
        Engine.Run(5);
        // Speed settles near 30 after five seconds of riding, before any brake input.
        Assert.InRange(Player_Handle.speed, 30, 30.2f);

        Hold(Level.brake);
        Engine.Run(2);
        // Two seconds of braking bring speed down to 10 and no lower, and the light stays on while
        // the brake is held.
        Assert.InRange(Player_Handle.speed, 9.2f, 10);
        Assert.True(light.renderer.enabled);

        Engine.Release();
        Engine.Run(1);
        Assert.False(light.renderer.enabled);
        // Once released, speed climbs back above 15 within a second.
        Assert.True(Player_Handle.speed > 15);
    }

    [Fact]
    public void Giro_locks_for_its_spin_crouch_is_throttled_and_the_horn_is_saved()
    {
        var player = Ride();
        var giro = Level.Place(Make("Giro", typeof(Button_Giro), typeof(AudioSource)).GetComponent<Button_Giro>(), new Rect(0, 0, 100, 100));
        Tap(new Rect(0, 0, 100, 100));
        Assert.True(Controller.giro);
        Assert.True(giro.audio.isPlaying);
        // The sound is stopped by hand, so the next check shows whether a second tap starts it
        // again.
        giro.audio.Stop();
        Engine.Run(0.2f);
        Tap(new Rect(0, 0, 100, 100));
        // A tap 0.2 s into the spin plays nothing, so the giro is still locked.
        Assert.False(giro.audio.isPlaying);
        Engine.Run(0.4f);
        // By 0.6 s after the first tap the giro has ended.
        Assert.False(Controller.giro);

        var crouches = player.AddComponent<Receiver>();
        Make("Crouch", typeof(Button_Crouch));
        Engine.Frame(0.02f);
        // S is held for 25 frames of 0.02 s, half a second in all, and only three Crouch messages
        // reach the player.
        for (int frame = 0; frame < 25; frame++)
        {
            Engine.Key(KeyCode.S);
            Engine.Frame(0.02f);
        }
        Assert.Equal(3, crouches.got.Count(m => m == "Crouch"));

        var horn = Make("Horn", typeof(Button_Horn), typeof(AudioSource));
        Engine.Frame(0.02f);
        // A fresh horn plays on its first frame.
        Assert.True(horn.audio.isPlaying);
        horn.SendMessage("Button");
        Assert.False(horn.audio.isPlaying);
        // Pressing the button stops the horn and saves siren as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("siren"));
        var next = Make("Horn", typeof(Button_Horn), typeof(AudioSource));
        Engine.Frame(0.02f);
        // With siren saved, a second horn starts silent.
        Assert.False(next.audio.isPlaying);
    }

    [Fact]
    public void Holding_shoot_fires_ten_bullets_a_second_until_the_ammo_is_gone()
    {
        var player = Ride();
        Make("Bullets_Controller", typeof(Bullets_Controller), typeof(AudioSource));
        var button = Level.Place(Make("Button_Shoot", typeof(Button_Shoot), typeof(AudioSource)).GetComponent<Button_Shoot>(), Level.shoot);
        Hold(Level.shoot);
        Engine.Run(1.5f);
        var bullets = Object.FindObjectsOfType(typeof(Bullet)).Cast<Bullet>().ToList();
        // Live bullets are counted, and each one is ahead of the player in z.
        Assert.InRange(bullets.Count, 9, 11);
        Assert.All(bullets, b => Assert.True(b.transform.position.z > player.transform.position.z));
        Assert.InRange(Bullets_Controller.bullets, 338, 342);
        Assert.True(button.audio.isPlaying);

        // Ammo is cut to one round so it runs out during the next run.
        Bullets_Controller.bullets = 1;
        Engine.Run(1.2f);
        Assert.False(Bullets_Controller.have_bullets);
        Assert.False(Weapon.shoot);
        // After ammo runs out, shooting stops and every bullet is gone.
        Assert.Empty(Object.FindObjectsOfType(typeof(Bullet)));
        Engine.Release();
        Engine.Frame(0.02f);
        Hold(Level.shoot);
        Engine.Frame(0.02f);
        // A fresh press with no ammo plays the no-bullets clip as a one-shot.
        Assert.Same(button.audio_nobullets, button.audio.lastOneShot);
    }

    [Fact]
    public void Fuel_runs_low_then_out_and_the_rider_slows_to_about_four()
    {
        var player = Ride();
        var messages = player.AddComponent<Receiver>();
        Make("Fuel", typeof(Fuel_Controller));
        Engine.Run(17);
        Assert.False(Fuel_Controller.lowFuel);
        Engine.Run(2);
        Assert.True(Fuel_Controller.lowFuel);
        Engine.Run(10.8f);
        Assert.True(Fuel_Controller.fuel);
        Engine.Run(0.4f);
        Assert.False(Fuel_Controller.fuel);
        // Between 29.8 s and 30.2 s the tank empties, and the player gets exactly one NoFuel
        // message.
        Assert.Equal(new[] { "NoFuel" }, messages.got);
        Engine.Run(2);
        // Without fuel, speed falls to about 4 within two seconds.
        Assert.InRange(Player_Handle.speed, 2.5f, 4.2f);
    }

    [Fact]
    public void Holding_turbo_after_the_countdown_drains_its_gauge_in_ten_seconds_with_the_flame_and_camera_pulled_back()
    {
        var player = Level.Player();
        Make("Ready_GUI", typeof(Ready_GUI));
        Make("Turbo", typeof(Turbo_Controller));
        var flame = Make("Flame", typeof(Turbo), typeof(Renderer));
        var camera = Level.Child(player, "Camera_Point", typeof(Camera_Point));
        Level.Place(Make("Button_Accelerate", typeof(Button_Accelerate)).GetComponent<Button_Accelerate>(), Level.accelerate);
        Hold(Level.accelerate);
        // During the Ready_GUI countdown, holding accelerate gives no turbo at 1.9 s.
        Engine.Run(1.9f);
        Assert.False(Player_Handle.turbo);
        Engine.Run(1.1f);
        Assert.True(flame.renderer.enabled);
        // At 3 s the flame shows and the camera point is pulled back to about −0.2 in local z.
        Assert.InRange(camera.transform.localPosition.z, -0.21f, -0.19f);

        Engine.Release();
        Engine.Run(0.1f);
        // Turbo stops within 0.1 s of letting go.
        Assert.False(Player_Handle.turbo);
        Assert.False(flame.renderer.enabled);
        Hold(Level.accelerate);
        Engine.Run(8.5f);
        Assert.True(Turbo_Controller.turbo_available);
        Engine.Run(0.6f);
        // On the second hold the gauge still has turbo at 8.5 s and is empty by 9.1 s, which also
        // hides the flame.
        Assert.False(Turbo_Controller.turbo_available);
        Assert.False(flame.renderer.enabled);
    }
}
