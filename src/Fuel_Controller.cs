/*
 * Simulates a fuel gauge drawn as a GUI button with a negative height. While Controller.canPlay is
 * true, Update raises the static height toward zero and flags low fuel. At empty, it spawns
 * fuel_star and sends NoFuel to the Player object once. Fuel_Reload is static, so pickups can
 * restore a full tank without an instance.
 */
using UnityEngine;

public class Fuel_Controller : MonoBehaviour {
	
	//GUI Properties
	public float native_width = 1920;
	public float native_height = 1080;
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public static float ySizePortrait = -80.64414f;
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public static float ySizeLandScape = -300;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth=1;
	
	public static bool lowFuel;
	
	//Fuel
	public static bool fuel = true;
	
	public GameObject fuel_star;
	
	public GameObject player;
	
	
	// Use this for initialization
	void  Start (){
		
		fuel = true;
		lowFuel = false;
		
		Fuel_Reload();
		
		Instantiate(fuel_star);
		
		player = GameObject.Find("Player");

	}
	
	// Update is called once per frame
	void  Update (){
		
		// The height climbs 10 per second from -300. A full tank empties after about 30 seconds,
		// and lowFuel turns on above -120, about 18 seconds in.
		if(Controller.canPlay == true){
			
			//Fuel AMMA
			if(fuel == true)
				ySizeLandScape += 10 * Time.deltaTime;

			// The fuel flag makes Fuel_End fire once. The height also stops climbing until
			// Fuel_Reload sets fuel again.
			if(ySizeLandScape > -1)
				 if(fuel == true){
					 fuel = false;
					 Fuel_End();
				 }

			if(ySizeLandScape > -120)
				lowFuel = true;
			else
				lowFuel = false;

		}
		
	}
	
	    public static void Fuel_Reload (){
			
		ySizeLandScape = -300;
		fuel = true;
		
		}
		
	    void Fuel_End (){
		Instantiate(fuel_star);
		player.SendMessage("NoFuel", SendMessageOptions.DontRequireReceiver);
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
			
			//Fuel Buttom
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1))
			{
				// A click sends Button to the components on this same object, and none of them is
				// required to handle it.
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}	
				
		//Fuel Buttom
		}else{
			
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1))
			{
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
			}
		//End Vertical		
		}
	    
    }
}
