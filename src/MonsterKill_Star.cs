/*
 * Grows its object's scale on all three axes by ten units per second each frame, and destroys the
 * object 0.2 seconds after start, so it ends about two units larger.
 */
using UnityEngine;
using System.Collections;

public class MonsterKill_Star: MonoBehaviour {
	
	private float speed = 10;
	
	public IEnumerator Start () {
		
		yield return new WaitForSeconds(0.2f);
		Destroy(gameObject);
		
	}
	
	void Update () {
		
		transform.localScale = new Vector3(transform.localScale.x + speed * Time.deltaTime, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + speed * Time.deltaTime, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z + speed * Time.deltaTime);
		
	}
}
