/*
 * Side trigger of a vehicle that pushes a lingering player away along x at 6 units per second and
 * takes bullet hits. Each scoring hit adds 10 times Controller.times while health is above zero.
 * Update calls Dead once, either when health runs out or when the monster-kill flag rises. Dead
 * spawns the big effect and a score message, adds 100 times Controller.times, and sends "Crash" to
 * the parent.
 */
using UnityEngine;

public class Vehicles_Collision_Detector_Sides: MonoBehaviour {

	public int health = 20;
	public bool dead;
	public GameObject shoot_effect;
	public GameObject shoot_effect_big;
	
	public GameObject score_message_big;
	
	public void OnTriggerStay (Collider other) {
		
		if (other.tag == "Player") {
		
			if (other.transform.position.x < transform.position.x) {
				other.transform.position = new Vector3(other.transform.position.x - 6 * Time.deltaTime, other.transform.position.y, other.transform.position.z);
			} else {
				other.transform.position = new Vector3(other.transform.position.x + 6 * Time.deltaTime, other.transform.position.y, other.transform.position.z);
			}
			
		}
		
	}

	public void OnTriggerEnter (Collider other) {
		
		// Every listed bullet is destroyed and shows a hit effect even after death, while score
		// and damage wait on health being above zero.
		if (other.tag == "Bullet_01" || other.tag == "Bullet_02" || other.tag == "Bullet_03" || other.tag == "Challenger_Bullet") {
		
			Destroy(other.gameObject);
			
			GameObject hit;
			hit = Instantiate(shoot_effect) as GameObject;
			hit.transform.position = transform.position;
			hit.transform.parent = transform;

			if (health > 0) {
				
				Controller.score = Controller.score + 10 * Controller.times;
				
				// From 20, Bullet_01 needs 20 hits, Bullet_02 ten, and Bullet_03 one, while
				// Challenger_Bullet scores but deals no damage.
				if (other.tag == "Bullet_01") health = health - 1;
				if (other.tag == "Bullet_02") health = health - 2;
				if (other.tag == "Bullet_03") health = health - 30;
			}

		}
		
	}
	
	
	public void Update() {
		
		// The dead flag guards both checks, so Dead runs once even while the monster-kill flag
		// stays up for several frames.
		if (MonsterKill_Trigger.monsterkill == true && dead == false) Dead();
		if (health <= 0 && dead == false) Dead();
		
	}
	
	
	public void Dead() {
		
		dead = true;
		
		GameObject hit;
		hit = Instantiate(shoot_effect_big) as GameObject;
		hit.transform.position = transform.position;
		hit.transform.parent = transform;
		
		GameObject score_message;
		score_message = Instantiate(score_message_big) as GameObject;
		// These steps place the message at this object's x and z, 0.3 above it.
		score_message.transform.position = new Vector3(transform.position.x, score_message.transform.position.y, score_message.transform.position.z);
		score_message.transform.position = new Vector3(score_message.transform.position.x, transform.position.y + 0.3f, score_message.transform.position.z);
		score_message.transform.position = new Vector3(score_message.transform.position.x, score_message.transform.position.y, transform.position.z);
		score_message.transform.parent = transform;
		
		Controller.score = Controller.score + 100 * Controller.times;

		// This reaches Crash on the parent's components, such as Vehicles, which slows the car and
		// plays its sound.
		transform.parent.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		
	}

}
