/*
 * Plays this GameObject's AudioSource when a "Button" message arrives.
 */
using System;
using UnityEngine;

[Serializable]
public class Location_Button_CrossPromotion : MonoBehaviour
{
	public virtual void Button()
	{
		audio.Play();
	}

}
