/*
 * Front trigger of a vehicle that bumps the player back and, during play without a shield, costs 4
 * health. Update marks it crashed once the parent's sound is playing, which Vehicles.Crash starts.
 */
using UnityEngine;
using System.Collections;

public class Vehicles_Collision_Detector: MonoBehaviour {

	public bool crashed;
	
	public void Start() {
		
		crashed = false;
		
	}

	public IEnumerator OnTriggerEnter (Collider other) {
	 
		// The else belongs to the inner if: for the player on a crashed car it nudges them
		// sideways away instead.
		if (other.tag == "Player") if (crashed == false) {

			// At health 1 or less, nothing happens, not even the bump.
			if (Player_Handle.health > 1) {
				
				if (Controller.canPlay == true && PowerUp_Shield.shield == false) Player_Handle.health = Player_Handle.health - 4;

				Player_Handle.bumped = true;
				// The player is placed 1.6 behind this trigger's z, and bumped stays true for 0.4
				// s.
				other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, transform.position.z - 1.6f);
				yield return new WaitForSeconds(0.4f);
				Player_Handle.bumped = false;
			
			}

		} else {
			
			if (other.transform.position.x < transform.position.x) {
				other.transform.position = new Vector3(other.transform.position.x - 6 * Time.deltaTime, other.transform.position.y, other.transform.position.z);
			} else {
				other.transform.position = new Vector3(other.transform.position.x + 6 * Time.deltaTime, other.transform.position.y, other.transform.position.z);
			}
			
		}
		
	}
	
	public void Update() {
		
		if (transform.parent.audio.isPlaying == true && crashed == false) crashed = true;
		
	}
	
}
