/*
 * On start, removes any object named "level" and takes that name itself.
 */
using UnityEngine;

[System.Serializable]
public class Location_Selection : MonoBehaviour {

 void Start () {
	Destroy(GameObject.Find("level")); 
	this.transform.name = "level";
 }
}
