using UnityEngine;

public class Button_Accelerate : MonoBehaviour
{
}
