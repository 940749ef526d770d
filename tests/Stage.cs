// Shared by the tests: each starts from a new game, as a fresh start of the program would, with
// an empty scene; scenes are built with the start's own Level helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Stage
{
    static readonly FieldInfo[] statics = typeof(Controller).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
    static readonly object[] fresh = statics.Select(f => f.GetValue(null)).ToArray();

    protected Stage()
    {
        for (int i = 0; i < statics.Length; i++) statics[i].SetValue(null, fresh[i]);
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        AudioListener.volume = 1;
        Screen.width = 1920;
        Screen.height = 1080;
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    /// <summary>The start's rider, with play started.</summary>
    protected static GameObject Ride()
    {
        var player = Level.Player();
        Engine.Frame(0.02f);
        Controller.canPlay = true;
        return player;
    }

    /// <summary>A scene object, or a prefab when the name is for one, through the start's own helper.</summary>
    protected static GameObject Make(string name, params Type[] parts) { return Level.Make(name, parts); }

    protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>A tap at the centre of a rect given in the GUI's 1920x1080 design units.</summary>
    protected static void Tap(Rect r) { Engine.Click((r.x + r.width / 2) * Screen.width / 1920, (r.y + r.height / 2) * Screen.height / 1080); }
}

/// <summary>Records the messages the game sends to its object.</summary>
public class Receiver : MonoBehaviour
{
    public readonly List<string> got = new List<string>();

    void Button() { got.Add("Button"); }
    void Crouch() { got.Add("Crouch"); }
    void NoFuel() { got.Add("NoFuel"); }
}
