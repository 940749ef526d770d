/*
 * Tracks a shared ammo count and shows it as a GUI bar. Firing through Weapon.shoot drains the
 * static bullets value in Update, and PowerUp_Bullets_Trigger sets the static reload flag, which
 * Update consumes to refill. Running dry spawns gui_star once per refill. OnGUI draws an empty
 * styled button whose landscape width follows the ammo, scaled from 1920x1080.
 */
using UnityEngine;

public class Bullets_Controller : MonoBehaviour {
	

	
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
	
	//Bullet
	public static bool fuel = true;
	public static float bullets = 400;
	public static bool have_bullets = true;
	
	public GameObject gui_star;
	
	public GameObject player;
	
	public static bool reload = false;
	

	
	// Use this for initialization
	void  Start (){
		
		// Static fields keep their values across scene loads, so each start restores a full 400
		// rounds and clears both flags.
		bullets = 400;
		
		have_bullets = true;
		
		reload = false;
		
		player = GameObject.Find("Player");
		
	}
	
	// Update is called once per frame
	void  Update (){
		
		// Width follows the ammo at 1/1.02 per round, so 400 rounds give about 392. A negative
		// result is clamped to 0 just below.
		if(xSizeLandScape >= 0)
		   	 xSizeLandScape = bullets / 1.02f;

		if(xSizeLandScape <= 0)
			 xSizeLandScape = 0;
		
		// Firing drains 40 rounds per second, so a full 400 lasts about 10 seconds of fire before
		// this branch runs.
		if(bullets <= 0){
		
			// The have_bullets flag lets Bullets_End run only once per empty load, and
			// Bullets_Reload sets it again.
			if(Controller.canPlay == true && have_bullets == true){
				
				have_bullets = false;
		    	Bullets_End();
		    	
			}
					
		}		
		
		if(reload == true){
			// The flag is cleared before refilling, so one pickup gives exactly one refill.
			reload = false;
			Bullets_Reload();
			
		}
			
		
		//Bullet AMMA
		if(Weapon.shoot == true)
			bullets -= 40 * Time.deltaTime;

	}
	
	    void  Bullets_Reload (){
		
		audio.Play ();
		have_bullets = true;
		bullets = 400;
		Instantiate(gui_star);

		}
		
	    void  Bullets_End (){
			
			Instantiate(gui_star);
			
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
