using UnityEngine;

public class Shadow : MonoBehaviour {
	
	// Use this for initialization
	void  Start (){}
	
	// Update is called once per frame
	void  Update (){
		
		// Only pitch and roll are zeroed, so the shadow keeps its yaw and stays flat on the ground
		// while the parent tilts.
		var rot = this.transform.eulerAngles;
		rot.x = 0;
		this.transform.eulerAngles = rot;
		
		// Euler angles are read again after the write, because Unity may normalise them when they
		// are set.
		rot = this.transform.eulerAngles;
		rot.z = 0;
		this.transform.eulerAngles = rot;
	
	}
}
