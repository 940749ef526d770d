/*
 * Plays a click, undoes the pause's mute and time freeze, then loads MainMenu.
 */
using UnityEngine;

[System.Serializable]
public class Pause_Button_Home : MonoBehaviour {
 public GameObject loading_home;

 void Button () {
audio.Play();
 AudioListener.volume = 1;
 Controller.paused = false;
 Time.timeScale = 1;
 Application.LoadLevel("MainMenu");
 }
}
