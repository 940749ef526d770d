/*
 * Each "Button" message spawns another copy of the share prefab.
 */
using UnityEngine;

[System.Serializable]
public class Question_Share_Button_Share : MonoBehaviour {

public GameObject share;

 void Button () {
 Instantiate(share);
 }
}
