/*
 * Plays a click, requests an interstitial ad, then reloads Level_01.
 */
using UnityEngine;
 
[System.Serializable]
public class ScoreTable_Button_Restart : MonoBehaviour {
 public GameObject loading;

 void Button () {
 audio.Play();
 AdmobAd.Instance().ShowInterstitialAd();
 Application.LoadLevel("Level_01");
 }
}
