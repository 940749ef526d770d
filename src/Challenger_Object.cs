using UnityEngine;

/// <summary>
/// Holds a height offset; while height is below -0.045 it is reset to 0.05.
/// </summary>
public class Challenger_Object : MonoBehaviour {
	public GameObject player;
	
	public float height;
	public float height_min;
	public float height_max;
	
	// Use this for initialization
	void Start () {
		gameObject.name = "Challenger_Object";
		height = height_min;
	}
	
	// Update is called once per frame
	void Update () {
		transform.localPosition = new Vector3(transform.localPosition.x, height, transform.localPosition.z);
		if(height < -0.045f)
			height = 0.05f;
	}
}
