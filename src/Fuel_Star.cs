/*
 * Destroys its own object 0.1 seconds after it is created.
 */
using UnityEngine;
using System.Collections;

public class Fuel_Star : MonoBehaviour {
	
	// Use this for initialization
	IEnumerator Start () {
		
		yield return new WaitForSeconds (0.1f);
    	Destroy (gameObject);
		
	}
	
}
