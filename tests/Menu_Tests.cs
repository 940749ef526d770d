/*
 * Exercises level selection, the loading info texts and the settings, rate and share dialogs.
 * Buttons are driven by sending the Button message or by taps and clicks, and results are read
 * from Controller's statics, the loaded level name and objects found by name.
 * Controller.showingQuestion marks an open dialog: it blocks Play while set, and the dialogs set
 * it when opened and clear it when closed.
 */
using UnityEngine;
using Xunit;

public class Menu_Tests : Stage
{
    [Fact]
    public void Level_selection_honours_unlocks_and_loads_the_chosen_level()
    {
        Controller.level = 2;
        var select6 = Make("Select_6", typeof(Location_Button_Select), typeof(AudioSource));
        select6.GetComponent<Location_Button_Select>().level = 6;
        select6.SendMessage("Button");
        // Level 6 is locked, so the level stays 2, yet a loading clone still appears.
        Assert.Equal(2, Controller.level);
        Assert.NotNull(GameObject.Find("loading(Clone)"));
        // Unlocking level 6 lets the same button select it.
        Controller.level_06 = 1;
        select6.SendMessage("Button");
        Assert.Equal(6, Controller.level);
        var select3 = Make("Select_3", typeof(Location_Button_Select), typeof(AudioSource));
        select3.GetComponent<Location_Button_Select>().level = 3;
        select3.SendMessage("Button");
        // Level 3 is selected without setting any unlock flag.
        Assert.Equal(3, Controller.level);

        var choose = Level.Place(Make("Choose", typeof(Level_Selection_Button)).GetComponent<Level_Selection_Button>(), new Rect(0, 0, 200, 200));
        choose.level = 9;
        var info = Make("Info", typeof(Level_Info)).GetComponent<Level_Info>();
        Engine.Frame(0.02f);
        Tap(new Rect(0, 0, 200, 200));
        Engine.Frame(0.02f);
        Assert.Equal(9, Controller.level);
        // The tap sets the level to 9, and Level_Info shows it on the next frame.
        Assert.Equal("9", info.text);

        var price = Make("Price", typeof(Location_Info_Price)).GetComponent<Location_Info_Price>();
        price.level = 5;
        Criminals_Controller.criminals = 7;
        Controller.time = 45.6f;
        var criminals = Make("Criminals", typeof(Loading_Info_Criminals)).GetComponent<Loading_Info_Criminals>();
        var time = Make("Time", typeof(Loading_Info_Time)).GetComponent<Loading_Info_Time>();
        Engine.Run(0.04f);
        Assert.Equal(Controller.level_05_price.ToString("F0"), price.text);
        Assert.Equal("7", criminals.text);
        // 45.6 s is shown rounded to a whole number of seconds: "46s".
        Assert.Equal("46s", time.text);

        Make("Location_Selection", typeof(Location_Selection));
        Make("Location_Selection", typeof(Location_Selection));
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        // Of two Location_Selection objects, only one ends up named level.
        Assert.Single(Object.FindObjectsOfType(typeof(Location_Selection)), l => l.name == "level");

        var level = Level.Place(Make("Lock", typeof(Level_Lock)).GetComponent<Level_Lock>(), new Rect(400, 0, 200, 200));
        level.level = 3;
        Engine.Frame(0.02f);
        Tap(new Rect(400, 0, 200, 200));
        // The lock's level 3 loads the scene named with two digits, Level_03.
        Assert.Equal("Level_03", Application.loadedLevelName);
    }

    [Fact]
    public void Play_waits_for_the_open_question_and_back_and_home_leave()
    {
        var play = Make("Play", typeof(Location_Button_Play));
        Controller.showingQuestion = true;
        play.SendMessage("Button");
        // With a question open, Play shows no loading screen.
        Assert.Null(GameObject.Find("loading(Clone)"));
        Controller.showingQuestion = false;
        play.SendMessage("Button");
        Assert.NotNull(GameObject.Find("loading(Clone)"));

        Make("Back", typeof(Location_Button_Back));
        Engine.Frame(0.02f);
        Engine.Key(KeyCode.Escape);
        Engine.Frame(0.02f);
        // On this screen Escape acts as Back and loads Selection.
        Assert.Equal("Selection", Application.loadedLevelName);

        var home = Make("Home", typeof(Location_Button_Home), typeof(AudioSource), typeof(GUITexture));
        home.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
        Engine.Frame(0.02f);
        // The click's y is written as 1080 minus 50, the middle of the 0-to-100 inset.
        Engine.Click(50, 1080 - 50);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void Settings_rate_and_share_dialogs_close_and_act()
    {
        var settings = Make("Settings");
        var exit = Level.Child(settings, "Exit", typeof(Config_Button_Exit), typeof(AudioSource));
        var controls = Level.Child(settings, "Controls", typeof(Config_Info_Controls)).GetComponent<Config_Info_Controls>();
        Engine.Frame(0.02f);
        Assert.True(Controller.showingQuestion);
        Assert.Equal(Controller.controls, controls.text);
        exit.SendMessage("Button");
        Engine.Frame(0.02f);
        Assert.False(Controller.showingQuestion);
        // Exit clears the question flag and removes the whole Settings parent, not just the
        // button.
        Assert.Null(GameObject.Find("Settings"));

        var rate = Make("Rate");
        var yes = Level.Child(rate, "Yes", typeof(Question_Rate_Button_Yes));
        Level.Child(rate, "Exit", typeof(Question_Rate_Button_Exit), typeof(AudioSource));
        Engine.Frame(0.02f);
        Assert.True(Controller.showingQuestion);
        yes.SendMessage("Button");
        // Yes opens the store page but does not close the dialog; Escape closes it.
        Assert.Equal("market://details?id=com.example.arcadegame", Application.openedURL);
        Engine.Key(KeyCode.Escape);
        Engine.Frame(0.02f);
        Assert.False(Controller.showingQuestion);
        Assert.Null(GameObject.Find("Rate"));

        var share = Make("Share", typeof(Question_Share_Button_Share));
        share.SendMessage("Button");
        share.SendMessage("Button");
        // Each Share press adds its own share clone, so two presses make two.
        Assert.Equal(2, System.Linq.Enumerable.Count(Object.FindObjectsOfType(typeof(Transform)), t => t.name == "share(Clone)"));
    }
}
