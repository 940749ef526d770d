/*
 * Draws a scaled button that, on click, sets the static Controller.giro flag, plays this object's
 * audio source and clears the flag 0.6 seconds later. Clicks made while the flag is set do
 * nothing.
 */
using UnityEngine;
using System.Collections;
	
[System.Serializable]
public class Button_Giro : MonoBehaviour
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
	public AudioClip superMoto;
	
	public virtual void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		float screen_width = Screen.width/native_width;
		float screen_height = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(screen_width , screen_height , 1));
		// As in the other buttons, a width of exactly 800 or any landscape orientation chooses the
		// landscape rect.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			// GUI.Button reports a click once per release, so each click starts at most one
			// coroutine.
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
				StartCoroutine(Button ());
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
				StartCoroutine(Button ());
		}
	}

	public virtual IEnumerator Button ()
	{
		// Controller.giro is static, so setting it anywhere else also blocks this button until it
		// is cleared.
		if (Controller.giro == false)
		{
			Controller.giro = true;
			audio.Play();
			yield return new WaitForSeconds(0.6f);
			Controller.giro = false;
		}
	}
}
