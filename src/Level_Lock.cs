/*
 * Draws an unlabelled scaled IMGUI button that loads one of four level scenes, chosen by the level
 * field. OnGUI scales native coordinates to the screen and picks the rect by orientation. Both
 * layouts call Button directly instead of sending a message.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Lock : MonoBehaviour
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

	public bool buttonActive = true;

	public int level = 1;

	public virtual void OnGUI()
	{
		// Clearing buttonActive hides only the portrait button.
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float x = Screen.width / native_width;
		float y = Screen.height / native_height;
		// After this matrix is set, every Rect value is in native units rather than screen pixels.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(x, y, 1f));
		// Width 800 counts as landscape regardless of orientation.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
			{
				Button();
			}
		}
		else if (buttonActive && GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
		{
			Button();
		}
	}

	/// <summary>
	/// Level values 1 to 4 map to scenes "Level_01" to "Level_04". Any other value matches no test,
	/// and the click does nothing.
	/// </summary>
	public virtual void Button()
	{
		if (level == 1)
		{
			// Application.LoadLevel loads by scene name, so each named scene must be in the build
			// settings.
			Application.LoadLevel("Level_01");
		}
		if (level == 2)
		{
			Application.LoadLevel("Level_02");
		}
		if (level == 3)
		{
			Application.LoadLevel("Level_03");
		}
		if (level == 4)
		{
			Application.LoadLevel("Level_04");
		}
	}

}
