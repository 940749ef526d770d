/*
 * When the player touches this weapon pickup, it sends "PowerUp", sets Bullets_Controller.reload,
 * asks "Weapon_Emitter" to run Weapon_Update, and removes itself.
 */
using UnityEngine;

public class Weapon_Up_Trigger : MonoBehaviour {

	public GameObject weapon_emitter;
	
	void Start () {
		
		weapon_emitter = GameObject.Find("Weapon_Emitter");
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") {
			
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			
			Bullets_Controller.reload = true;
			
			weapon_emitter.SendMessage("Weapon_Update", SendMessageOptions.DontRequireReceiver);
			
			Destroy(gameObject);
			
		}
		
	}

}
