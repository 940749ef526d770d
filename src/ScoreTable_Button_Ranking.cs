/*
 * Submits Controller.total, cast to long, to a leaderboard, then opens that leaderboard.
 */
using UnityEngine;
 
[System.Serializable]
public class ScoreTable_Button_Ranking : MonoBehaviour {

 void Button () {
 GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID", (long)Controller.total);
 GoogleGPGS.Instance().ShowLeaderboard("LEADERBOARD_ID");
 }
}
