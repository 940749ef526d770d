// The start: builds one level (its number the first argument, 1 if none) and rides it for a
// minute of game time in 50 frames a second, tilting right and holding the shoot button while a
// rival is on screen; prints the HUD once a second, then the state reached. With the argument
// "promo" it shows the menu's cross promotion instead, from the server that http_proxy names.
using System;
using UnityEngine;

public static class Program
{
    static string Text<T>(string name) where T : Component
    {
        return (string)typeof(T).GetField("text").GetValue(Get<T>(name));
    }

    /// <summary>Frames at about the pace of the clock, so downloads land as they would.</summary>
    static void Play(float seconds)
    {
        for (int n = (int)(seconds * 50); n > 0; n--)
        {
            Engine.Frame(0.02f);
            System.Threading.Thread.Sleep(5);
        }
    }

    /// <summary>The menu's cross promotion: the entry comes, its banner slides in, a tap on it.</summary>
    static void Promote()
    {
        Engine.Reset();
        Level.Make("Entry", typeof(Entry_CrossPromotion_Instantiate)).GetComponent<Entry_CrossPromotion_Instantiate>().entry_CrossPromotion_01 = Level.Promotion();
        Play(7.5f);
        var shown = Get<GUI_Texture_EntryCrossPromotion>("Banner");
        Texture2D image = shown.style_1.normal.background;
        Console.WriteLine(image == null ? "No image came." : "Banner at x " + shown.xPositionLandScape + " showing a " + image.width + "x" + image.height + " image.");
        Engine.Click(Level.banner.x + 10, Level.banner.y + 10);
        Console.WriteLine("Tapped: opened " + (Application.openedURL ?? "nothing") + "; the entry is " + (GameObject.Find("Entry_CrossPromotion(Clone)") == null ? "gone." : "still up."));
    }

    static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "promo")
        {
            Promote();
            return;
        }
        Engine.Reset();
        Level.Build(args.Length > 0 ? int.Parse(args[0]) : 1);
        Input.acceleration = new Vector3(0.3f, 0, 0);
        for (int second = 1; second <= 60 && !Player_Handle.crashed && !Controller.finished; second++)
        {
            for (int frame = 0; frame < 50; frame++)
            {
                bool rival = GameObject.Find("Challenger") != null;
                if (rival && !Input.GetMouseButton(0)) Engine.Press(Level.shoot.x + 100, Level.shoot.y + 100);
                if (!rival && Input.GetMouseButton(0)) Engine.Release();
                Engine.Frame(0.02f);
            }
            Console.WriteLine("{0,3}s speed {1,5:F1}  distance {2,7}  score {3,6}  fuel {4,3:F0}%  ammo {5,3:F0}  health {6,2}  criminals {7}  police escape {8}",
                second, Player_Handle.speed, Text<GamePlay_Info_Distance>("GamePlay_Info_Distance"), Text<GamePlay_Info_Score>("GamePlay_Info_Score"),
                -Fuel_Controller.ySizeLandScape / 3, Bullets_Controller.bullets, Player_Handle.health,
                Text<Criminals_Controller>("Criminals_Controller"), Text<GamePlay_Info_PoliceScape>("GamePlay_Info_PoliceScape"));
        }
        if (Player_Handle.crashed || Controller.finished) Engine.Run(3);
        if (Player_Handle.crashed) Console.WriteLine("Crashed: the restart table is " + (GameObject.Find("scoretable_restart(Clone)") != null ? "up." : "not up."));
        else if (Controller.finished) Console.WriteLine("Finished level " + (GameObject.Find("scoretable_ending(Clone)") != null ? "12: the ending table is up." : Controller.level + ": the next-level table is up."));
        else Console.WriteLine("Still riding.");
    }
}
