/*
 * Plays or stops this object's AudioSource when SirenStart or SirenStop is called.
 */
using UnityEngine;

public class Siren : MonoBehaviour {

	public void Start () {
		
	}
	
	public void SirenStart () {
		
		audio.Play();
		
	}
	
	public void SirenStop () {
		
		audio.Stop();
		
	}
	
}
