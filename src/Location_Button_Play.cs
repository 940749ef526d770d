/*
 * A "Button" message spawns the loading prefab unless a question dialog is showing.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_Play : MonoBehaviour {
 public GameObject loading;

 void Button () {
if (Controller.showingQuestion == false){  
Instantiate(loading);
 }
 }
}
