/*
 * Marks a question dialog as showing on start. Its button or the Escape key clears that flag and
 * destroys the parent dialog object.
 */
using UnityEngine;

public class Config_Button_Exit : MonoBehaviour
{
	
	void  Start (){
	Controller.showingQuestion = true;	
	}
	
	public void  Button ( ){
		audio.Play();
	Controller.showingQuestion = false;
	Destroy(transform.parent.gameObject);
	}
	
	void Update (){
	if (Input.GetKeyUp(KeyCode.Escape)){
	Controller.showingQuestion = false;
	Destroy(transform.parent.gameObject);
	}
	}
	
}
