/*
 * On contact with the Player tag, it sends PowerUp and sets Bullets_Controller.reload, which
 * triggers a refill. At start, it removes itself while PowerUp_Shield.shield is true.
 */
using UnityEngine;

public class PowerUp_Bullets_Trigger : MonoBehaviour {
	
	public GameObject shield;
	
	// Use this for initialization
	void  Start (){
		
		if(PowerUp_Shield.shield == true)
			Destroy(this.gameObject);
		
		shield = GameObject.Find("Shield");
		
	}
	
	void OnTriggerEnter (Collider other){
		
		
		if(other.tag == "Player"){
			
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			Bullets_Controller.reload = true;
			
			Destroy(this.gameObject);
			
		}
	    
	}
}
