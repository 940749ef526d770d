/*
 * Counts the shown value up toward Controller.highspeed and draws it, with no decimals, in a box
 * laid out for 1920x1080 and scaled to the screen.
 */
using UnityEngine;
 
[System.Serializable]
public class ScoreTable_Info_HighSpeed : MonoBehaviour {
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

   public float textCount; 

  void OnGUI(){
   GUI.depth = depth;
   GUI.skin = guiSkin;
   float h = Screen.width / native_width;
   float v = Screen.height / native_height;
   GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(h,v,1));
 
   if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
   GUI.Box(new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),text,style_1);}else{//Phone
   GUI.Box(new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait),text,style_1);}
}

 void Update () {

 // Small targets skip the jump. For 250 the test 0 < -750 fails, so the count climbs from 0 at 300
 // per second and passes 250 after about 0.83 seconds.
 if (textCount < Controller.highspeed - 1000){textCount = Controller.highspeed - 800;}
 // The last step can carry the count past the target by up to one frame's 300 * deltaTime, and it
 // stays there.
 if (textCount < Controller.highspeed){textCount +=300 * Time.deltaTime;}
 text =textCount.ToString("F0");
 }
}
