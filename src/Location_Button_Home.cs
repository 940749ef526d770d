/*
 * Plays this object's sound and loads "MainMenu" on either a mouse release over its GUITexture or
 * a press on its collider.
 */
using System;
using UnityEngine;

[Serializable]
public class Location_Button_Home : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
		{
			audio.Play();
			Application.LoadLevel("MainMenu");
		}
	}

	public virtual void OnMouseDown()
	{
		audio.Play();
		Application.LoadLevel("MainMenu");
	}
}
