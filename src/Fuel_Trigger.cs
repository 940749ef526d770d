using UnityEngine;

public class Fuel_Trigger : MonoBehaviour {
	
	public int weapon_number = 2; 
	
	public GameObject weapon_emitter;
	
	// Use this for initialization
	void  Start (){
		
		//Select Weapom Randomly
		 weapon_number = Random.Range(1, 5);
		 
		 // The emitter is found by name and must exist before any pickup is touched.
		 weapon_emitter = GameObject.Find("Weapon_Emitter");
		
		
	}
	
	void OnTriggerEnter (Collider other){
		
		if(other.tag == "Player"){
			// The pickup refills the tank, so the rider has fuel again.
			Fuel_Controller.Fuel_Reload();
			
			if(weapon_number == 1){
			
			weapon_emitter.SendMessage("Weapon_01", SendMessageOptions.DontRequireReceiver);
			Destroy(this.gameObject);
			
			}
			
			
			if(weapon_number == 2){
			
			// The barrel holders under the emitter take the boost.
			weapon_emitter.BroadcastMessage("Weapon_02_Add", SendMessageOptions.DontRequireReceiver);
			Destroy(this.gameObject);
			
			}
			
			
			
			if(weapon_number == 3){
			
			weapon_emitter.BroadcastMessage("Weapon_03_Add", SendMessageOptions.DontRequireReceiver);
			Destroy(this.gameObject);
			
			}
			
			
			
			if(weapon_number == 4){
			
			weapon_emitter.BroadcastMessage("Weapon_04_Add", SendMessageOptions.DontRequireReceiver);
			Destroy(this.gameObject);
			
			}
			
			
		}
	    
	}
}
