/*
 * This pickup deletes itself at start while PowerUp_Shield.shield is set. On player contact it
 * sends "PowerUp" and "Health" to the player, then destroys itself.
 */
using UnityEngine;

public class PowerUp_Health_Trigger : MonoBehaviour {

	public GameObject shield;
	
	void Start() {
		
		shield = GameObject.Find("Shield");
		
		if (PowerUp_Shield.shield == true) Destroy(gameObject);
		
	}

	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") {
	
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			other.SendMessage("Health", SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
			
		}
		
	}

}
