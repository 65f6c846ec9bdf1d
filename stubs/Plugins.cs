// Plain stand-ins for the game's plug-ins. The ad SDK records and logs what it is asked and shows
// nothing; the offer-wall and app-controller linkers are the components that restart_button and
// trophy_show add by name and do nothing; the leaderboard receiver on music_player records and
// logs the rank it is given and sends it nowhere.
using System.Collections.Generic;
using UnityEngine;

public static class ChartBoostAndroid
{
    public static readonly List<string> calls = new List<string>();

    static void Record(string call)
    {
        calls.Add(call);
        Debug.Log("ChartBoostAndroid." + call);
    }
    public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession) { Record("init"); }
    public static void onStart() { Record("onStart"); }
    public static void cacheInterstitial(string location) { Record("cacheInterstitial"); }
    public static void showInterstitial(string location) { Record("showInterstitial"); }
}

public class TapJoyLinker : MonoBehaviour { }

public class AppControllerLinker : MonoBehaviour { }

public class LeaderboardReceiver : MonoBehaviour
{
    public readonly List<int> ranks = new List<int>();

    public void ReportLocalUserRank(int rank)
    {
        ranks.Add(rank);
        Debug.Log("leaderboard: rank " + rank);
    }
}
