/*
 * Two progress checks that drive the game through its own buttons and read the results back from
 * the statics and PlayerPrefs. The first wins level 2 and follows the saved progress into a second
 * start, where the reset button clears it. The second toggles the music twice and checks the
 * playing state, the label and the saved setting.
 */
using UnityEngine;
using Xunit;

public class Progress_Tests : Stage
{
    [Fact]
    public void Winning_a_level_unlocks_the_next_saves_it_and_reset_locks_it_again()
    {
        Make("Controller", typeof(Controller), typeof(AudioSource));
        var next = Make("Next", typeof(ScoreTable_Button_Next), typeof(AudioSource));
        // One 0.02 s frame runs the new objects before the level and score are set by hand.
        Engine.Frame(0.02f);
        Controller.level = 2;
        Controller.score = 700;
        // The interstitial count is taken first, so the check after the press needs exactly one
        // more.
        int ads = AdmobAd.Instance().interstitials;
        next.SendMessage("Button");
        Assert.Equal(ads + 1, AdmobAd.Instance().interstitials);
        Assert.NotNull(GameObject.Find("loading(Clone)"));
        // Winning level 2 moves the level to 3, stores 1 under the next level's key and saves the
        // score of 700 as the float total.
        Assert.Equal(3, Controller.level);
        Assert.Equal(1, PlayerPrefs.GetInt("level_03"));
        Assert.Equal(700, PlayerPrefs.GetFloat("total"));

        // A later start of the game: the statics are new, the saved progress is read back.
        Engine.Reset();
        // Only these two statics are zeroed, so the values read at the start can come only from
        // the saved progress.
        Controller.level_03 = 0;
        Controller.total = 0;
        Make("Controller", typeof(Controller), typeof(AudioSource));
        var reset = Make("Reset", typeof(Config_Button_Reset), typeof(AudioSource));
        Engine.Frame(0.02f);
        Assert.Equal(1, Controller.level_03);
        Assert.Equal(700, Controller.total);

        // Reset clears level_03 in memory and in PlayerPrefs, and sends the level back to 1.
        reset.SendMessage("Button");
        Assert.Equal(0, Controller.level_03);
        Assert.Equal(0, PlayerPrefs.GetInt("level_03"));
        Assert.Equal(1, Controller.level);
    }

    [Fact]
    public void Music_button_turns_the_music_off_and_on_and_the_label_follows()
    {
        var controller = Make("Controller", typeof(Controller), typeof(AudioSource));
        var button = Make("Music", typeof(Config_Button_Music), typeof(AudioSource), typeof(Config_Info_Music));
        Engine.Frame(0.02f);
        Assert.True(controller.audio.isPlaying);

        button.SendMessage("Button");
        // A frame runs after each press before the audio and label are checked.
        Engine.Frame(0.02f);
        Assert.Equal("OFF", Controller.music);
        Assert.False(controller.audio.isPlaying);
        Assert.Equal("OFF", button.GetComponent<Config_Info_Music>().text);

        button.SendMessage("Button");
        Engine.Frame(0.02f);
        Assert.True(controller.audio.isPlaying);
        Assert.Equal("ON", button.GetComponent<Config_Info_Music>().text);
        Assert.Equal("ON", PlayerPrefs.GetString("music"));
    }
}
