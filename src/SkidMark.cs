using UnityEngine;

public class SkidMark : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Slides the mark backwards at 10 units per second.
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 10 * Time.deltaTime);
	}
}
