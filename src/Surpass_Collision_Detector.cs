/*
 * When the player enters during play without having crashed, this spawns a small score message,
 * plays its sound and adds 100 times Controller.times to the score.
 */
using UnityEngine;

public class Surpass_Collision_Detector: MonoBehaviour {

	public GameObject score_message_small;
	
	public void OnTriggerEnter (Collider other) {
	
		if (Controller.canPlay == true && other.tag == "Player" && Player_Handle.crashed == false) {
			
			GameObject score_message;
			score_message = Instantiate(score_message_small) as GameObject;
			// These three steps place the message at this object's x and z, 0.4 above it, and the
			// message is then parented here so it moves along.
			score_message.transform.position = new Vector3(transform.position.x, score_message.transform.position.y, score_message.transform.position.z);
			score_message.transform.position = new Vector3(score_message.transform.position.x, transform.position.y + 0.4f, score_message.transform.position.z);
			score_message.transform.position = new Vector3(score_message.transform.position.x, score_message.transform.position.y, transform.position.z);
			score_message.transform.parent = transform;
			
			audio.Play();
			
			Controller.score = Controller.score + 100 * Controller.times;
			
    	}
		
	}

}
