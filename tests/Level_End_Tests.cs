/*
 * Checks that the level ends when the last criminal is caught, and that pausing and leaving
 * through the pause menu work. The level-end theory runs level 11, which shows the next-level
 * table and keeps the level, and level 12, which shows the ending table and resets the level to 1.
 * The pause case checks that time scale and audio volume are stopped and restored.
 */
using UnityEngine;
using Xunit;

public class Level_End_Tests : Stage
{
    [Theory]
    [InlineData(11, "scoretable_next(Clone)", "scoretable_ending(Clone)", 11)]
    [InlineData(12, "scoretable_ending(Clone)", "scoretable_next(Clone)", 1)]
    public void Catching_the_last_criminal_finishes_the_level_with_its_table(int level, string shown, string other, int after)
    {
        Controller.level = level;
        Ride();
        Make("Criminals_Controller", typeof(Criminals_Controller));
        // One frame runs first so the controller starts before the criminal count is set to zero.
        Engine.Frame(0.02f);
        Criminals_Controller.criminals = 0;
        // The level finishes within 1.1 s, and play is disabled.
        Engine.Run(1.1f);
        Assert.True(Controller.finished);
        Assert.False(Controller.canPlay);
        Assert.NotNull(GameObject.Find(shown));
        Assert.Null(GameObject.Find(other));
        Assert.Equal(after, Controller.level);
    }
}

public class Pause_Tests : Stage
{
    [Fact]
    public void Escape_pauses_play_resumes_and_escape_on_the_menu_leaves_with_time_running()
    {
        var menu = Level.Prefab("Pause_Menu");
        Level.Child(menu, "Play", typeof(Pause_Button_Play), typeof(AudioSource));
        Make("Pause", typeof(Pause)).GetComponent<Pause>().pause = menu;
        // One frame runs so Pause is set up before play is enabled.
        Engine.Frame(0.02f);
        Controller.canPlay = true;

        Engine.Key(KeyCode.Escape);
        // With timeScale at 0, the run still leaves the menu open and every sound muted.
        Engine.Run(1);
        Assert.NotNull(GameObject.Find("Pause_Menu(Clone)"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Controller.paused);
        Assert.False(Controller.canPlay);

        GameObject.Find("Play").SendMessage("Button");
        Engine.Frame(0.02f);
        Assert.Null(GameObject.Find("Pause_Menu(Clone)"));
        Assert.True(Controller.canPlay);
        // Play removes the menu and restores time scale and volume to 1.
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);

        Engine.Key(KeyCode.Escape);
        Engine.Run(0.1f);
        // Escape pressed while the menu is open goes to MainMenu. Time and audio are restored
        // there and the Pause object is gone.
        Engine.Key(KeyCode.Escape);
        Engine.Frame(0.02f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.False(Controller.paused);
        Assert.Null(GameObject.Find("Pause"));
    }
}
