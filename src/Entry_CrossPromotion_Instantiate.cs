/*
 * Waits one second after Start, then spawns one copy of the assigned entry_CrossPromotion_01
 * prefab.
 */
using UnityEngine;
using System.Collections;
	
[System.Serializable]
public class Entry_CrossPromotion_Instantiate : MonoBehaviour
{
	public GameObject entry_CrossPromotion_01;

	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(1);
		Instantiate (entry_CrossPromotion_01);
		
	}
}
