/*
 * Runs the cross-promotion entry, banner, Yes and No buttons and icons against a local HTTP server
 * reached through the http_proxy variable. Because downloads take wall-clock time, RunUntil
 * advances frames while real time passes, up to a 10-second limit. Entry spawns the promotion and
 * returns its clone by name, so a null result means none was shown. Tests reset
 * Controller.showedCrossPromotion to 0 before spawning again, because the entry appears only once
 * per session. The served folder supplies image files and text files whose names share a number;
 * each text file holds the link for its image.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class CrossPromotion_Tests : Stage
{
    static readonly string served = Path.Combine(AppContext.BaseDirectory, "files");
    /// <summary>
    /// The server is started once for the class on port 0, and the port it returns is reused by
    /// every test.
    /// </summary>
    static readonly int server = Promo_Server.Start(0, served);

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with the proxy pointed at
    /// the shared server, even after a test has switched it.
    /// </summary>
    public CrossPromotion_Tests() { Proxy(server); }

    static void Proxy(int port) { Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port); }

    /// <summary>Frames at the clock's pace until the condition holds, as downloads take real time.</summary>
    static void RunUntil(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        // Each pass runs one 0.02 s frame and sleeps 2 ms, so the download gets real time to
        // finish. The loop stops once the condition holds or 10 real seconds pass.
        while (!done() && clock.Elapsed.TotalSeconds < 10)
        {
            Engine.Frame(0.02f);
            Thread.Sleep(2);
        }
        // The condition is checked again here, so a timeout fails the test instead of letting it
        // continue.
        Assert.True(done());
    }

    static GameObject Entry()
    {
        Level.Make("Entry", typeof(Entry_CrossPromotion_Instantiate)).GetComponent<Entry_CrossPromotion_Instantiate>().entry_CrossPromotion_01 = Level.Promotion();
        // The spawner is given 1.1 s to instantiate the promotion.
        Engine.Run(1.1f);
        return GameObject.Find("Entry_CrossPromotion(Clone)");
    }

    [Fact]
    public void Banner_shows_the_served_image_and_a_tap_opens_the_served_link_and_closes_it()
    {
        var entry = Entry();
        var banner = Get<GUI_Texture_EntryCrossPromotion>("Banner");
        RunUntil(() => banner.style_1.normal.background != null);
        string name = Path.GetFileName(Entry_CrossPromotion_Button_Frame.urlimage);
        // The banner's texture bytes match the served image named by urlimage exactly.
        Assert.Equal(File.ReadAllBytes(Path.Combine(served, name)), banner.style_1.normal.background.bytes);

        Application.LoadLevel("Selection");
        Engine.Run(6.5f);
        // After loading Selection and waiting 6.5 s, the same entry object still exists and the
        // banner sits at its landscape x.
        Assert.Same(entry, GameObject.Find("Entry_CrossPromotion(Clone)"));
        Assert.Equal(Level.banner.x, banner.xPositionLandScape);

        Tap(Level.banner);
        // The link file name comes from the image name: CrossPromotion_Entry_Image_02.png maps to
        // CrossPromotion_Text_02.txt.
        string link = File.ReadAllText(Path.Combine(served, name.Replace("Entry_Image", "Text").Replace(".png", ".txt")));
        Assert.Equal(link, Application.openedURL);
        Assert.Null(GameObject.Find("Entry_CrossPromotion(Clone)"));
        Assert.False(Controller.showingQuestion);
    }

    [Fact]
    public void A_link_that_is_not_http_is_opened_by_neither_the_banner_nor_Yes_and_both_still_close()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        for (int i = 1; i <= 3; i++)
        {
            File.Copy(Path.Combine(served, "CrossPromotion_Entry_Image_0" + i + ".png"), Path.Combine(folder, "CrossPromotion_Entry_Image_0" + i + ".png"));
            // Every link in the temporary folder uses a market scheme instead of http.
            File.WriteAllText(Path.Combine(folder, "CrossPromotion_Text_0" + i + ".txt"), "market://details?id=game" + i);
        }
        // A second server serves the temporary folder on its own port, and only this test's proxy
        // points to it.
        Proxy(Promo_Server.Start(0, folder));
        Entry();
        var banner = Get<GUI_Texture_EntryCrossPromotion>("Banner");
        RunUntil(() => banner.style_1.normal.background != null);
        Engine.Run(6.5f);
        Tap(Level.banner);
        Assert.Null(Application.openedURL);
        Assert.Null(GameObject.Find("Entry_CrossPromotion(Clone)"));

        // The count is cleared so Entry shows the promotion again.
        Controller.showedCrossPromotion = 0;
        Entry();
        var yes = Get<Entry_CrossPromotion_Button_Yes>("Yes");
        RunUntil(() => yes.w.isDone);
        Tap(Level.yes);
        Assert.Null(Application.openedURL);
        Assert.Null(GameObject.Find("Entry_CrossPromotion(Clone)"));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Yes_opens_its_link_and_No_and_Escape_close_the_question()
    {
        Entry();
        Assert.True(Controller.showingQuestion);
        var yes = Get<Entry_CrossPromotion_Button_Yes>("Yes");
        RunUntil(() => yes.w.isDone);
        Tap(Level.yes);
        // The expected link ends in the last character of the text file name; for
        // CrossPromotion_Text_02 that is "/2".
        Assert.Equal("https://example.com/promotion/" + Path.GetFileNameWithoutExtension(yes.urltext)[^1], Application.openedURL);
        Assert.Null(GameObject.Find("Entry_CrossPromotion(Clone)"));

        Controller.showedCrossPromotion = 0;
        Entry();
        Engine.Run(0.1f);
        Tap(Level.no);
        Assert.Null(GameObject.Find("Entry_CrossPromotion(Clone)"));
        Assert.False(Controller.showingQuestion);

        Controller.showedCrossPromotion = 0;
        Entry();
        // The promotion is closed by Escape alone, with no tap.
        Engine.Key(KeyCode.Escape);
        Engine.Frame(0.02f);
        Assert.Null(GameObject.Find("Entry_CrossPromotion(Clone)"));
        Assert.False(Controller.showingQuestion);
    }

    [Fact]
    public void Entry_shows_once_a_session_and_not_before_its_start_date()
    {
        var entry = Entry();
        Entry();
        // Calling Entry a second time in the same session adds no second promotion.
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Entry_CrossPromotion)));

        Controller.showedCrossPromotion = 0;
        var later = Level.Promotion();
        later.GetComponent<CrossPromotion_DateCheck>().startYear = DateTime.Now.Year + 1;
        UnityEngine.Object.Instantiate(later);
        // The first entry is removed so the name lookup below can only find one created from the
        // promotion dated next year.
        UnityEngine.Object.Destroy(entry);
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("Entry_CrossPromotion(Clone)"));
    }

    [Fact]
    public void Icons_pulse_and_hide_before_their_start_date_and_the_menu_buttons_sound()
    {
        var icon = Make("Icon", typeof(GUI_Texture_IconCrossPromotion), typeof(CrossPromotion_DateCheck_Icon)).GetComponent<GUI_Texture_IconCrossPromotion>();
        icon.xSizeLandScape = 100;
        var later = Make("Later", typeof(CrossPromotion_DateCheck_Icon));
        later.GetComponent<CrossPromotion_DateCheck_Icon>().startYear = DateTime.Now.Year + 1;
        // Both extremes start at 100, the width the icon is given.
        float least = 100, most = 100;
        for (int frame = 0; frame < 100; frame++)
        {
            Engine.Frame(0.02f);
            least = Math.Min(least, icon.xSizeLandScape);
            most = Math.Max(most, icon.xSizeLandScape);
        }
        // Across 100 frames of 0.02 s the width swings between about 95 and 105 around its 100
        // starting value.
        Assert.InRange(least, 93.5f, 96.5f);
        Assert.InRange(most, 103.5f, 106.5f);
        Assert.NotNull(GameObject.Find("Icon"));
        // The icon dated next year can no longer be found by name.
        Assert.Null(GameObject.Find("Later"));

        foreach (var button in new[] { typeof(Location_Button_CrossPromotion), typeof(Location_Button_WatchAMovie) })
        {
            var go = Make(button.Name, button, typeof(AudioSource));
            // Each location button plays its sound when it receives Button.
            go.SendMessage("Button");
            Assert.True(go.audio.isPlaying);
        }
    }
}
