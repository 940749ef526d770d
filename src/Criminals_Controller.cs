/*
 * Tracks how many criminals remain on the current level and declares the win. Start picks a target
 * count from Controller.level and copies it into the static criminals counter. Update shows that
 * counter as the button label. Once play is on and the counter is zero or below, Update sends
 * Finish_Win to the object named Player, a single time.
 */
using System;
using UnityEngine;

[Serializable]
public class Criminals_Controller : MonoBehaviour
{
    public float native_width = 1920f;
    public float native_height = 1080f;
    public float xPositionPortrait = 1f;
    public float yPositionPortrait = 1f;
    public float xSizePortrait = 1f;
    public float ySizePortrait = 1f;
    public float xPositionLandScape = 1f;
    public float yPositionLandScape = 1f;
    public float xSizeLandScape = 1f;
    public float ySizeLandScape = 1f;
    public GUISkin guiSkin;
    public GUIStyle style_1;
    public int depth = 1;
    public string text;
    /// <summary>
    /// Inspector value that survives for any level outside 1 to 12, since Start only overwrites it
    /// for those levels.
    /// </summary>
    public int criminal_number = 2;
    /// <summary>
    /// Latch that keeps Finish_Win from being sent again on later frames while the count stays at
    /// zero.
    /// </summary>
    public bool complete;
    public GameObject player;
    /// <summary>
    /// Public and static, so it can be lowered from anywhere without a reference. Start resets it
    /// each time this component starts.
    /// </summary>
    [NonSerialized]
    public static int criminals = 2;

    public virtual void Start()
    {
        if (Controller.level == 1)
        {
            criminal_number = 2;
        }
        if (Controller.level == 2)
        {
            criminal_number = 4;
        }
        if (Controller.level == 3)
        {
            criminal_number = 6;
        }
        if (Controller.level == 4)
        {
            criminal_number = 7;
        }
        if (Controller.level == 5)
        {
            criminal_number = 9;
        }
        if (Controller.level == 6)
        {
            criminal_number = 12;
        }
        if (Controller.level == 7)
        {
            criminal_number = 14;
        }
        if (Controller.level == 8)
        {
            criminal_number = 16;
        }
        if (Controller.level == 9)
        {
            criminal_number = 15;
        }
        if (Controller.level == 10)
        {
            criminal_number = 18;
        }
        if (Controller.level == 11)
        {
            criminal_number = 22;
        }
        if (Controller.level == 12)
        {
            criminal_number = 30;
        }
        // Example: at level 3 the counter starts at 6.
        criminals = criminal_number;
        text = Controller.score.ToString("F0");
        // A GameObject named Player must exist when Start runs, because Update sends the win
        // message to it.
        player = GameObject.Find("Player");
    }

    public virtual void OnGUI()
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;
        float x = Screen.width / native_width;
        float y = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(x, y, 1f));
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
        {
            if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1))
            {
                SendMessage("Button", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
        {
            SendMessage("Button", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Update()
    {
        text = criminals.ToString("F0");
        // Testing <= 0 rather than == 0 means the win still fires if the count is lowered past
        // zero.
        if (Controller.canPlay && criminals <= 0 && !complete)
        {
            complete = true;
            player.SendMessage("Finish_Win", SendMessageOptions.DontRequireReceiver);
        }
    }
}
