/*
 * Slides a GUI button in from the left in landscape, holds it for three seconds, slides it out,
 * then destroys its object. Start parks the landscape x off-screen and drives a timeline through
 * the start flag. Update moves the x toward start_x or back past -2000 depending on that flag.
 * OnGUI draws the button in 1920x1080 design units and sends "Button" when it is clicked. Only the
 * landscape rectangle is animated; the portrait one stays where it was set.
 */
using UnityEngine;
using System.Collections;

public class MonsterKill_Message : MonoBehaviour {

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
	
	public float start_x;
	public bool start;
	
	
	public IEnumerator Start() {
		
		start_x = xPositionLandScape;
		// With start_x 100 the button starts at -1700, and at 10000 units per second it needs
		// about 0.18 s to slide back.
		xPositionLandScape = -1600 - start_x;
		
		yield return new WaitForSeconds(0.2f);
		start = true;
		yield return new WaitForSeconds(3);
		start = false;
		yield return new WaitForSeconds(0.2f);
		Destroy(gameObject);
			
	}
	
	void OnGUI() {
		
		GUI.depth = depth;
      	GUI.skin = guiSkin;
		
		// These are the ratios of the real screen to the design size, so the matrix scales every
		// rect given in design units.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// A screen 800 pixels wide is treated as landscape whatever its orientation.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft) {
		
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1)) SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			
		} else {
			
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1)) SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			
		}
		
	}
	
	void Update() {
		
		if (start == true) {
		if (xPositionLandScape < start_x) xPositionLandScape = xPositionLandScape + 10000 * Time.deltaTime;
		}
		else {
		if (xPositionLandScape > -2000) xPositionLandScape = xPositionLandScape - 10000 * Time.deltaTime;
		}
		
		// The clamp makes the slide-in stop exactly at start_x instead of overshooting by one
		// frame's step.
		if (xPositionLandScape > start_x) xPositionLandScape = start_x;
		
	}
}
