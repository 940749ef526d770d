/*
 * A mouse release over this object's GUITexture, or a press on its collider, sets canPlay false
 * and spawns the loading prefab.
 */
using UnityEngine;
 
[System.Serializable]
public class ScoreTable_Button_Home : MonoBehaviour {
 public GameObject Loading;
 void Update(){
 if(Input.GetMouseButtonUp (0) && guiTexture.HitTest (Input.mousePosition)){
 Controller.canPlay = false;
 Instantiate(Loading); 
 }
}

 void OnMouseDown () {
  Controller.canPlay = false;
  Instantiate(Loading);
 }
}
