/*
 * Answers a "Button" message by choosing Controller.level from this button's level, then plays the
 * click and spawns the loading prefab.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_Select : MonoBehaviour {

   public int level = 1;
   public GameObject loading;

   void Button () {
       
     // Levels 1 to 4 are set whatever their unlock flag is. From 5 to 12 the level changes only
     // when its flag is 1, so with level_07 at 0 the previous level is kept.
     if(level == 1){Controller.level = 1;}
     if(level == 2){Controller.level = 2;if(Controller.level_02 == 1){Controller.level = 2;}}
     if(level == 3){Controller.level = 3;if(Controller.level_03 == 1){Controller.level = 3;}}
     if(level == 4){Controller.level = 4;if(Controller.level_04 == 1){Controller.level = 4;}}
     if(level == 5){if(Controller.level_05 == 1){Controller.level = 5;}}
     if(level == 6){if(Controller.level_06 == 1){Controller.level = 6;}}
     if(level == 7){if(Controller.level_07 == 1){Controller.level = 7;}}
     if(level == 8){if(Controller.level_08 == 1){Controller.level = 8;}}
     if(level == 9){if(Controller.level_09 == 1){Controller.level = 9;}}
     if(level == 10){if(Controller.level_10 == 1){Controller.level = 10;}}
     if(level == 11){if(Controller.level_11 == 1){Controller.level = 11;}}  
     if(level == 12){if(Controller.level_12 == 1){Controller.level = 12;}}  
	 
     audio.Play();
     Instantiate(loading);
 }
}
