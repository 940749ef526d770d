/*
 * Declares an empty component class with no fields or methods.
 */
using UnityEngine;

public class Challenger_Collision_Detector : MonoBehaviour {
}
