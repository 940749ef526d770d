// Stand-in for the Google Play Games Services plug-in (leaderboards, sign-in): no service is
// reached; it keeps the scores submitted to each board and the board last shown.
using System.Collections.Generic;

public class GoogleGPGS
{
    static readonly GoogleGPGS instance = new GoogleGPGS();

    public readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();
    public string shownLeaderboard;

    public static GoogleGPGS Instance() { return instance; }

    public void SubmitScore(string leaderboardId, long score)
    {
        if (!scores.ContainsKey(leaderboardId)) scores[leaderboardId] = new List<long>();
        scores[leaderboardId].Add(score);
    }

    public void ShowLeaderboard(string leaderboardId) { shownLeaderboard = leaderboardId; }
}
