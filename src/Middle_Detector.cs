/*
 * Each frame a "Vehicle"-tagged collider stays in this trigger, it is pushed along x away from the
 * parent's x at one unit per second.
 */
using UnityEngine;

public class Middle_Detector : MonoBehaviour {

	public void OnTriggerStay(Collider other) {
		
		if (other.tag == "Vehicle") {
		
			// An exact tie on x falls to the else branch and pushes left.
			if (other.transform.position.x > transform.parent.transform.position.x) {
				
				other.transform.position = new Vector3(other.transform.position.x + 1 * Time.deltaTime, other.transform.position.y, other.transform.position.z);
				
			} else {
			
				other.transform.position = new Vector3(other.transform.position.x - 1 * Time.deltaTime, other.transform.position.y, other.transform.position.z);
				
			}
			
		}
		
	}
	
	
}
