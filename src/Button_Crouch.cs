/*
 * Draws a crouch button scaled to the current screen and also watches the S key. Both paths start
 * the Button coroutine. That coroutine sends a Crouch message to the object found by the name
 * Player, then blocks further crouches for 0.2 seconds through canAct.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Button_Crouch : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1 ;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;

	public GameObject player;

	public bool canAct = true;

	public virtual void Start ()
	{
		player = GameObject.Find ("Player");
	}

	public virtual void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		// Rects are set in native_width by native_height units and then scaled per axis. For
		// example, on a 960x540 screen both scales are 0.5, so a rect at x 400 draws at x 200.
		float screen_width = Screen.width/native_width;
		float screen_height = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(screen_width , screen_height , 1));
		// A screen width of exactly 800 also selects the landscape rect, whatever the orientation.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			// RepeatButton returns true on every GUI event while it is held, so many coroutines
			// start. Only the one that finds canAct true sends Crouch.
			if (GUI.RepeatButton(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
				StartCoroutine(Button ());
		}
		else
		{
			if (GUI.RepeatButton(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
				StartCoroutine(Button ());
		}
	}
	
	public virtual IEnumerator Button ()
	{

		// Controller.canPlay must also be true, or the press is ignored without any cooldown.
		if (Controller.canPlay == true && canAct == true)
		{
			canAct = false;
			player.SendMessage("Crouch", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(0.2f);
			canAct = true;
		}
	}

	public virtual void Update ()
	{
		if (Input.GetKeyDown (KeyCode.S))
			StartCoroutine(Button ());
	}
}
