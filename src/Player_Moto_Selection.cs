using UnityEngine;

/// <summary>
/// Positions the selection-screen board at the saved height and keeps one copy under the holder.
/// </summary>
[System.Serializable]
public class Player_Moto_Selection : MonoBehaviour 
{
	public static float height = -0.08087275f;

		
		public virtual void Start () 
		{
			// Player_Wheel saves the height under this key; a missing key reads as 0, replacing the
			// default.
			height = PlayerPrefs.GetFloat("Player_Moto_Selection");
			Transform parent = null;
			parent = GameObject.Find("Player_Object_Holder").transform;
			transform.parent = parent.gameObject.transform;
			// Destroys the previous selection so only one exists; Destroy takes effect after this
			// frame, then this one takes the name.
			Destroy(GameObject.Find("Player_Object_Selection"));
			transform.name = "Player_Object_Selection";
		}
		
		public virtual void Update () 
		{
			
			var position = transform.localPosition;

			position.y = height;



			transform.localPosition = position;
		}

}
