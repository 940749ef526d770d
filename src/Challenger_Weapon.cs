/*
 * Fires bullets forever, from this object's position and rotation, at an interval chosen once: 4,
 * 2 or 1 seconds for levels 1 to 3, and 0.6 from level 4.
 */
using UnityEngine;
using System.Collections;

public class Challenger_Weapon : MonoBehaviour {
	public GameObject bullet;

	public float time = 1;

	// Use this for initialization
	void Start () {
		StartCoroutine("Shoot");
	}
	
	IEnumerator Shoot () {
		if(Controller.level == 1)
			time = 4;
		if(Controller.level == 2)
			time = 2;
		if(Controller.level == 3)
			time = 1;
		if(Controller.level >=4)
			time = 0.6f;
		while(true){
			yield return new WaitForSeconds (time);
			GameObject bulletObj = (GameObject) Instantiate(bullet);
			bulletObj.transform.position = transform.position;
			bulletObj.transform.rotation = transform.rotation;
		}
	}
}
