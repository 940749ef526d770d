/*
 * Moves a traffic car along z at speed 24, nudged 0.1 left or right at start. During play it is
 * destroyed six units behind the player. Crash slows it to 6, plays its sound and sends "Crashed"
 * to its own components.
 */
using UnityEngine;

public class Vehicles : MonoBehaviour {

	private int speed = 24;
	public bool turnLeft;
	public bool turnRight;
	public float start_position;
	public GameObject player;
	public float middle_lane_position;
	
	private float left_limit = 0.32f;
	private float right_limit = 2.91f;
	
	public bool police;
	public GameObject police_car;
	public GameObject collision_detector;
	
	
	void Start() {
		
		speed = 24;
		player = GameObject.Find("Player");
		
		// Random.Range(1, 10) yields 1 to 9, so the right shift has 5/9 odds.
		if (Random.Range(1, 10) <= 5) {
			
			transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
			
		} else {
			
			transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
			
		}
		
	}
	
	void Update() {
		
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);
		
		if (Controller.canPlay == true) if (transform.position.z < player.transform.position.z - 6) Destroy(gameObject);
		
	}
	
	public void Crash() {
		
		SendMessage("Crashed", SendMessageOptions.DontRequireReceiver);
		audio.Play();
		speed = 6;
		
	}
	
}
