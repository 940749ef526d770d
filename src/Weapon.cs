/*
 * Fires bullet copies from its own position and rotation every time seconds (0.1 by default) while
 * the static shoot flag is set. Start clears the flag and begins the loop.
 */
using UnityEngine;
using System.Collections;

	public class Weapon : MonoBehaviour {
	
	public GameObject bullet;
	public static bool shoot = false;
	public float time = 0.1f;
	
	// Use this for initialization
	void Start () {
		shoot = false;
		StartCoroutine(Shoot());
	}
	
	IEnumerator Shoot () {
		
		while (true){
			
			if(shoot == true){
				

				GameObject bulletObj = (GameObject)Instantiate(bullet);
				bulletObj.transform.position = transform.position;
				bulletObj.transform.rotation = transform.rotation;	

				
			}
			
			yield return new WaitForSeconds(time);
		
		}
	
	}
}
