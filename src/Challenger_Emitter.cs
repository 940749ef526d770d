/*
 * Spawns rivals in a loop. The coroutine waits 10 to 13 seconds and instantiates a random prefab
 * from the first challengerQTY entries. It places the car at this emitter's X and 60 units ahead
 * of the player, waits 1 to 3 seconds, and calls Start to begin again.
 */
using UnityEngine;
using System.Collections;

public class Challenger_Emitter : MonoBehaviour {

	public GameObject[] challenger;
	public int challengerQTY = 1;
	
	float distance = 60;
	
	public static bool emitt;

	public GameObject player;
	
	public static bool canRun;
	
	public static float speed = 1;
	public static float speed_top = 1;
	
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		StartCoroutine("Emitt");
	}
	
	IEnumerator Emitt () {
		// The cap is refreshed each cycle; for example, a player top speed of 25 gives 30.
		speed_top = Player_Handle.speed_top * 1.2f;
	    
		yield return new WaitForSeconds(Random.Range(10, 14));
		
	    GameObject challengerObject = (GameObject) Instantiate(challenger[Random.Range(0, challengerQTY)]);
        challengerObject.transform.name = "Challenger";
	    

		float posx = transform.position.x; challengerObject.transform.position = new Vector3(posx, challengerObject.transform.position.y, challengerObject.transform.position.z);
		float posz = player.transform.position.z + distance; challengerObject.transform.position = new Vector3(challengerObject.transform.position.x, challengerObject.transform.position.y, posz);
	    
	    yield return new WaitForSeconds(Random.Range(1, 4));
		Start();
	}
}
