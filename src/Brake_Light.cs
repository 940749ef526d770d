using UnityEngine;

public class Brake_Light : MonoBehaviour {
	// Update is called once per frame
	void  Update (){
		
		// The light follows Player_Handle.braking every frame; both checks run, so the last value
		// seen wins.
		if(Player_Handle.braking == false)
			renderer.enabled = false;
		
		if(Player_Handle.braking == true)
			renderer.enabled = true;
	
	}
}
