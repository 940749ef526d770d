/*
 * Keeps Controller.showingQuestion true while this dialog exists. The button or Escape clears it
 * and destroys the parent dialog.
 */
using UnityEngine;

[System.Serializable]
public class Question_Rate_Button_Exit : MonoBehaviour {

 void Start(){
 Controller.showingQuestion = true;
 }
 void Button () {
 audio.Play();
 Controller.showingQuestion = false;
 Destroy(transform.parent.gameObject); 
 }
 
 void Update(){
 if (Input.GetKeyUp(KeyCode.Escape)){
 Controller.showingQuestion = false;
 Destroy(transform.parent.gameObject); 
 }
 }
}
