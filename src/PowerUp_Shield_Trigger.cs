/*
 * This pickup deletes itself at start while a shield is active. On player contact it sends
 * "PowerUp", raises PowerUp_Shield.canShield and removes itself.
 */
using UnityEngine;

public class PowerUp_Shield_Trigger : MonoBehaviour {

	public GameObject shield;
	
	void Start() {
		
		if (PowerUp_Shield.shield == true) Destroy(gameObject);
		
		shield = GameObject.Find("Shield");
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") {
	
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			
			if (PowerUp_Shield.canShield == false) PowerUp_Shield.canShield = true;
 
			Destroy(gameObject);

		}
		
	}

}
