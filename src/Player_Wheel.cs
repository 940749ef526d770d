/*
 * Builds the chosen wheel under this object and keeps the wheel type and size in PlayerPrefs.
 * Start loads them. WheelUpdate spawns prefab wheel-1 with x scale wheel_size and saves both
 * values. Update rebuilds when wheel_update has counts pending and rescales this object every
 * frame. wheel and wheel_size are static, so every wheel shares one choice.
 */
using UnityEngine;

[System.Serializable]
public class Player_Wheel : MonoBehaviour 
{
	public static int wheel = 1;
	public GameObject[] wheel_obj;
	public static float wheel_size = 1;
	public bool R = true;
	public bool front = false;
	public static int wheel_update;
	
	public float wheel_size_min = 1;
	public float wheel_size_max = 1;

		
		public virtual void Start () 
		{
			wheel = PlayerPrefs.GetInt("wheel");
			wheel_size = PlayerPrefs.GetFloat("wheel_size");
			
			// Missing keys read as 0, so both values fall back to 1.
			if ( wheel == 0 ) wheel = 1;
			if ( wheel_size == 0 ) wheel_size = 1;
			
			WheelUpdate();
		}
		
		
		
		public virtual void WheelUpdate () 
		{
			if ( R == true ) 
			{
				GameObject obj = (GameObject) Instantiate(wheel_obj[wheel-1]);
				
				var scale = obj.transform.localScale;

				scale.x = wheel_size;

				obj.transform.localScale = scale;
				obj.transform.position = transform.position;
				obj.transform.rotation = transform.rotation;
				obj.transform.parent = transform;
			}
			else
			{
				GameObject obj = (GameObject) Instantiate(wheel_obj[wheel-1]);
				
				var scale = obj.transform.localScale;

				scale.x = wheel_size;

				obj.transform.localScale = scale;
				obj.transform.position = transform.position;
				obj.transform.rotation = transform.rotation;
				obj.transform.parent = transform;
			}
			
			PlayerPrefs.SetInt("wheel",wheel);
			PlayerPrefs.SetFloat("wheel_size",wheel_size);
			
		}
		
		public virtual void Update () 
		{
			// Each pending count spawns one more wheel, and this method doesn't remove the
			// previous one.
			if( wheel_update > 0 ) { wheel_update -= 1; WheelUpdate(); }
			
			
			
			
			// x is fixed at 0.9, while y and z follow wheel_size.
			var scale_x = transform.localScale;

			scale_x.x = 0.9f;

			transform.localScale = scale_x;
			
			// SIZE UPADING
			
			var scale_y = transform.localScale;

			scale_y.y = wheel_size;

			transform.localScale = scale_y;
			
			// SIZE UPADING
			
			var scale_z = transform.localScale;

			scale_z.z = wheel_size;

			transform.localScale = scale_z;
			
			//CHANGING THE SKATEBOARD HIGHT POSOITION WHENEVER THE WHEEL SIZE IS BIG
			if ( wheel_size > 1.328f ) 
			{ 
				// Sizes above 1.328 snap back to 1.040, and the board height returns to its
				// default; both are saved for the next load.
				wheel_size = 1.040f;
				
				Player_Moto_Selection.height = -0.08087275f;
				PlayerPrefs.SetFloat("wheel_size",wheel_size);
				PlayerPrefs.SetFloat("Player_Moto_Selection",Player_Moto_Selection.height);
			}
			
			
		}
		
		

}
