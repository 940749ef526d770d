using UnityEngine;

public class Turbo : MonoBehaviour {
	
	
	// Use this for initialization
	void  Start (){
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void  Update (){
	
		// The flame shows only while play is allowed, turbo is pressed and Turbo_Controller still
		// has turbo left; if any of these fails, it is hidden.
		if(Controller.canPlay == true && Player_Handle.turbo == true && Turbo_Controller.turbo_available == true){
			
			if(Controller.canPlay == true)
				renderer.enabled = true;
			
		}
		else
			renderer.enabled = false;
	
	}
}
