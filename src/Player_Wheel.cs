using UnityEngine;

/// <summary>
/// Spawns the chosen wheel model at this mount and scales it; the choice and size persist in
/// PlayerPrefs.
/// </summary>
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
			
			// Missing keys read as 0; zero becomes wheel 1 and size 1 so the index and scale stay
			// valid.
			if ( wheel == 0 ) wheel = 1;
			if ( wheel_size == 0 ) wheel_size = 1;
			
			WheelUpdate();
		}
		
		
		
		public virtual void WheelUpdate () 
		{
			if ( R == true ) 
			{
				GameObject obj = (GameObject) Instantiate(wheel_obj[wheel-1]);
				
				var f = wheel_size;
			
				var theVectorInstance = obj.transform.localScale;

				theVectorInstance.x = f;

				obj.transform.localScale = theVectorInstance;
				obj.transform.position = transform.position;
				obj.transform.rotation = transform.rotation;
				obj.transform.parent = transform;
			}
			else
			{
				GameObject obj = (GameObject) Instantiate(wheel_obj[wheel-1]);
				
				var f2 = wheel_size;
			
				var theVectorInstance2 = obj.transform.localScale;

				theVectorInstance2.x = f2;

				obj.transform.localScale = theVectorInstance2;
				obj.transform.position = transform.position;
				obj.transform.rotation = transform.rotation;
				obj.transform.parent = transform;
			}
			
			// Saving here keeps choice and size in step with what was spawned.
			PlayerPrefs.SetInt("wheel",wheel);
			PlayerPrefs.SetFloat("wheel_size",wheel_size);
			
		}
		
		public virtual void Update () 
		{
			// Rebuild requests from other scripts are handled one per frame.
			if( wheel_update > 0 ) { wheel_update -= 1; WheelUpdate(); }
			
			
			
			
			// Mount x scale is fixed at 0.9, while y and z follow wheel_size.
			var f = 0.9f;
			
			var theVectorInstance = transform.localScale;

			theVectorInstance.x = f;

			transform.localScale = theVectorInstance;
			
			// SIZE UPADING
			
			var f2 = wheel_size;
			
			var theVectorInstance2 = transform.localScale;

			theVectorInstance2.y = f2;

			transform.localScale = theVectorInstance2;
			
			// SIZE UPADING
			
			var f3 = wheel_size;
			
			var theVectorInstance3 = transform.localScale;

			theVectorInstance3.z = f3;

			transform.localScale = theVectorInstance3;
			
			//CHANGING THE SKATEBOARD HIGHT POSOITION WHENEVER THE WHEEL SIZE IS BIG
			if ( wheel_size > 1.328f ) 
			{ 
				wheel_size = 1.040f;
				
				Player_Moto_Selection.height = -0.08087275f;
				PlayerPrefs.SetFloat("wheel_size",wheel_size);
				PlayerPrefs.SetFloat("Player_Moto_Selection",Player_Moto_Selection.height);
			}
			
			
		}
		
		

}
