/*
 * Covers bike customisation: wheel choice, saved wheel size with the selection board's height, and
 * how a saved spoiler, colour and wheel are applied. Choices are set through PlayerPrefs or static
 * fields, then the scene runs and the spawned children, tags, colours and scales are checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Customisation_Tests : Stage
{
    [Fact]
    public void Wheel_button_swaps_the_wheel_model_on_the_mount_and_saves_it()
    {
        var mount = Make("Mount", typeof(Player_Wheel));
        mount.GetComponent<Player_Wheel>().wheel_obj = new[] { Level.Prefab("Wheel_1", typeof(Wheels_obj)), Level.Prefab("Wheel_2", typeof(Wheels_obj)) };
        var button = Make("Wheel_Button", typeof(Selection_Button_Wheel), typeof(Location_Button_Next_GUI));
        button.GetComponent<Selection_Button_Wheel>().wheelQTY = 2;
        var gui = Level.Place(button.GetComponent<Location_Button_Next_GUI>(), new Rect(100, 100, 200, 100));
        // The first frame puts the first wheel model, Wheel_1, under the mount.
        Engine.Frame(0.02f);
        Assert.NotNull(mount.transform.Find("Wheel_1(Clone)"));

        // A tap on the Next button moves from wheel 1 to wheel 2, replaces the model and saves 2
        // under wheel.
        Tap(new Rect(100, 100, 200, 100));
        Engine.Run(0.1f);
        Assert.Null(mount.transform.Find("Wheel_1(Clone)"));
        Assert.NotNull(mount.transform.Find("Wheel_2(Clone)"));
        Assert.Equal(2, PlayerPrefs.GetInt("wheel"));
    }
}

public class Board_Height_Tests : Stage
{
    [Fact]
    public void Height_saved_by_an_oversized_wheel_is_where_a_new_selection_board_stands()
    {
        // A saved size of 1.5 is brought down to 1.040 once the wheel mount runs.
        PlayerPrefs.SetFloat("wheel_size", 1.5f);
        var mount = Make("Mount", typeof(Player_Wheel));
        mount.GetComponent<Player_Wheel>().wheel_obj = new[] { Level.Prefab("Wheel_1", typeof(Wheels_obj)) };
        Engine.Run(0.04f);
        Assert.Equal(1.040f, PlayerPrefs.GetFloat("wheel_size"));

        // The static height is cleared, so any value left over from earlier cannot decide where
        // the board stands.
        Player_Moto_Selection.height = 0;
        Make("Player_Object_Holder");
        var board = Make("Board", typeof(Player_Moto_Selection));
        Engine.Run(0.04f);
        // The board stands at about −0.0809 in local y and is renamed Player_Object_Selection.
        Assert.Equal(-0.08087275f, board.transform.localPosition.y, 5);
        Assert.Equal("Player_Object_Selection", board.name);
    }
}

public class Looks_Tests : Stage
{
    static GameObject Spoiler(string name)
    {
        var spoiler = Level.Prefab(name);
        // The spoiler's tag holds its prefab name, so a spawned copy shows which prefab it came
        // from.
        spoiler.tag = name;
        return spoiler;
    }

    /// <summary>
    /// Counts every Transform in the scene with the given name, including inactive-lookup-free
    /// duplicates across objects.
    /// </summary>
    static int Named(string name) { return Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == name); }

    [Fact]
    public void Saved_spoiler_colour_and_wheel_are_spawned_painted_and_sized()
    {
        PlayerPrefs.SetInt("spoiler", 2);
        PlayerPrefs.SetInt("color", 2);
        PlayerPrefs.SetInt("wheel", 2);
        PlayerPrefs.SetFloat("wheel_size", 1.2f);
        // Saved index 2 picks the second entry of each array, as the Spoiler_2 and Wheel_2 checks
        // show.
        Make("Spoiler_Mount", typeof(Player_Spoiler)).GetComponent<Player_Spoiler>().spoiler_obj = new[] { Spoiler("Spoiler_1"), Spoiler("Spoiler_2") };
        var body = Make("Body", typeof(Player_Color), typeof(Renderer));
        var mount = Make("Wheel_Mount", typeof(Player_Wheel));
        mount.GetComponent<Player_Wheel>().wheel_obj = new[] { Level.Prefab("Wheel_1"), Level.Prefab("Wheel_2") };
        Make("Player_SkateBoard");
        Make("Board", typeof(Player_Selection_SkateBoard));
        Engine.Run(0.04f);
        Assert.Equal("Spoiler_2", GameObject.Find("spoiler").tag);
        // Saved colour 2 paints the body RGB (167, 46, 0).
        Assert.Equal((Color)new Color32(167, 46, 0, 255), body.renderer.material.color);
        Assert.Equal(1.2f, mount.transform.Find("Wheel_2(Clone)").localScale.x);
        // The mount is scaled to 0.9 in x and to the saved 1.2 in y and z, and the wheel clone
        // itself is scaled to 1.2 in x.
        Assert.Equal(new Vector3(0.9f, 1.2f, 1.2f), mount.transform.localScale);
        // A Player_SkateBoard already in the scene is not duplicated.
        Assert.Equal(1, Named("Player_SkateBoard"));

        Player_Spoiler.spoiler = 1;
        // Setting spoiler_update makes the mount apply the new spoiler value.
        Player_Spoiler.spoiler_update = 1;
        Engine.Run(0.04f);
        // The old spoiler is replaced, so exactly one object named spoiler remains, and the new
        // choice is saved.
        Assert.Equal(1, Named("spoiler"));
        Assert.Equal("Spoiler_1", GameObject.Find("spoiler").tag);
        Assert.Equal(1, PlayerPrefs.GetInt("spoiler"));
    }
}
