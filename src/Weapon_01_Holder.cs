/*
 * Each holder fires bullets from its barrel every 0.1 seconds while Weapon.shoot is on. The static
 * weapon level is shared by all holders, and a holder fires only when its thisweapon is from 1 to
 * 4 and not above that level. At level 3, holders 1, 2 and 3 fire and holder 4 does not. The Add
 * coroutines raise the level to 2, 3 or 4 for 4 seconds and then return it to 1.
 */
using UnityEngine;
using System.Collections;

	public class Weapon_01_Holder : MonoBehaviour {
	
	public GameObject bullet;
	public int thisweapon = 1;
	public static bool shoot = false;
	
	public static int weapon = 1;
	
	// Use this for initialization
	void Start () {
		// Because weapon is static, any holder that starts resets the level for every holder.
		weapon = 1;
		shoot = false;
		StartCoroutine(Shoot());
	}
	
	//Weapon_02_Add
	    IEnumerator Weapon_02_Add () {
		
		
		weapon = 2;
		
		// Each boost sets the level back to 1 after its own 4 seconds. An earlier boost that ends
		// during a later one cuts the later one short.
		yield return new WaitForSeconds (4);
		
		weapon = 1;
		
		}
	
	//Weapon_03_Add
	    IEnumerator Weapon_03_Add () {
		
		
		weapon = 3;
		
		yield return new WaitForSeconds (4);
		
		weapon = 1;
		
		}

	//Weapon_04_Add
	    IEnumerator Weapon_04_Add () {
		
		
		weapon = 4;
		
		yield return new WaitForSeconds (4);
		
		weapon = 1;
		
		}
		
	
	
	
	IEnumerator Shoot () {
		
		while (true){
			
			// The barrels follow the fire button, as Weapon does.
			shoot = Weapon.shoot;
			if(shoot == true){
				
			if(weapon == 1){
				
				if(thisweapon == 1){
					
					GameObject bulletObj = (GameObject)Instantiate(bullet);
					bulletObj.transform.position = transform.position;
					bulletObj.transform.rotation = transform.rotation;	
					
				}
			}
			
			if(weapon == 2){
				
				if(thisweapon == 1 || thisweapon == 2){
				
					GameObject bulletObj = (GameObject)Instantiate(bullet);
					bulletObj.transform.position = transform.position;
					bulletObj.transform.rotation = transform.rotation;
				
				}
				
			}
			
			if(weapon == 3){
				
				if(thisweapon == 1 || thisweapon == 2 || thisweapon == 3){
				
					GameObject bulletObj = (GameObject)Instantiate(bullet);
					bulletObj.transform.position = transform.position;
					bulletObj.transform.rotation = transform.rotation;
				
				}
				
			}
				
			if(weapon == 4){
				
				if(thisweapon == 1 || thisweapon == 2 || thisweapon == 3 || thisweapon == 4){
				
					GameObject bulletObj = (GameObject)Instantiate(bullet);
					bulletObj.transform.position = transform.position;
					bulletObj.transform.rotation = transform.rotation;
				
				}
				
			}
				
			}
			
			yield return new WaitForSeconds(0.1f);
		
		}
	
	}
}
