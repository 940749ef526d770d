using UnityEngine;

/// <summary>
/// Mirrors the parent's scale onto a spawned wheel model and removes it when wheels are cleared.
/// </summary>
[System.Serializable]
public class Wheels_obj : MonoBehaviour 
{
	

		
		
	
		
		public float rotation = 4;

		public int destroy;
		public virtual void Update () 
		{
			// Destroy takes effect at end of frame, so the scaling below still runs this frame.
			if ( Selection_Button_Wheel.destroy_wheels == true ) Destroy(gameObject);
			// Negated x mirrors the wheel model; y and z are the parent's divided by 1.6, so 1.6
			// becomes 1.
			var f3 = -transform.parent.localScale.x / 1;
			
			var theVectorInstance5 = transform.localScale;

			theVectorInstance5.x = f3;

			transform.localScale = theVectorInstance5;
			
			// SIZE UPADING
			
			var f = transform.parent.localScale.y/1.6f;
			
			var theVectorInstance3 = transform.localScale;

			theVectorInstance3.y = f;

			transform.localScale = theVectorInstance3;
			
			// SIZE UPADING
			
			var fz = transform.parent.localScale.z/1.6f;
			
			var theVectorInstance4 = transform.localScale;

			theVectorInstance4.z = fz;

			transform.localScale = theVectorInstance4;
			
			
			
			
			
		}

}
