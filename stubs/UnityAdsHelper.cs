// Stand-in for the Unity Ads video plug-in: no ad network is reached; a video is ready once
// initialized, and showing it prints its zone.
using UnityEngine;

public static class UnityAdsHelper
{
    public static bool initialized;

    public static void Initialize() { initialized = true; Debug.Log("UnityAds: Initialize"); }
    public static bool IsReady(string zone) { return initialized; }
    public static void ShowAd(string zone) { Debug.Log("UnityAds: shows the video in " + zone); }
}
