/*
 * Draws an unlabelled IMGUI button and forwards each click as a "Button" message to the scripts on
 * this GameObject. The landscape size pulses between about 96% and 104% of its starting size.
 * Start saves the landscape size as a base, and Update moves a scale factor up or down and applies
 * it to that base each frame. OnGUI scales the native design coordinates to the real screen, then
 * picks the landscape or portrait rectangle. Only the landscape rectangle pulses.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_Texture_IconCrossPromotion : MonoBehaviour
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

	public float start_x = 1f;

	public float start_y = 1f;

	public bool increase;

	public float size = 1f;

	public float speed = 1f;

	public virtual void Start()
	{
		// The base is captured once, and Update rewrites xSizeLandScape every frame from it, so
		// later edits to that field are lost.
		start_x = xSizeLandScape;
		start_y = ySizeLandScape;
	}

	public virtual void Update()
	{
		if (increase == true)
		{
			// The factor can overshoot 1.04 or 0.96 by one frame's step before the direction
			// flips. With speed 0.5 at 60 fps, each step is about 0.0083.
			if (size < 1.04f)
			{
				size += speed * Time.deltaTime;
			}
			else
			{
				increase = false;
			}
		}
		else if (size > 0.96f)
		{
			size -= speed * Time.deltaTime;
		}
		else
		{
			increase = true;
		}
		xSizeLandScape = start_x * size;
		ySizeLandScape = start_y * size;
	}

	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float x = Screen.width / native_width;
		float y = Screen.height / native_height;
		// The rects below are in native units. On a 960x540 screen, x and y are 0.5, so a rect at
		// 100,100 sized 200x200 is drawn at 50,50 sized 100x100.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(x, y, 1f));
		// An 800-pixel-wide screen uses the landscape layout whatever its orientation.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
			{
				// With RequireReceiver, Unity logs an error if no component on this GameObject has
				// a Button method.
				SendMessage("Button", SendMessageOptions.RequireReceiver);
			}
		}
		else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
		{
			SendMessage("Button", SendMessageOptions.RequireReceiver);
		}
	}

}
