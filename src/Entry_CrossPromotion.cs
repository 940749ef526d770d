/*
 * Keeps its object across scene loads. The static canShow flag is false for eight seconds after
 * Start, then true.
 */
using UnityEngine;
using System.Collections;
	
[System.Serializable]
public class Entry_CrossPromotion : MonoBehaviour
{
	[System.NonSerialized]
	public static bool canShow;
	
	public virtual IEnumerator Start ()
    {
		DontDestroyOnLoad(transform.gameObject);
		canShow = false;
		yield return new WaitForSeconds(8);
		canShow = true;
	}
	
	public virtual void Update ()
    {
	}
}
