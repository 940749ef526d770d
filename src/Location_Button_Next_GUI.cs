/*
 * Draws one text-less button laid out for a 1920x1080 screen and stretched to the real one, using
 * the landscape or portrait rect on each GUI pass. A click sends "Button" to every script on this
 * GameObject, and no receiver is required.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_Next_GUI : MonoBehaviour {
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
 
 public bool buttonActive = true;
 
 void OnGUI(){
 GUI.depth = depth;
 GUI.skin = guiSkin;
 // Each axis scales on its own, so on 960x720 h is 0.5 and v is about 0.667, and a 100x100 rect
 // draws as 50x67.
 float h = Screen.width / native_width;
 float v = Screen.height / native_height;
 GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(h,v,1));
 if (buttonActive == true){
 if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
 if(GUI.Button (new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), "",style_1)) SendMessage("Button",SendMessageOptions.DontRequireReceiver);
 }else{
 if(GUI.Button (new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), "",style_1)) SendMessage("Button",SendMessageOptions.DontRequireReceiver);
 }
 }
 }
}
