/*
 * Draws an unlabelled scaled IMGUI button that stores this button's level in the static
 * Controller.level and spawns the loading prefab. Layout and orientation handling follow the same
 * native-to-screen scaling as the other buttons.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Selection_Button : MonoBehaviour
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

	public GameObject loading;

	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float x = Screen.width / native_width;
		float y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(x, y, 1f));
		// Width 800 selects the landscape rect whatever the orientation.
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

	public virtual void Button()
	{
		// The level is written before Instantiate so that the new object's Awake, which runs
		// during Instantiate, already sees the chosen level.
		Controller.level = level;
		// Each click makes a new copy of the loading prefab.
		Instantiate(loading);
	}

}
