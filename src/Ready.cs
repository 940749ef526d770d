/*
 * Only holds a GameObject reference; its Start and Update do nothing.
 */
using UnityEngine;
 
[System.Serializable]
public class Ready : MonoBehaviour {
  public GameObject go;

void Start () {
}

void Update () {

}
}
