/*
 * A "Button" message bumps Controller.level, sets that level's unlock flag and sends "SetInt" to
 * the object named Controller. It then plays a click, requests an interstitial ad and spawns the
 * loading prefab.
 */
using UnityEngine;
 
[System.Serializable]
public class ScoreTable_Button_Next : MonoBehaviour {
  public GameObject loading;
 public GameObject controller;
 
 void Start () {
 if (Controller.level == 0){Controller.level = 1;}
 }
 
 void Button () {
  // Must come before SetInts, which sends through this reference.
  controller = GameObject.Find("Controller");
 SetInts();
 audio.Play();
 AdmobAd.Instance().ShowInterstitialAd();
 Instantiate(loading);
 }
 
void SetInts () {
 // From 3 the level becomes 4 and level_04 is set to 1. From 12 it becomes 13 and no flag changes.
 Controller.level ++;
 if (Controller.level == 2){Controller.level_02 = 1;}
 if (Controller.level == 3){Controller.level_03 = 1;}
 if (Controller.level == 4){Controller.level_04 = 1;}
 if (Controller.level == 5){Controller.level_05 = 1;}
 if (Controller.level == 6){Controller.level_06 = 1;}
 if (Controller.level == 7){Controller.level_07 = 1;}
 if (Controller.level == 8){Controller.level_08 = 1;}    
 if (Controller.level == 9){Controller.level_09 = 1;}    
 if (Controller.level == 10){Controller.level_10 = 1;}  
 if (Controller.level == 11){Controller.level_11 = 1;}  
 if (Controller.level == 12){Controller.level_12 = 1;}  

 controller.SendMessage("SetInt",SendMessageOptions.DontRequireReceiver);
}
}
