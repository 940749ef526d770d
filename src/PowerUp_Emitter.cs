/*
 * On start, picks one of five prefab slots at random and, with a 9 in 19 chance, spawns it here as
 * a child of this emitter.
 */
using UnityEngine;

public class PowerUp_Emitter : MonoBehaviour {

	public GameObject[] @object;
	public int objectQTY = 1;
	public int object_number = 1;
	public int object_random = 1;
	
	public void Start () {
		
		// Integer Range excludes the top value, giving 1 to 9. Slots 0 to 3 each get two values
		// (2/9), and slot 4 gets one (1/9), so @object needs at least five entries.
		object_random = Random.Range(1, 10);
		
		if (object_random == 1) object_number = 0;
		if (object_random == 2) object_number = 0;
		if (object_random == 3) object_number = 1;
		if (object_random == 4) object_number = 1;
		if (object_random == 5) object_number = 2;
		if (object_random == 6) object_number = 2;
		if (object_random == 7) object_number = 3;
		if (object_random == 8) object_number = 3;
		if (object_random == 9) object_number = 4;
		
		if (Random.Range(1, 20) < 10) {
			
			GameObject powerUp;
			powerUp = Instantiate(@object[object_number]) as GameObject;
			powerUp.transform.position = transform.position;
			powerUp.transform.parent = transform;
		
		}
		
	}

}
