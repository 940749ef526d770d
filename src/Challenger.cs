/*
 * Drives one rival car. Each frame it moves forward at a speed fixed in Start from the player's
 * speed, eases its X toward one of four lane values, and is destroyed once more than 4 units
 * behind the player. Bullets lower its health and add score. Dead runs once, when health reaches
 * zero or the global kill flag is set; it spawns effects, adds a bonus, removes a child emitter,
 * lowers the criminal count and slows the car to 6.
 */
using UnityEngine;

public class Challenger : MonoBehaviour {
	public GameObject player;

	public WheelCollider wheel_front;
	public WheelCollider wheel_rear;

	float speed = 29;

	float left_limit = 0.32f;
	float right_limit = 2.91f;
	
	float distance = 4;
	
	/// <summary>
	/// Lane index from 1 to 4 that Update reads; Start sets it to 4, and only the Position methods
	/// change it.
	/// </summary>
	int position = 3;
	
	float position_01 = -0.897f;
	float position_02 = 0.628f;
	float position_03 = 2.214f;
	float position_04 = 3.651f;
	
	float turning_speed = 8;
	
	public float margin = 0.1f;
	int SurpassDistance = 1;

	public float smoothTime = 0.3f;
	/// <summary>
	/// SmoothDamp reads and updates this velocity for the X easing; it carries over between frames
	/// and between lane changes.
	/// </summary>
	float yVelocity = 10f;	
	
	public int health = 20;
	public bool dead;
	
	public GameObject shoot_effect;
	public GameObject shoot_effect_big;

	public GameObject score_message_big;
	
	public bool boss;

	// Use this for initialization
	void Start () {
		dead = false;
		
		distance = Random.Range(2, 4);
		
		player = GameObject.Find("Player");
		
		position = 4;

		// Speed is read once, so at a player speed of 30 a normal rival runs at 28 and a boss at
		// 29.4.
		if(boss == false)
			speed = Player_Handle.speed - 2;

		if(boss == true)
			speed = Player_Handle.speed - 0.6f;
	}
	
	// Update is called once per frame
	void Update () {
		//FORWARD
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);

		if(MonsterKill_Trigger.monsterkill == true && dead == false)
			Dead();

		// With the player at z 100 the car is destroyed once its z drops below 96.
		if(transform.position.z < player.transform.position.z - 4)
			Destroy(gameObject);

		// With smoothTime 0.3 the X settles in roughly that time; once dead, the easing stops and
		// X stays where it is.
		if(dead == false){


			if(position == 1)
			{
				float position_smooth_01 = Mathf.SmoothDamp (transform.position.x, position_01, ref yVelocity, smoothTime);
				transform.position = new Vector3(position_smooth_01, transform.position.y, transform.position.z);
			}
			if(position == 2)
			{
				float position_smooth_02 = Mathf.SmoothDamp (transform.position.x, position_02, ref yVelocity, smoothTime);
				transform.position = new Vector3(position_smooth_02, transform.position.y, transform.position.z);
			}
			if(position == 3)
			{
				float position_smooth_03 = Mathf.SmoothDamp (transform.position.x, position_03, ref yVelocity, smoothTime);
				transform.position = new Vector3(position_smooth_03, transform.position.y, transform.position.z);
			}
			if(position == 4)
			{
				float position_smooth_04 = Mathf.SmoothDamp (transform.position.x, position_04, ref yVelocity, smoothTime);
				transform.position = new Vector3(position_smooth_04, transform.position.y, transform.position.z);
			}
		}

		// Health lost in OnTriggerEnter is acted on here; the dead flag keeps Dead from running
		// twice.
		if(health <= 0 && dead == false)
			Dead();
	}
	
	void Position_01(){
		position = 1;
	}
	
	void Position_02(){
		position = 2;
	}
	void Position_03(){
		position = 3;
	}
	void Position_04(){
		position = 4;
	}

	void OnTriggerStay(Collider other){
		//IF PLAYER IS IN MY WAY, AVOID HIM

		if (other.tag == "Player"){
			// Each physics step of overlap pushes the player away from this car's X at about 6
			// units per second.
			if(other.transform.position.x < transform.position.x)
				other.transform.position = new Vector3(other.transform.position.x - 6 * Time.deltaTime, other.transform.position.y, other.transform.position.z);
			else
				other.transform.position = new Vector3(other.transform.position.x + 6 * Time.deltaTime, other.transform.position.y, other.transform.position.z);
		}
	}

	void OnTriggerEnter(Collider other){

		//IF PLAYER SHOOTS ME, DIE!
		if(other.tag == "Bullet_01" || other.tag == "Bullet_02" || other.tag == "Bullet_03"){

			Destroy(other.gameObject);

			GameObject effect = (GameObject) Instantiate(shoot_effect);
			effect.transform.position = transform.position;
			effect.transform.parent = transform;

			// After health reaches zero a hit still uses up the bullet and spawns the effect, but
			// it changes neither health nor score; one Bullet_03 hit takes 30, more than the
			// default 20.
			if(health > 0){
				if(other.tag == "Bullet_01")
					health--;
				if(other.tag == "Bullet_02")
					health-=2;
				if(other.tag == "Bullet_03")
					health-=30;

				// Each hit scores 10 times the multiplier, for example 30 at a multiplier of 3.
				Controller.score+=10 * Controller.times;
			}
	             
        }
	}

	void Dead(){

		dead = true;

		//CRIA SHOOT EFFECT BIG
		GameObject effect = (GameObject) Instantiate(shoot_effect_big);
		effect.transform.position = transform.position;
		effect.transform.parent = transform;

		//CRIA SCORE MESSAGE
		GameObject message = (GameObject) Instantiate(score_message_big);
		// Copies this car's X, its Y plus 0.3 and its Z onto the message, one axis at a time.
		message.transform.position = new Vector3(transform.position.x, message.transform.position.y, message.transform.position.z); 
		message.transform.position = new Vector3(message.transform.position.x, transform.position.y + 0.3f, message.transform.position.z); 
		message.transform.position = new Vector3(message.transform.position.x, message.transform.position.y, transform.position.z); 
		message.transform.parent = transform;
		
		// The kill bonus is 1000 times the multiplier, for example 2000 at a multiplier of 2.
		Controller.score += 1000 * Controller.times;
		Destroy(transform.Find("Challenger_Weapon_Emitter").gameObject);
		
		Criminals_Controller.criminals--;

		audio.Play();

		// If the player is faster than 6, the wreck falls back until the z check in Update
		// destroys it.
		speed = 6;
	}

}
