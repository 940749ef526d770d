/*
 * Counts time spent escaping the police and slides its label in and out. While play is on, the
 * player has not crashed and Controller.police is set, Update adds 10 per second to
 * Controller.policescape. It also moves the landscape label left toward the x it had at start.
 * Otherwise the label slides back to an off-screen x of 3000. The label shows the total with one
 * decimal.
 */
using System;
using UnityEngine;

[Serializable]
public class GamePlay_Info_PoliceScape : MonoBehaviour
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
    public float start_x;
    public float disabled_x = 3000f;

    public virtual void Start()
    {
        start_x = xPositionLandScape;
        disabled_x = 3000f;
        // Hides the label at start; start_x keeps the inspector position the label slides back to.
        xPositionLandScape = disabled_x;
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
        if (Controller.canPlay && !Player_Handle.crashed && Controller.police)
        {
            // The count is time-based, not speed-based: a 0.02 s frame adds 0.2 whatever the
            // player's speed.
            Controller.policescape += 10f * Time.deltaTime;
            if (xPositionLandScape > start_x)
            {
                xPositionLandScape -= 4000f * Time.deltaTime;
            }
        }
        else if (xPositionLandScape < disabled_x)
        {
            // Leaving the police state or crashing slides the label out at 4000 units per second
            // until it reaches 3000.
            xPositionLandScape += 4000f * Time.deltaTime;
        }
        text = Controller.policescape.ToString("F1");
    }
}
