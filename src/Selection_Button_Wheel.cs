using UnityEngine;
using System.Collections;

/// <summary>
/// The selection screen's wheel button: the GUI button beside it sends Button, which moves to the
/// next wheel model and has every wheel mount rebuild with it.
/// </summary>
public class Selection_Button_Wheel : MonoBehaviour {
	
	public static bool destroy_wheels;
	public int wheelQTY = 1;
	
	void Button () {
		
		Player_Wheel.wheel ++;
		if (Player_Wheel.wheel > wheelQTY)
			Player_Wheel.wheel = 1;
		
		StartCoroutine(DestroyWheels());
		
	}
	
	/// <summary>
	/// The wheel models on show see destroy_wheels for one frame and remove themselves; then each
	/// mount spawns and saves the chosen model, one wheel_update apiece.
	/// </summary>
	IEnumerator DestroyWheels () {
		
		destroy_wheels = true;
		yield return null;
		destroy_wheels = false;
		Player_Wheel.wheel_update = FindObjectsOfType(typeof(Player_Wheel)).Length;
		
	}
}
