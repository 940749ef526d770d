/*
 * Draws a scaled clickable background, starting six seconds after Start. Clicks are forwarded as a
 * Button message to the components on the same object.
 */
using UnityEngine;
using System.Collections;
	
[System.Serializable]
public class GUI_Texture_EntryCrossPromotion_BackGround : MonoBehaviour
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
	
	public bool can_show;

	public virtual IEnumerator Start ()
	{
		can_show = false;
		yield return new WaitForSeconds(6);
		can_show = true;
	}
	
	public virtual void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float screen_width = Screen.width/native_width;
		// Scaling works as in the buttons: a 1280x720 screen gives 2/3 on both axes, so a
		// 1920-wide rect fills the screen width.
		float screen_height = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(screen_width , screen_height , 1));
		// Until can_show turns true nothing is drawn, so there is nothing to click. Depth, skin
		// and matrix are still set on every GUI event.
		if (can_show == true)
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
