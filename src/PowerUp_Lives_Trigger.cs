/*
 * On player contact, sends "PowerUp" and "Lives" to the player and then destroys this pickup.
 */
using UnityEngine;

public class PowerUp_Lives_Trigger : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") {
	
			other.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			other.SendMessage("Lives", SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
			
		}
		
	}
}
