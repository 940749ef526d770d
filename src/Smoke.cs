/*
 * A smoke puff that shrinks on each axis by a random 3 to 7 units per second and drifts 30 units
 * per second toward negative z. It is destroyed after seconds.
 */
using UnityEngine;
using System.Collections;

public class Smoke : MonoBehaviour {
	
	public float seconds = 0.4f;
	public int grow_speed = 1;
	
	IEnumerator Start () {
		
		grow_speed = Random.Range(3, 8);
		
		yield return new WaitForSeconds (seconds);
		Destroy(this.gameObject);
		
		
	
	}
	
	
	void Update () {
	
		var scale = transform.localScale;
		scale.x -= grow_speed*Time.deltaTime;
		scale.y -= grow_speed*Time.deltaTime;
		scale.z -= grow_speed*Time.deltaTime;
		transform.localScale = scale;
		
		var pos = transform.position;
		pos.z -= 30 * Time.deltaTime;
		transform.position = pos;
	}
}
