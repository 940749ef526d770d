/*
 * When SkidMark runs, it spawns a skid mark here and parents it to this object.
 */
using UnityEngine;

public class SkidEmitter : MonoBehaviour {
	public GameObject skidMark;

	void SkidMark () {
		GameObject skidMark1 = (GameObject) Instantiate(skidMark);
		skidMark1.transform.position = transform.position;
		skidMark1.transform.parent = transform;
	}
}
