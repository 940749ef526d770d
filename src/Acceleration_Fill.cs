/*
 * Draws an empty, styled GUI button whose landscape width acts as a bar sized from the selected
 * Controller.Player value. Update picks that width each frame, and OnGUI draws the landscape rect
 * or the portrait rect in a 1920x1080 reference space scaled to the real screen.
 */
using UnityEngine;

public class Acceleration_Fill : MonoBehaviour {
	
	//GUI Properties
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
	public int depth=1;
	

	// Update is called once per frame
	void  Update (){
		
		// Player values 1 to 10 map to widths from 200 up to 450; any other value keeps the last
		// width set.
		if(Controller.Player == 1)
			xSizeLandScape = 200;
		if(Controller.Player == 2)
			xSizeLandScape = 260;
		if(Controller.Player == 3)
			xSizeLandScape = 320;
		if(Controller.Player == 4)
			xSizeLandScape = 340;
		if(Controller.Player == 5)
			xSizeLandScape = 360;
		if(Controller.Player == 6)
			xSizeLandScape = 390;
		if(Controller.Player == 7)
			xSizeLandScape = 410;
		if(Controller.Player == 8)
			xSizeLandScape = 430;
		if(Controller.Player == 9)
			xSizeLandScape = 440;
		if(Controller.Player == 10)
			xSizeLandScape = 450;
		
	}
		
	    
	
	void OnGUI (){
		
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		// Screen.width is converted to float before dividing. On 1280x720 both factors are about
		// 0.667, so a 450-wide bar draws 300 pixels wide.
		float tx = Screen.width / native_width;
		float ty = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (tx, ty, 1));
		
		
		//Horizotal (800x480, 960x540, 1280x720 and 1920x1080)
		
		if(Screen.width == 800
		|| Screen.orientation ==  ScreenOrientation.LandscapeLeft
		|| Screen.orientation ==  ScreenOrientation.Landscape
		|| Screen.orientation ==  ScreenOrientation.LandscapeRight){
			
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1))
			{

			}	
				
		}else{
			
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1))
			{

			}
		//End Vertical		
		}
	    
    }
}
