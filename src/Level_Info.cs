/*
 * Shows the static Controller.level as the label of a scaled IMGUI button and forwards clicks as a
 * "Button" message to this GameObject. Update refreshes the label every frame. OnGUI scales the
 * native design coordinates to the screen and draws the landscape or portrait rect.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Info : MonoBehaviour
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

	public bool timesUp;

	public GameObject scoreTable;

	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		// An int width divided by a float gives a float ratio. For example, 1280/1920 is about
		// 0.667.
		float x = Screen.width / native_width;
		float y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(x, y, 1f));
		// Width 800 forces the landscape rect even when the device reports portrait.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1))
			{
				SendMessage("Button", SendMessageOptions.RequireReceiver);
			}
		}
		else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
		{
			SendMessage("Button", SendMessageOptions.RequireReceiver);
		}
	}

	public virtual void Update()
	{
		// "F0" writes no decimal places, so level 3 appears as "3".
		text = Controller.level.ToString("F0");
	}

}
