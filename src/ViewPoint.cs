/*
 * After a crash, moves this object forward along world z at 8 units per second until its local z
 * reaches 10.
 */
using UnityEngine;

[System.Serializable]
public class ViewPoint : MonoBehaviour 
{

		
		public virtual void Update () 
		{
			if ( Player_Handle.crashed == true) 
			{
				
					if( transform.localPosition.z < 10 ) 
					{
						var position = transform.position;

						position.z += 8 * Time.deltaTime;
						
						
						
						transform.position = position;
						
					}
			}
		}

}
