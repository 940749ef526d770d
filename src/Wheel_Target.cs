/*
 * Declares an empty serializable component with no fields or methods of its own.
 */
using UnityEngine;

[System.Serializable]
public class Wheel_Target : MonoBehaviour 
{

	

}
