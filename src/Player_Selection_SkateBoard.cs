/*
 * Takes the name Player_SkateBoard after destroying the object that held it.
 */
using UnityEngine;

[System.Serializable]
public class Player_Selection_SkateBoard : MonoBehaviour 
{

		
		public virtual void Start () 
		{
			Destroy(GameObject.Find("Player_SkateBoard"));
			transform.name = "Player_SkateBoard";
		}
		
		

}
