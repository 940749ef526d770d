/*
 * Spawns a smoke puff, picked at random from the first objectQTY prefabs, as a child one unit
 * behind on z. The timer gains 260 per second and fires above 10, about 26 times a second.
 */
using UnityEngine;

public class Smoke_Emitter : MonoBehaviour {
	
	public GameObject[] smoke;
	public int objectQTY = 1;
	public float time = 0;
	
	// Use this for initialization
	void  Start (){
	
	}
	
	// Update is called once per frame
	void  Update (){
		
		time += 260 * Time.deltaTime;
		
		if(time > 10){
			
			GameObject tmpObject = (GameObject)Instantiate(smoke[Random.Range(0, objectQTY)]);
			
			var pos = tmpObject.transform.position;
			pos.x = transform.position.x;
			
			pos.y = transform.position.y;
			
			pos.z = transform.position.z - 1;
			tmpObject.transform.position = pos;
			tmpObject.transform.parent = transform;
			
			time = 0;
			
		}
	
	}
}
