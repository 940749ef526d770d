/*
 * A MonoBehaviour with no members, so attaching it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class Time_Info : MonoBehaviour
{
}
