/*
 * Tilts this object to match the ground below it by casting a downward ray of up to 1000 units
 * against someCollider alone.
 */
using UnityEngine;

[System.Serializable]
public class SlopeDetection : MonoBehaviour 
{
	public Collider someCollider;
		
		public virtual void Start () 
		{
			
		}
		
		
		public virtual void Update () 
		{
			RaycastHit hit;
    
			var ray = new Ray(transform.position, Vector3.down);
			
			if (someCollider.Raycast(ray, out hit, 1000)) 
			{
        		// The shortest turn from the current up to the hit normal is applied on top of the
        		// existing rotation, so the heading is kept.
        		transform.rotation = Quaternion.FromToRotation(transform.up, hit.normal) * transform.rotation;
        	}
			
		}

}
