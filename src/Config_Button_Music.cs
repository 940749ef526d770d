/*
 * Toggles Controller.music between ON and OFF and tells the scene object named Controller to stop
 * or start the music. Any value other than ON becomes ON.
 */
using UnityEngine;

public class Config_Button_Music : MonoBehaviour
{
public GameObject controller;	
	void  Start (){
controller = GameObject.Find("Controller");
	}
	
	public void  Button ( ){
	audio.Play();
		if (Controller.music == "ON")
		{
			Controller.music = "OFF";
			controller.SendMessage("MusicOff", SendMessageOptions.DontRequireReceiver);
		}else{
		Controller.music = "ON";
		controller.SendMessage("MusicOn", SendMessageOptions.DontRequireReceiver);
		}
	}
}
