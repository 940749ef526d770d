using UnityEngine;

[System.Serializable]
public class Pause_Button_Play : MonoBehaviour {

 /// <summary>
 /// Undoes every setting Pause made, then removes the whole pause menu via its parent.
 /// </summary>
 void Button () {
audio.Play();
 AudioListener.volume = 1;
 Time.timeScale = 1;
 Controller.canPlay = true;
 Controller.paused = false;
 
 Destroy(transform.parent.gameObject);
 }
 void Update(){
  // Escape from the pause menu leaves for the main menu instead of resuming.
  // Like Pause_Button_Home, it restores what the pause set before loading.
  if (Input.GetKeyUp(KeyCode.Escape)){ 
 AudioListener.volume = 1;
 Controller.paused = false;
 Time.timeScale = 1;
 Application.LoadLevel("MainMenu");
 }
 }
}
