/*
 * Starts the ChartBoostAndroid plugin with the ID and signature set in the constructor and writes
 * 0 to the "ad" preference. One second later it caches an interstitial, and AdTimer shows one
 * after its own one-second wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cbai_B : MonoBehaviour
{
    private string chartboostAppID;
    private string chartboostAppSignature;
    public  int AdCount;
    // Use this for initialization
    public cbai_B ()
    {
        chartboostAppID = "YOUR_CHARTBOOST_APP_ID";
        chartboostAppSignature = "YOUR_CHARTBOOST_APP_SIGNATURE";
    }

    public virtual void  Start ()
    {
        ChartBoostAndroid.init (chartboostAppID, chartboostAppSignature, true);
        ChartBoostAndroid.onStart ();
        PlayerPrefs.SetInt("ad",0);
        StartCoroutine ("CacheAd");
        // AdCount is only read here and never changed, so this branch depends on the value set in
        // the inspector; scene 1 needs it above 2.
        if (Application.loadedLevel == 1 && AdCount > 2)
        {
            StartCoroutine ("AdTimer");
            Debug.Log ("((((((((((((((((((((((((((((((shows up");
        }
    }
    public virtual void  OnLevelWasLoaded (int level)
    {
        // Scenes 0 and 1 never start the timer from here.
        if (level > 1)
            StartCoroutine ("AdTimer");
    }

    public virtual void  ShowChartboostAd ()
    {
        ChartBoostAndroid.showInterstitial (null);
    }

    public virtual IEnumerator  CacheAd ()
    {
        yield return new WaitForSeconds (1);
        ChartBoostAndroid.cacheInterstitial (null);
    }

    public virtual IEnumerator  AdTimer ()
    {
        yield return new WaitForSeconds (1);
        ShowChartboostAd ();
    }
}
