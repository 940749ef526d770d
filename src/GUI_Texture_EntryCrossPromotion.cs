/*
 * Draws a scaled clickable image that slides in from the left. Start moves the landscape x 1000
 * units left of its configured value, and six seconds later Update moves it right until it reaches
 * that value. Clicks are forwarded as a Button message to the components on the same object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUI_Texture_EntryCrossPromotion : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1 ;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;

	public float start_x;
	public bool can_show;
	
	public virtual IEnumerator Start ()
	{
		can_show = false;
		// start_x keeps the inspector value. For example, 200 is stored here and the drawn x
		// becomes -800.
		start_x = xPositionLandScape;
		xPositionLandScape = -1000 + start_x;
		yield return new WaitForSeconds(6);
		can_show = true;
	}

	public virtual void Update ()
	{
		if (can_show == true)
		{
			// At 3000 units per second the 1000-unit offset closes in about a third of a second.
			// The clamp below removes any overshoot from the last frame's step.
			if (xPositionLandScape < start_x)
				xPositionLandScape += 3000 * Time.deltaTime;
			if (xPositionLandScape > start_x)
				xPositionLandScape = start_x;
		}
	}
	
	public virtual void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float screen_width = Screen.width/native_width;
		float screen_height = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(screen_width , screen_height , 1));
		// Only the landscape x is animated. The portrait rect stays fixed and is drawn and
		// clickable during the six-second wait as well.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
				SendMessage ("Button", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
				SendMessage ("Button", SendMessageOptions.DontRequireReceiver);
		}
	}
}
