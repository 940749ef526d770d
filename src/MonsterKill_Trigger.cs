/*
 * When the player enters, this spawns the kill message, sends "MonsterKill" to the player, pulses
 * the static flag, then removes itself.
 */
using UnityEngine;
using System.Collections;

public class MonsterKill_Trigger : MonoBehaviour {

	public GameObject shield;
	public static bool monsterkill;
	public GameObject monsterkill_message;
		
	
	void Start() {
		
		monsterkill = false;
		if (PowerUp_Shield.shield == true) Destroy(gameObject);
		shield = GameObject.Find("Shield");
	
	}
	
	IEnumerator OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") {

			Instantiate (monsterkill_message);
			other.SendMessage("MonsterKill", SendMessageOptions.DontRequireReceiver);
			// Side detectors poll this static flag in Update, so the 0.2 s wait keeps it true
			// across several frames.
			monsterkill = true;
			yield return new WaitForSeconds(0.2f);
			monsterkill = false;
			Destroy(gameObject);
			
		}
		
	}

}
