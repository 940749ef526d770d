/*
 * Spawns the skate prefab at 1-based index Controller.Player as a child of this object.
 */
using UnityEngine;

[System.Serializable]
public class Skate_Instantiate : MonoBehaviour 
{
		 public GameObject[] skate;

		
		public virtual void Start () 
		{
			GameObject skate_msc = (GameObject) Instantiate(skate[Controller.Player - 1]);
			skate_msc.transform.parent = transform;
		}

}
