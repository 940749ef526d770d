/*
 * On player contact, sends "PowerUp" to the object found as "Player", refills the turbo gauge and
 * removes this pickup.
 */
using UnityEngine;

public class Turbo_Trigger : MonoBehaviour {

	public GameObject player;
	
	void Start() {
		
		player = GameObject.Find("Player");
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") {
			
			player.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
			Turbo_Controller.Turbo_Reload();
			Destroy(gameObject);
			
		}
		
	}

}
