/*
 * Shows its renderer for 12 seconds whenever the static canShield flag is raised. Update consumes
 * the flag once and clears it, and shield holds the visible state.
 */
using UnityEngine;
using System.Collections;

public class PowerUp_Health : MonoBehaviour {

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
