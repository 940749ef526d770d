/*
 * Drives a held fire button. While the on-screen button is held, OnGUI sets the shared
 * Weapon.shoot flag and starts the fire sound, provided Controller.canPlay and
 * Bullets_Controller.have_bullets are both true. When play is on but ammo is out, it plays
 * audio_nobullets instead. Update clears the flag and stops the sound whenever the left mouse
 * button is up, play stops, or the bullet count is zero or less.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Shoot : MonoBehaviour
{
    public float native_width = 1920f;
    public float native_height = 1080f;
    public float xPositionPortrait = 1f;
    public float yPositionPortrait = 1f;
    public float xSizePortrait = 1f;
    public float ySizePortrait = 1f;
    public float xPositionLandScape = 1f;
    public float yPositionLandScape = 1f;
    public float xSizeLandScape = 1f;
    public float ySizeLandScape = 1f;
    public GUISkin guiSkin;
    public GUIStyle style_1;
    public int depth = 1;
    public bool button = true;
    public AudioClip audio_nobullets;

    public virtual void OnGUI()
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;
        // Scales a 1920x1080 design layout to the real screen. On 1280x720 both factors are 0.667,
        // so a 300-unit button is drawn 200 pixels wide.
        float x = Screen.width / native_width;
        float y = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(x, y, 1f));
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
        {
            // RepeatButton returns true on every GUI pass while pressed, not just once, which
            // keeps the flag raised for continuous fire.
            if (GUI.RepeatButton(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
            {
                if (Controller.canPlay && Bullets_Controller.have_bullets)
                {
                    // The isPlaying check keeps the fire sound from restarting on each GUI pass.
                    if (!audio.isPlaying)
                    {
                        audio.Play();
                    }
                    Weapon.shoot = true;
                }
                else if (Controller.canPlay && !audio.isPlaying)
                {
                    audio.PlayOneShot(audio_nobullets);
                }
            }
        }
        else if (GUI.RepeatButton(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
        {
            if (Controller.canPlay && Bullets_Controller.have_bullets)
            {
                if (!audio.isPlaying)
                {
                    audio.Play();
                }
                Weapon.shoot = true;
            }
            else if (Controller.canPlay && !audio.isPlaying)
            {
                audio.PlayOneShot(audio_nobullets);
            }
        }
    }

    public virtual void Update()
    {
        if (!Input.GetMouseButton(0))
        {
            audio.Stop();
            Weapon.shoot = false;
        }
        if (!Controller.canPlay || !Bullets_Controller.have_bullets || Bullets_Controller.bullets <= 0)
        {
            audio.Stop();
            Weapon.shoot = false;
        }
    }
}
