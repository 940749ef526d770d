/*
 * Follows the X of the object named Target_Y at a fixed 4 units per second, holding still while
 * within 0.01 of it.
 */
using UnityEngine;

public class LookAt : MonoBehaviour {
	public Transform target;

	// Use this for initialization
	void Start () {
		target = GameObject.Find("Target_Y").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.x < target.transform.position.x - 0.01f)
			transform.position = new Vector3(transform.position.x + 4 * Time.deltaTime, transform.position.y, transform.position.z);
		if(transform.position.x > target.transform.position.x + 0.01f)
			transform.position = new Vector3(transform.position.x - 4 * Time.deltaTime, transform.position.y, transform.position.z);
	}
}
