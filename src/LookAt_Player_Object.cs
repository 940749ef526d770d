using UnityEngine;

/// <summary>
/// Turns to face Target_X every frame.
/// </summary>
public class LookAt_Player_Object : MonoBehaviour {

	public Transform target;

	// Use this for initialization
	void Start () {
		// Fails if no object named Target_X exists in the scene.
		target = GameObject.Find("Target_X").transform;
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(target);

	}
}
