/*
 * Shows a number in a box laid out for 1920x1080 and scaled to the screen. The number is the price
 * of the level set in the inspector, or Controller.totalAmount when that level is outside 1 to 12.
 */
using UnityEngine;

[System.Serializable]
public class Location_Info_Price : MonoBehaviour {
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
 public int level = 1;
 
 void OnGUI(){
 // Set first as the fallback. Any level from 1 to 12 overwrites it below, so level 13 or 0 shows
 // totalAmount.
 text = Controller.totalAmount.ToString("F0");
 GUI.depth = depth;
 GUI.skin = guiSkin;
 float h = Screen.width / native_width;
 float v = Screen.height / native_height;
 GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(h,v,1));
 
   // "F0" rounds to a whole number with no decimals, so a price of 1499.6 reads "1500".
   if (level ==1){text = Controller.level_01_price.ToString("F0");}   
   if (level == 2){text = Controller.level_02_price.ToString("F0");}   
   if (level == 3){text = Controller.level_03_price.ToString("F0");}   
   if (level == 4){text = Controller.level_04_price.ToString("F0");}   
   if (level == 5){text = Controller.level_05_price.ToString("F0");}   
   if (level == 6){text = Controller.level_06_price.ToString("F0");}   
   if (level == 7){text = Controller.level_07_price.ToString("F0");}   
   if (level == 8){text = Controller.level_08_price.ToString("F0");}   
   if (level == 9){text = Controller.level_09_price.ToString("F0");}   
   if (level == 10){text = Controller.level_10_price.ToString("F0");} 
   if (level == 11){text = Controller.level_11_price.ToString("F0");}   
   if (level == 12){text = Controller.level_12_price.ToString("F0");}
   
   // A screen exactly 800 pixels wide always takes the landscape rect. Otherwise only the
   // landscape orientations do, and every other orientation uses the portrait rect.
   if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
   GUI.Box(new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),text,style_1);}else{//Phone
   GUI.Box(new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait),text,style_1);}

}
}
