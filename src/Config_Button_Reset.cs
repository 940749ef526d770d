/*
 * Plays a click and asks the scene object named Controller to run ResetInt, if it has one.
 */
using UnityEngine;

public class Config_Button_Reset : MonoBehaviour
{
public GameObject controller;	
	void  Start (){
controller = GameObject.Find("Controller");
	}
	
	public void  Button ( ){
	audio.Play();
	controller.SendMessage("ResetInt", SendMessageOptions.DontRequireReceiver);
	}
}
