/*
 * Uses the same scaled invisible hold button as the accelerate control, but sets
 * Player_Handle.braking, and only while both Controller.canPlay and canAct are true. Update
 * releases braking when mouse button 0 is up.
 */
using UnityEngine;

public class Button_Braking : MonoBehaviour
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
	[System.NonSerialized]
	public static bool turning_Right;
	public bool button = true;
	public bool canAct = true;
	
	void  OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float gx = Screen.width / native_width; 
		float gy = Screen.height / native_height;
	 	
	 	GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(gx, gy, 1));
	 	
		// Unlike the accelerate button, this test also accepts ScreenOrientation.Landscape. A
		// width of exactly 800 picks landscape whatever the orientation.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft)
		{
		// RepeatButton returns true on each GUI pass while pressed, so braking is set again every
		// frame the finger stays on it.
		if (GUI.RepeatButton (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape,  ySizeLandScape), string.Empty, style_1)){
		if (Controller.canPlay == true && canAct == true){
		Player_Handle.braking = true;
		}
		}
		}else{
		if (GUI.RepeatButton (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait,  ySizePortrait), string.Empty, style_1)){
		if (Controller.canPlay == true && canAct == true){	
		Player_Handle.braking = true;
		}
		}
		}
				
}

	
	void  Update (){
	
	// Any release of mouse button 0 clears braking, even one made off the button.
	if (Input.GetMouseButton(0) == false){
		Player_Handle.braking = false;
	}
	
	}


}
