/*
 * Shows a button for two seconds after it appears, then enables play, spawns the go prefab and
 * destroys itself. The button uses the same 1920x1080 scaling and landscape or portrait choice as
 * the other GUI scripts, and a click sends "Button" to this object.
 */
using UnityEngine;
using System.Collections; 
 
[System.Serializable]
public class Ready_GUI : MonoBehaviour {
 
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
 
 public float start_x;
 public float disabled_x = 3000;
 
 public bool start = false;
 
 public GameObject go; 
 
IEnumerator Start () {
 start_x = xPositionLandScape;
 start = true; 
 // WaitForSeconds counts scaled time, so while Time.timeScale is 0 the wait does not finish and
 // play is not enabled.
 yield return new WaitForSeconds(2);
 // The countdown is over: play starts.
 Controller.canPlay = true;
 Instantiate(go);
 Destroy(gameObject);  
}

void OnGUI(){
 GUI.depth = depth;
 GUI.skin = guiSkin;
 float h = Screen.width / native_width;
 float v = Screen.height / native_height;
 GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(h,v,1));
 
 // A screen exactly 800 pixels wide takes the landscape rect in any orientation.
 if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
 if(GUI.Button (new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), text,style_1)) SendMessage("Button",SendMessageOptions.DontRequireReceiver);
 }else{
 if(GUI.Button (new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), text,style_1)) SendMessage("Button",SendMessageOptions.DontRequireReceiver);
 }
}

void Update () {
}
 
}
