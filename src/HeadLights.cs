using UnityEngine;

public class HeadLights : MonoBehaviour {
	// Update is called once per frame
	void  Update (){
		
		// The headlights go dark while Player_Handle.crashed is true and return once it is
		// cleared.
		if(Player_Handle.crashed == true)
			renderer.enabled = false;
		
		if(Player_Handle.crashed == false)
			renderer.enabled = true;
		
	
	}
}
