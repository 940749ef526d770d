/*
 * Moves this object along world Z each frame while play is allowed. With the player's turbo on it
 * goes back 0.4 units per second until local Z reaches -0.2; otherwise it goes forward until local
 * Z reaches 0.1.
 */
using UnityEngine;

public class Camera_Point : MonoBehaviour {
	public float run;

	void Update () {
		if (Controller.canPlay == true) {

			//WAYPOINT DO TURBO
			
			if(Player_Handle.turbo == true)
	       		if (transform.localPosition.z > -0.2f){
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.4f * Time.deltaTime);
				}
	        
			//WAYPOINT PADRÃO
			
			if(Player_Handle.turbo != true)
	      	 	if (transform.localPosition.z < 0.1f){
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 0.4f * Time.deltaTime);
				}
		}
		
		//WAYPOINT SE POLICIAL BATE
		
		if(Player_Handle.crashed == true)
			if (run<20){
				// A crash is handled even when play is not allowed; run grows 10 per second, so
				// the 8-per-second move stops at 20, after about two seconds.
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 8 * Time.deltaTime);
				run += 10 * Time.deltaTime;
			}
	}
}
