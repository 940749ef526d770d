/*
 * A "Button" message opens an app store page through Application.OpenURL.
 */
using UnityEngine;

[System.Serializable]
public class Question_Rate_Button_Yes : MonoBehaviour {

 void Button () {
 Application.OpenURL ("market://details?id=com.example.arcadegame");
 }
}
