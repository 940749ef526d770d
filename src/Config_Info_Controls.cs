/*
 * Shows the shared Controller.controls string in a box, using the same 1920 by 1080 scaling and
 * landscape or portrait rects as the touch buttons.
 */
using UnityEngine;

public class Config_Info_Controls : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	public string text;
	
	void  OnGUI (){
	
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float gx = Screen.width / native_width; 
		float gy = Screen.height / native_height;
	 	
	 	GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(gx, gy, 1));
	
		// The string is copied on every GUI pass, so a change to Controller.controls appears on
		// the next repaint.
		text = Controller.controls;
		
		// A width of exactly 800 uses the landscape rect regardless of orientation.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft)
		{
		GUI.Box(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1);
		}else{
		GUI.Box(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1);
		}
	}
}
