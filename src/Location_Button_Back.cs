/*
 * Loads the "Selection" scene when a "Button" message arrives or when Escape is released; Escape
 * is the Android back key.
 */
using System;
using UnityEngine;

[Serializable]
public class Location_Button_Back : MonoBehaviour
{
	public virtual void Button()
	{
		Application.LoadLevel("Selection");
	}

	public virtual void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("Selection");
		}
	}

}
