// Stand-in for the ad networks (Chartboost, Unity Ads, an interstitial network) behind the game's
// ad handler: a plain singleton, as GameManager is, that fetches and shows no ad and prints which
// one would be shown.
using UnityEngine;

public class AdsHandler
{
    private static AdsHandler instance;

    public static AdsHandler Instance => instance ?? (instance = new AdsHandler());

    public void ShowChartbost()
    {
        Player.Out.WriteLine("Ad shown: Chartboost");
    }

    public void ShowUnityAd()
    {
        Player.Out.WriteLine("Ad shown: Unity");
    }

    public void ShowIntestitial()
    {
        Player.Out.WriteLine("Ad shown: interstitial");
    }
}
