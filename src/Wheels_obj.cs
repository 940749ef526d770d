/*
 * Destroys itself once Selection_Button_Wheel.destroy_wheels is set. Otherwise it copies its
 * parent's scale every frame, negated on x and divided by 1.6 on y and z.
 */
using UnityEngine;

[System.Serializable]
public class Wheels_obj : MonoBehaviour 
{
	

		
		
	
		
		public float rotation = 4;

		public int destroy;
		public virtual void Update () 
		{
			if ( Selection_Button_Wheel.destroy_wheels == true ) Destroy(gameObject);
			var scale_x = transform.localScale;

			scale_x.x = -transform.parent.localScale.x;

			transform.localScale = scale_x;
			
			// SIZE UPADING
			
			var scale_y = transform.localScale;

			// A parent scale of (0.9, 1.2, 1.2) gives (-0.9, 0.75, 0.75).
			scale_y.y = transform.parent.localScale.y/1.6f;

			transform.localScale = scale_y;
			
			// SIZE UPADING
			
			var scale_z = transform.localScale;

			scale_z.z = transform.parent.localScale.z/1.6f;

			transform.localScale = scale_z;
			
			
			
			
			
		}

}
