/*
 * Each physics step, acts as an anti-roll bar between two wheels, pushing the body down on the
 * more compressed side and up on the other.
 */
using UnityEngine;

public class Antiroll_Bar : MonoBehaviour {
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000;
	
	void Update () {
	}
	
	void FixedUpdate () {
		WheelHit hit  = new WheelHit();
		float travelL = 1.0f;
		float travelR = 1.0f;
		
		bool groundedL = WheelL.GetGroundHit(out hit);
		if (groundedL)
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		
		bool groundedR = WheelR.GetGroundHit(out hit);
		if (groundedR)
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
		
		// For example, travelL 0.3 and travelR 0.7 give -0.4 * 5000 = -2000.
		var antiRollForce = (travelL - travelR) * AntiRoll;
		
		if (groundedL)
			rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
		if (groundedR)
			rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
	}
}
