/*
 * Makes a police car trail the player, matching the player's x at 2 units per second and keeping
 * its z a growing distance behind. While the chase runs, distance rises from 1 to a cap of 3.
 * After 16 s, stop lets it keep growing, and past 5 the car clears Controller.police and destroys
 * itself.
 */
using UnityEngine;
using System.Collections;

public class Police : MonoBehaviour {

	public GameObject player;
	public float distance = 1;
	public bool stop;
	
	public IEnumerator Start () {
		
		player = GameObject.Find("Player");
		// The police car's arrival is the chase.
		Controller.police = true;
		
		yield return new WaitForSeconds(16);
		stop = true;
		
	}
	
	public void Update () {
		
		// The ±0.2 band leaves the car still when it is already close to the player's x.
		if (transform.position.x < player.transform.position.x - 0.2f) transform.position = new Vector3(transform.position.x + 2 * Time.deltaTime, transform.position.y, transform.position.z);
		if (transform.position.x > player.transform.position.x + 0.2f) transform.position = new Vector3(transform.position.x - 2 * Time.deltaTime, transform.position.y, transform.position.z);
		
		transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z - distance);
		
		if (Controller.police == true && stop == false && distance < 3) distance = distance + 0.4f * Time.deltaTime;
		
		if (stop == true) {
			distance = distance + 0.4f * Time.deltaTime;
			
			// Distance reaches its cap of 3 about five seconds in, so once stop is set it needs
			// about five more seconds to pass 5.
			if (distance > 5) {
				
				Controller.police = false;
				Destroy(gameObject);
				
			}
			
		}
		
	}
	
}
