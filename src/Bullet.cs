using UnityEngine;
using System.Collections;

public class Bullet : MonoBehaviour {
	
	/// <summary>
	/// The speed is in world units per second along the bullet's own forward axis.
	/// </summary>
	public int speed = 80;
	public int timeToDestroy = 1;
	
	// Use this for initialization
	IEnumerator Start () {
		
		// Each bullet lives timeToDestroy seconds; at 80 units per second and 1 second, it travels
		// about 80 units.
		yield return new WaitForSeconds (timeToDestroy);
		Destroy(this.gameObject);
	
	}
	
	// Update is called once per frame
	void Update () {
		

		// Translate works in local space, so the bullet flies the way the emitter faced when it
		// spawned.
		this.transform.Translate(Vector3.forward * speed * Time.deltaTime);
	
	}
}
