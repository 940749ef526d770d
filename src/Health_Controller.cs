/*
 * Shows Player_Handle.health as a GUI bar and ends the run when health hits zero. Update sizes the
 * landscape width from health. On the first frame with health at or below 0 while
 * Controller.canPlay is true, it spawns gui_star and sends Crash to the Player object. OnGUI draws
 * the empty styled button scaled from 1920x1080.
 */
using UnityEngine;

public class Health_Controller : MonoBehaviour {
	
	//GUI Properties
	public float native_width = 1920;
	public float native_height = 1080;
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = -80.64414f;
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = -300;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth=1;
	
	public static bool lowFuel;
	
	//Fuel
	public static bool fuel = true;
	
	public GameObject gui_star;
	
	public GameObject player;
	
	public bool health = true;
	
	
	// Use this for initialization
	void  Start (){
		
		health = true;
		
		player = GameObject.Find("Player");
		
	}
	
	// Update is called once per frame
	void  Update (){
		
		// The width is health times 40, so 10 health gives 400. Once the width is 0, this branch
		// no longer runs and the width stays 0.
		if(xSizeLandScape > 0)
		   	 xSizeLandScape = Player_Handle.health * 40;

		if(xSizeLandScape < 0)
			 xSizeLandScape = 0;
		
		if(Player_Handle.health <= 0){
		
			// The health flag is set only in Start, so Health_End runs at most once per start,
			// even after Health_Reload.
			if(Controller.canPlay == true && health == true){
				
				health = false;
		    	Health_End();
		    	
			}
					
		}
			
	
		
	}
	
	    public static void Health_Reload (){
			
		Player_Handle.health = 10;
		
		}
		
	    void Health_End (){
		Instantiate(gui_star);
		player.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);

		}
	
	void OnGUI (){
		
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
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
