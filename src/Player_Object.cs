/*
 * Holds this object at a local height taken from eight presets stored under the height key, and
 * renames the object Player_Object on start.
 */
using UnityEngine;


[System.Serializable]
public class Player_Object : MonoBehaviour 
{
	public static int height_number = 1;
	
	public GameObject player;
	
	
	
	public static float height;
	public float height_min;
	public float height_max;

		
		public virtual void Start () 
		{
			transform.gameObject.name = "Player_Object";
			height_number = PlayerPrefs.GetInt("height");
		}
		
		public virtual void Update () 
		{
			
			var position = transform.localPosition;

			position.y = height;



			transform.localPosition = position;
			
			
		// Preset n gives 0.06 minus 0.01 times n, so 3 gives 0.03; a missing key reads 0, matches
		// no preset and keeps the last height. The position is set before this lookup, so a new
		// height shows one frame later.
		if ( height_number == 1 ) height = 0.05f;
		if ( height_number == 2 ) height = 0.04f;
		if ( height_number == 3 ) height = 0.03f;
		if ( height_number == 4 ) height = 0.02f;
		if ( height_number == 5 ) height = 0.01f;
		if ( height_number == 6 ) height = 0.00f;
		if ( height_number == 7 ) height = -0.01f;
		if ( height_number == 8 ) height = -0.02f;
		}
		
		

}
