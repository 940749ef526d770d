/*
 * Drive the rider and the level start on fixed time steps, then check position, speed and audio
 * against expected ranges. Each class builds its scene through Stage, which restores every static
 * and clears PlayerPrefs first.
 */
using UnityEngine;
using Xunit;

public class Ride_Tests : Stage
{
    [Fact]
    public void Rider_reaches_the_levels_top_speed_and_steers_inside_the_track()
    {
        // Level 3 and a saved height of 3 are set before the rider is built.
        Controller.level = 3;
        PlayerPrefs.SetInt("height", 3);
        var player = Level.Player();
        // The textures are assigned before any frame runs, so the checks can require by reference
        // that materials 5 and 6 carry them.
        var looks = player.GetComponent<Player_Handle>().player[0].GetComponent<Player_Texture>();
        looks.cap_01 = new Texture();
        looks.pants_01 = new Texture();
        Engine.Run(0.06f);
        var skin = GameObject.Find("Player_Object");
        // The skin object must end up parented to the rider, with a skate instance below it.
        Assert.Same(player.transform, skin.transform.parent);
        Assert.NotNull(skin.transform.Find("Skate(Clone)"));
        Assert.Same(looks.cap_01, skin.renderer.materials[5].mainTexture);
        Assert.Same(looks.pants_01, skin.renderer.materials[6].mainTexture);
        Assert.Equal(0.03f, skin.transform.localPosition.y);
        Controller.canPlay = true;
        // With play enabled, a sideways tilt of 0.5 steers the rider toward one side for six
        // seconds.
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Engine.Run(6);
        Assert.InRange(Player_Handle.speed, 32, 32.2f);
        Assert.True(player.transform.position.z > 100);
        // The x position must be exactly 4.0, so steering stops at the track edge.
        Assert.Equal(4.0f, player.transform.position.x);
        // Pitch follows speed: at 32 the pitch is 32 / 16 = 2.
        Assert.Equal(Player_Handle.speed / 16, player.audio.pitch);
    }
}

public class Level_Start_Tests : Stage
{
    [Fact]
    public void Play_starts_after_the_two_second_countdown_and_the_level_panel_goes()
    {
        Level.Build(1);
        // At 1.9 s play has not started, the speed is still 4 and the level label reads "1".
        Engine.Run(1.9f);
        Assert.False(Controller.canPlay);
        Assert.Equal(4, Player_Handle.speed);
        Assert.Equal("1", Get<GamePlay_Info_Level>("GamePlay_Info_Level").text);

        // At 2.4 s the countdown has passed: play and acceleration have started, and the panel and
        // ready GUI are gone.
        Engine.Run(0.5f);
        Assert.True(Controller.canPlay);
        Assert.True(Player_Handle.speed > 4);
        Assert.Null(GameObject.Find("Level_Panel"));
        Assert.Null(GameObject.Find("Ready_GUI"));
        Assert.NotNull(GameObject.Find("go(Clone)"));
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void Police_chase_counts_while_the_car_follows_then_the_car_drops_back_and_leaves()
    {
        var player = Ride();
        var police = Make("Police", typeof(Police));
        var escape = Make("Escape", typeof(GamePlay_Info_PoliceScape)).GetComponent<GamePlay_Info_PoliceScape>();
        // After 10 s the chase counter is near 100, and the label shows it with one decimal place.
        Engine.Run(10);
        Assert.True(Controller.police);
        Assert.InRange(Controller.policescape, 99, 101);
        Assert.Equal("100.0", escape.text);
        float gap = player.transform.position.z - police.transform.position.z;
        Assert.InRange(gap, 3, 3.1f);

        // Seven seconds later the car has stopped following, and the gap to the rider has grown.
        Engine.Run(7);
        Assert.True(police.GetComponent<Police>().stop);
        Assert.True(player.transform.position.z - police.transform.position.z > gap);

        Engine.Run(5);
        Assert.Null(GameObject.Find("Police"));
        Assert.False(Controller.police);
        float counted = Controller.policescape;
        // Once the car has left, the counter must stay frozen.
        Engine.Run(3);
        Assert.Equal(counted, Controller.policescape);
    }
}
