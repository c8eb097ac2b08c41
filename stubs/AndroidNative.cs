// Stand-in for the Android plug-in's AdMob, analytics and pop-ups. No ad network or device is
// reached: each call prints a line, interstitials load at once and nothing is ever paid for.
using System;
using UnityEngine;

public class SA_Singleton<T> where T : new()
{
    public static readonly T instance = new T();
}

public enum GoogleGender { Male }
public enum AndroidMonth { MARCH }
public enum GADBannerSize { BANNER }
public enum GADInAppResolution { RESOLUTION_SUCCESS }

public class AndroidAdMobController
{
    // Public delegates, so that the ad's side can raise them.
    public Action OnInterstitialLoaded;
    public Action OnInterstitialOpened;
    public Action<string> OnAdInAppRequest;

    static void Log(string message) { Debug.Log("AdMob: " + message); }

    public void Init(string bannersUnitId) { Log("Init " + bannersUnitId); }
    public void SetInterstisialsUnitID(string unitId) { Log("SetInterstisialsUnitID " + unitId); }
    public void SetGender(GoogleGender gender) { Log("SetGender " + gender); }
    public void AddKeyword(string keyword) { Log("AddKeyword " + keyword); }
    public void SetBirthday(int year, AndroidMonth month, int day) { Log("SetBirthday " + year + " " + month + " " + day); }
    public void TagForChildDirectedTreatment(bool tag) { Log("TagForChildDirectedTreatment " + tag); }

    public void StartInterstitialAd() { Log("StartInterstitialAd"); OnInterstitialLoaded?.Invoke(); }
    public void LoadInterstitialAd() { Log("LoadInterstitialAd"); OnInterstitialLoaded?.Invoke(); }
    public void ShowInterstitialAd() { Log("shows the interstitial"); OnInterstitialOpened?.Invoke(); }

    public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        Log("CreateAdBanner " + anchor + " " + size);
        return new GoogleMobileAdBanner();
    }

    public void RecordInAppResolution(GADInAppResolution resolution) { Log("RecordInAppResolution " + resolution); }
}

public class GoogleMobileAdBanner
{
    /// <summary>
    /// Fixed at true here, so a banner counts as loaded as soon as it is created; in the plug-in it
    /// stays false until the ad network delivers the banner.
    /// </summary>
    public bool IsLoaded { get { return true; } }
    public void Show() { Debug.Log("AdMob: shows the banner"); }
    public void Hide() { Debug.Log("AdMob: hides the banner"); }
}

public class AndroidGoogleAnalytics
{
    public void SendEvent(string category, string action, string label)
    {
        Debug.Log("Analytics: " + category + " " + action + " " + label);
    }
}

public static class AN_PoupsProxy
{
    public static void showMessage(string title, string message) { Debug.Log("Pop-up: " + title + ": " + message); }
}
