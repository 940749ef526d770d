/*
 * Colors the player from a number saved in PlayerPrefs under "color". Start loads it into a static
 * field, and Update reapplies one of eight fixed colors every frame.
 */
using UnityEngine;

public class Player_Color : MonoBehaviour {
	public static int color = 6;

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, and any value outside 1 to 8 leaves the material unchanged.
		color = PlayerPrefs.GetInt("color");
	}
	
	// Update is called once per frame
	void Update () {
		if (color == 1)
			GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255);
		if (color == 2)
			GetComponent<Renderer>().material.color = new Color32(167, 46, 0, 255);
		if (color == 3)
			GetComponent<Renderer>().material.color = new Color32(110, 110, 110, 255);
		if (color == 4)
			GetComponent<Renderer>().material.color = new Color32(51, 3, 70, 255);
		if (color == 5)
			GetComponent<Renderer>().material.color = new Color32(131, 0, 0, 255);
		if (color == 6)
			GetComponent<Renderer>().material.color = new Color32(131, 107, 0, 255);
		if (color == 7)
			GetComponent<Renderer>().material.color = new Color32(6, 32, 76, 255);
		if (color == 8)
			GetComponent<Renderer>().material.color = new Color32(106, 139, 0, 255);
	}
}
