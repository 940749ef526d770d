/*
 * Escape during unpaused play spawns the pause menu, mutes audio and freezes time. Each frame then
 * sets timeScale from Controller.paused.
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour {
 public GameObject pause;

 void Update () {
  if (Input.GetKeyUp(KeyCode.Escape)){ 
 if(Controller.canPlay == true && Controller.paused == false){
 Instantiate(pause);
 AudioListener.volume = 0;
 Controller.canPlay = false;
 Controller.paused = true;
 Time.timeScale = 0;
 }}
 if (Controller.paused == true){Time.timeScale = 0;}else{
Time.timeScale = 1;
 }
 }
}
