/*
 * Gives a rival a random color: Start picks 1 to 4, because the int Random.Range excludes its
 * maximum, and Update reapplies the matching color to the material every frame.
 */
using UnityEngine;

public class Challenger_Color : MonoBehaviour {

	public int color = 6;
	// Use this for initialization
	void Start () {
		color = Random.Range(1, 5);
	}
	
	// Update is called once per frame
	void Update () {
		if (color == 1)
			GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255);
		if (color == 2)
			GetComponent<Renderer>().material.color = new Color32(135, 0, 0, 255);
		if (color == 3)
			GetComponent<Renderer>().material.color = new Color32(6, 32, 76, 255);
		if (color == 4)
			GetComponent<Renderer>().material.color = new Color32(110, 110, 110, 255);
	}
}
