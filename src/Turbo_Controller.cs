/*
 * Runs the turbo gauge as a GUI button whose landscape height starts at -300 and climbs toward
 * zero while turbo is held. When the height passes -1, turbo_available turns false. The static
 * Turbo_Reload, called at Start and by turbo pickups, refills the gauge. OnGUI scales the
 * 1920x1080 design layout to the screen and sends "Button" on click. The portrait height is only
 * changed by Turbo_Reload.
 */
using UnityEngine;

public class Turbo_Controller : MonoBehaviour {

	static public float ySizePortrait = -80.64414f;
	static public float ySizeLandScape = -300;
	static public bool turbo_available = true;
	
	public float native_width = 1920;
	public float native_height = 1080;
	
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;

	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	
	public float y_show = 1;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	
	public GameObject turbo_star;
	
	void Start() {
		
		Instantiate(turbo_star);
		Turbo_Reload();
		
	}
	
	void Update() {
		
		// This is copied before this frame's change, so y_show lags ySizeLandScape by one frame.
		y_show = ySizeLandScape;
		// From -300 at 30 per second, about ten seconds of held turbo (299/30) pass before the
		// size exceeds -1.
		if (Player_Handle.turbo == true && turbo_available == true) ySizeLandScape = ySizeLandScape + 30 * Time.deltaTime;
		
		if (ySizeLandScape > -1) turbo_available = false;
		else turbo_available = true;
		
	}
	
	/// <summary>
	/// Only the sizes reset here, and turbo_available turns true again on the next Update.
	/// </summary>
	static public void Turbo_Reload() {
		
		ySizePortrait = -80.64414f;
		ySizeLandScape = -300;
		
	}
	
	void OnGUI() {
		
		GUI.depth = depth;
      	GUI.skin = guiSkin;
		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// A screen 800 pixels wide counts as landscape regardless of orientation.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft) {
		
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1)) SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			
		} else {
			
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1)) SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			
		}
		
	}
	
}
