/*
 * Shows the chosen spoiler prefab as a child named spoiler and saves the choice. It also scales
 * this object evenly by spoiler_size every frame.
 */
using UnityEngine;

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
			// A missing key reads 0, and spoiler is a 1-based index into spoiler_obj.
			if ( spoiler == 0 ) spoiler = 1;
			
			SpoilerUpdate();
			
		}
		
		public virtual void SpoilerUpdate () 
		{
			// The previous spoiler is found by name and destroyed, so each new one must be named
			// spoiler below.
			Destroy(GameObject.Find("spoiler"));
			
			GameObject spoiler_msc = (GameObject) Instantiate(spoiler_obj[spoiler - 1]);
			spoiler_msc.transform.position = transform.position;
			spoiler_msc.transform.rotation = transform.rotation;
			spoiler_msc.transform.parent = transform;
			spoiler_msc.transform.name = "spoiler";
			
			
			PlayerPrefs.SetInt("spoiler",spoiler);
		}
		
		
		public virtual void Update () 
		{
			// Other code raises this static count; each frame uses one count to rebuild the
			// spoiler.
			if( spoiler_update > 0 ) { spoiler_update -= 1; SpoilerUpdate(); }
			
			
			
			
			
			// SIZE UPADING
			
			var scale_x = transform.localScale;

			scale_x.x = spoiler_size;

			transform.localScale = scale_x;
			
			// SIZE UPADING
			
			var scale_y = transform.localScale;

			scale_y.y = spoiler_size;

			transform.localScale = scale_y;
			
			// SIZE UPADING
			
			var scale_z = transform.localScale;

			scale_z.z = spoiler_size;

			transform.localScale = scale_z;

		}
		
		
		
		

}
