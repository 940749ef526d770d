/*
 * Drives HUD widgets and the score table from static game state and compares their text and
 * widths. Hud_Tests builds a level and then changes Controller and Player_Handle fields between
 * frames. The theory checks whether a button is hit at its landscape or its portrait rect for
 * three screen setups. ScoreTable_Tests sends Button messages or clicks to the table's buttons and
 * watches the scene loads, ads and leaderboard calls that result.
 */
using UnityEngine;
using Xunit;

public class Hud_Tests : Stage
{
    [Fact]
    public void Hud_texts_and_gauges_follow_the_game()
    {
        Level.Build(1);
        Make("Position", typeof(GamePlay_Info_Position));
        var acceleration = Make("Acceleration", typeof(Acceleration_Fill)).GetComponent<Acceleration_Fill>();
        var top = Make("TopSpeed", typeof(TopSpeed_Fill)).GetComponent<TopSpeed_Fill>();
        Engine.Run(5);
        Assert.True(Controller.distance > 0);
        Assert.Equal(Controller.distance.ToString("F1"), Get<GamePlay_Info_Distance>("GamePlay_Info_Distance").text);
        Assert.Equal("x 3", Get<GamePlay_Info_Lives>("GamePlay_Info_Lives").text);
        Assert.Equal("2", Get<Criminals_Controller>("Criminals_Controller").text);
        // At the start of the level the health bar is 400 wide, the acceleration gauge 200 and the
        // top-speed gauge 130.
        Assert.Equal(400, Get<Health_Controller>("Health_Controller").xSizeLandScape);
        Assert.Equal(200, acceleration.xSizeLandScape);
        Assert.Equal(130, top.xSizeLandScape);

        Controller.score = 1234;
        Controller.times = 3;
        Controller.Player = 3;
        Player_Handle.health = 4;
        Engine.Frame(0.02f);
        Assert.Equal("1234", Get<GamePlay_Info_Score>("GamePlay_Info_Score").text);
        // Both the score text and the Position text show the score, 1234.
        Assert.Equal("1234", Get<GamePlay_Info_Position>("Position").text);
        Assert.Equal("3", Get<GamePlay_Info_Times>("GamePlay_Info_Times").text);
        // Health 4 gives a bar 160 wide, and choosing Player 3 changes the gauges to 320 and 220.
        Assert.Equal(160, Get<Health_Controller>("Health_Controller").xSizeLandScape);
        Assert.Equal(320, acceleration.xSizeLandScape);
        Assert.Equal(220, top.xSizeLandScape);

        Player_Handle.speed = 250;
        Engine.Run(1);
        // After a second at a speed of 250, the recorded high speed is about 25, a tenth of it.
        Assert.InRange(Controller.highspeed, 24.5f, 25.5f);
    }

    [Theory]
    [InlineData(960, 540, ScreenOrientation.LandscapeLeft, true)]
    [InlineData(800, 480, ScreenOrientation.Portrait, true)]
    [InlineData(540, 960, ScreenOrientation.Portrait, false)]
    public void A_button_is_hit_at_its_landscape_rect_on_800_wide_or_landscape_screens_else_at_its_portrait_one(int width, int height, ScreenOrientation orientation, bool landscape)
    {
        Screen.width = width;
        Screen.height = height;
        Screen.orientation = orientation;
        var button = Make("Next", typeof(Location_Button_Next_GUI), typeof(Receiver));
        var gui = button.GetComponent<Location_Button_Next_GUI>();
        Level.Place(gui, new Rect(100, 100, 300, 200));
        // The portrait rect is moved to x = 1000 so the two rects do not overlap and a tap shows
        // which one is live.
        gui.xPositionPortrait = 1000;
        Engine.Frame(0.02f);
        Tap(new Rect(100, 100, 300, 200));
        // The first tap, on the landscape rect, counts in the 960×540 case and in the 800-wide
        // portrait case, but not on the 540-wide portrait screen.
        Assert.Equal(landscape ? 1 : 0, button.GetComponent<Receiver>().got.Count);
        Tap(new Rect(1000, 100, 300, 200));
        // The second tap, at x = 1000, adds a message only in the portrait case, so every case
        // ends with exactly one message.
        Assert.Single(button.GetComponent<Receiver>().got);
    }
}

public class ScoreTable_Tests : Stage
{
    [Fact]
    public void Restart_home_and_ranking_and_the_distance_count_up()
    {
        int ads = AdmobAd.Instance().interstitials;
        Make("Restart", typeof(ScoreTable_Button_Restart), typeof(AudioSource)).SendMessage("Button");
        // Restart requests exactly one interstitial ad and loads Level_01 on the next frame.
        Assert.Equal(ads + 1, AdmobAd.Instance().interstitials);
        Engine.Frame(0.02f);
        Assert.Equal("Level_01", Application.loadedLevelName);

        Controller.canPlay = true;
        var home = Make("Home", typeof(ScoreTable_Button_Home), typeof(GUITexture));
        home.guiTexture.pixelInset = new Rect(100, 100, 200, 100);
        // The click's y is written as 1080 minus 150, aiming at 150, inside the inset's 100-to-200
        // band.
        Engine.Click(150, 1080 - 150);
        Assert.False(Controller.canPlay);
        Assert.NotNull(GameObject.Find("Loading(Clone)"));

        Controller.total = 98765;
        Make("Ranking", typeof(ScoreTable_Button_Ranking)).SendMessage("Button");
        // Ranking submits Controller.total as the last score on LEADERBOARD_ID and then shows that
        // board.
        Assert.Equal(98765, GoogleGPGS.Instance().scores["LEADERBOARD_ID"][^1]);
        Assert.Equal("LEADERBOARD_ID", GoogleGPGS.Instance().shownLeaderboard);

        Controller.distance = 1500;
        var distance = Make("Distance", typeof(ScoreTable_Info_Distance)).GetComponent<ScoreTable_Info_Distance>();
        Engine.Run(1);
        // Starting from 1500, the distance counts up by about 1000 in the first second, and after
        // three seconds it holds at about 1500.
        Assert.InRange(float.Parse(distance.text), 990, 1010);
        Engine.Run(2);
        Assert.InRange(float.Parse(distance.text), 1500, 1506);
    }
}
