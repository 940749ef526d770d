/*
 * On start, spawns one random prefab from the first vehiclesQTY entries, at this emitter's x and z
 * with the prefab's own y.
 */
using UnityEngine;

public class Vehicles_Emitter : MonoBehaviour {

	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	
	public void Start () {
		
		GameObject vehicle;
		// The integer Range excludes vehiclesQTY, so indices run 0 to vehiclesQTY - 1.
		vehicle = Instantiate(vehicles[Random.Range(0, vehiclesQTY)]) as GameObject;
		vehicle.transform.position = new Vector3(transform.position.x, vehicle.transform.position.y, vehicle.transform.position.z);
		vehicle.transform.position = new Vector3(vehicle.transform.position.x, vehicle.transform.position.y, transform.position.z);
		
	}
	
}
