/*
 * Plays or silences the siren audio on this object, toggled by a scaled GUI button and remembered
 * in the siren PlayerPrefs key so the choice survives restarts.
 */
using UnityEngine;

public class Button_Horn : MonoBehaviour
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
	public int siren;
	
	void  Start (){
		// A missing key reads as 0, so the siren starts playing on first run. Here 0 means on and
		// 1 means off.
		siren = PlayerPrefs.GetInt("siren");
		if (siren == 0){
		audio.Play();
		}
}
	
	void  OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float gx = Screen.width / native_width; 
		float gy = Screen.height / native_height;
	 	
	 	GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(gx, gy, 1));
	 	
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft)
		{
		// GUI.Button fires once per click, unlike the held drive buttons.
		if (GUI.Button (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape,  ySizeLandScape), string.Empty, style_1)){
	 		Button();
		}
		}else{
		if (GUI.Button (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait,  ySizePortrait), string.Empty, style_1)){
	 		Button();
		}
		}	
	}
		
	
	public void  Button ( ){
	// Flips the stored state and the audio together, then saves, so Start restores the same state
	// next time.
	if (siren == 1){
	siren = 0;
	audio.Play();
	}else{
	siren = 1;
	audio.Stop();
	}
	PlayerPrefs.SetInt("siren", siren);
	}
	
	
}
