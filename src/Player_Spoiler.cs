using UnityEngine;

/// <summary>
/// Spawns the chosen spoiler model and keeps it persisted in PlayerPrefs.
/// </summary>
[System.Serializable]
public class Player_Spoiler : MonoBehaviour 
{
	public static int spoiler = 1;
	public GameObject[] spoiler_obj;
	public static int spoiler_update;
	
	
	
	
	public float spoiler_size = 1;
	public float spoiler_size_min = 1;
	public float spoiler_size_max = 1;

		
		public virtual void Start () 
		{
			spoiler = PlayerPrefs.GetInt("spoiler");
			// A missing key reads as 0, treated as spoiler 1, since the array is indexed with
			// spoiler - 1.
			if ( spoiler == 0 ) spoiler = 1;
			
			SpoilerUpdate();
			
		}
		
		public virtual void SpoilerUpdate () 
		{
			// Removes the current spoiler, found by name, before spawning the new one.
			Destroy(GameObject.Find("spoiler"));
			
			GameObject spoiler_msc = (GameObject) Instantiate(spoiler_obj[spoiler - 1]);
			spoiler_msc.transform.position = transform.position;
			spoiler_msc.transform.rotation = transform.rotation;
			spoiler_msc.transform.parent = transform;
			spoiler_msc.transform.name = "spoiler";
			
			
			// Saves the choice so the next Start reloads it.
			PlayerPrefs.SetInt("spoiler",spoiler);
		}
		
		
		public virtual void Update () 
		{
			// Other scripts raise spoiler_update to request a rebuild; each frame handles one
			// request.
			if( spoiler_update > 0 ) { spoiler_update -= 1; SpoilerUpdate(); }
			
			
			
			
			
			// SIZE UPADING
			
			var f = spoiler_size;
			
			// All three scale axes are forced to spoiler_size every frame.
			var theVectorInstance = transform.localScale;

			theVectorInstance.x = f;

			transform.localScale = theVectorInstance;
			
			// SIZE UPADING
			
			var f2 = spoiler_size;
			
			var theVectorInstance2 = transform.localScale;

			theVectorInstance2.y = f2;

			transform.localScale = theVectorInstance2;
			
			// SIZE UPADING
			
			var f3 = spoiler_size;
			
			var theVectorInstance3 = transform.localScale;

			theVectorInstance3.z = f3;

			transform.localScale = theVectorInstance3;

		}
		
		
		
		

}
