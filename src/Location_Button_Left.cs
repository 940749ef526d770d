/*
 * A MonoBehaviour with no members, so attaching it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class Location_Button_Left : MonoBehaviour
{

}
