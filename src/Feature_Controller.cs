/*
 * Runs a ten-second magnet countdown. Start sets Controller.magnet, waits one second, and then
 * TimeController decrements time and restarts Start. At zero, Update clears magnet and destroys
 * the parent.
 */
using UnityEngine;
using System.Collections;

public class Feature_Controller : MonoBehaviour {
	
	private int time = 10;
	
	// Use this for initialization
	IEnumerator Start () {
		
		Controller.magnet = true;
		yield return new WaitForSeconds (1);
		TimeController();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		guiText.text = time.ToString();
		
		if(time <= 0){
			
			Controller.magnet = false;
			Destroy(transform.parent.gameObject);
			
		}
		
		
	}
	
	void TimeController (){
		
		time --;
		StartCoroutine(Start());
		
	}
}
