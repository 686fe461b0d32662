// Stand-in for the ConsoliAds SDK: shows no ad, it only prints which interstitial the game asked for.
using UnityEngine;

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();

    public void ShowInterstitial(int sceneIndex)
    {
        Debug.Log("ConsoliAds: interstitial " + sceneIndex + " asked for, none shown");
    }
}
