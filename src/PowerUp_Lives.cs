/*
 * When something sets the static canShield flag, Update clears it and starts a 12-second
 * coroutine. The renderer stays visible while shield is true.
 */
using UnityEngine;
using System.Collections;

public class PowerUp_Lives : MonoBehaviour {

	public static bool shield;
	public static bool canShield;
		
	
	void Start() {
		
		shield = false;
		canShield = false;
	
	}
	
	void Update() {
		
		if (canShield == true) {
		canShield = false;
		StartCoroutine(Shield());
		}
		
		if (shield == true) renderer.enabled = true;
		else renderer.enabled = false;
		
	}
	
	IEnumerator Shield() {
		
		shield = true;
		yield return new WaitForSeconds(12);
		shield = false;
		
	}
	
}
