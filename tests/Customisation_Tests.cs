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
        Engine.Frame(0.02f);
        Assert.NotNull(mount.transform.Find("Wheel_1(Clone)"));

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
        PlayerPrefs.SetFloat("wheel_size", 1.5f);
        var mount = Make("Mount", typeof(Player_Wheel));
        mount.GetComponent<Player_Wheel>().wheel_obj = new[] { Level.Prefab("Wheel_1", typeof(Wheels_obj)) };
        Engine.Run(0.04f);
        Assert.Equal(1.040f, PlayerPrefs.GetFloat("wheel_size"));

        Player_Moto_Selection.height = 0;
        Make("Player_Object_Holder");
        var board = Make("Board", typeof(Player_Moto_Selection));
        Engine.Run(0.04f);
        Assert.Equal(-0.08087275f, board.transform.localPosition.y, 5);
        Assert.Equal("Player_Object_Selection", board.name);
    }
}
