/*
 * Keeps one child weapon named Weapon. Start places weapon_Object[0] and sets the static level to
 * 0. Weapon_Update raises the level by one up to 11, waits 0.1 seconds, then swaps the named
 * object for the prefab at that level.
 */
using UnityEngine;
using System.Collections;


public class Weapon_Emitter : MonoBehaviour {
	
	public GameObject[] weapon_Object;
	public int weaponQTY = 1;
	
	public static int weapon = 1;
	
	
	// Use this for initialization
	void Start () {
		
		GameObject weapon_obj = (GameObject)Instantiate(weapon_Object[0]);
		
	    weapon_obj.transform.position = transform.position;
		weapon_obj.transform.rotation = transform.rotation;
		weapon_obj.transform.parent = transform;
		weapon_obj.transform.name = "Weapon";
		
		weapon = 0;
		
	}
	    IEnumerator Weapon_Update () {
		
				if(weapon < 11)
				weapon ++;
				
			yield return new WaitForSeconds(0.1f);
	    	
			//Remove Weapon
			Destroy(GameObject.Find("Weapon").gameObject);
			
			// The array needs an entry for every level reached, up to index 11, which is twelve
			// entries in all.
			GameObject weapon_obj = (GameObject)Instantiate(weapon_Object[weapon]);
		
	     	weapon_obj.transform.position = transform.position;
			weapon_obj.transform.rotation = transform.rotation;
			weapon_obj.transform.parent = transform;
			weapon_obj.transform.name = "Weapon";
	    
		}
	
}
