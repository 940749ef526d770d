using UnityEngine;

/// <summary>
/// Pins the camera to x = 2 every frame whatever else moves it.
/// </summary>
public class Camera_Lock_X : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(2, transform.position.y, transform.position.z);
	}
}
