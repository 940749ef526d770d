/*
 * A "Button" message only plays the AudioSource on this object.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_WatchAMovie : MonoBehaviour {

 void Button () {
audio.Play();
 }
}
