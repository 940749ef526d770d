/*
 * Handles enemy bullets hitting the player: each bullet is destroyed and a hit effect is attached
 * to the player.
 */
using UnityEngine;

[System.Serializable]
public class Player_Trigger : MonoBehaviour 
{

	public GameObject shoot_effect;
		
		public virtual void Start () 
		{
			
		}
		
		public virtual void OnTriggerEnter (Collider other) 
		{
			if ( other.tag == "Challenger_Bullet" ) 
			{
				Destroy(other.gameObject);
				GameObject shooteffect = (GameObject) Instantiate(shoot_effect);
				shooteffect.transform.position = transform.position;
				shooteffect.transform.parent = transform;
				
				// Health drops by one only while it is above zero, no shield is active and play is
				// running.
				if ( Player_Handle.health > 0 && PowerUp_Shield.shield == false && Controller.canPlay == true ) Player_Handle.health -= 1;
			}
			
			
		}

}
