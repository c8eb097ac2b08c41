using UnityEngine;

/// <summary>
/// Shared settings for ads, in-app packages, store links and analytics. Everything here is a
/// compile-time constant or a static field, so values are fixed per build unless a static field is
/// reassigned at run time.
/// </summary>
public class MetaData : SingeltonBase<MetaData>
{
    /// <summary>
    /// Five entries, in step with inappPackagesPrices, PACKAGE_KEYS and TOTALPACKAGES; keep all
    /// four the same length.
    /// </summary>
    public int[] inappPackegesAmount = { 200, 500, 800, 1000, 2000 };

    /*
     * Please always change game play video 
     * with new after every release of game
     */
    public const string GAME_NAME = "City Ambulance Service 3D";

	/*Dont forget to change complete PACKAGE for identification*/
    public const string PACKAGE = "com.mimeza.cityambulanceservice";
	/// <summary>
	/// These are static fields rather than constants, so they can be reassigned at run time.
	/// AdsManager.SetAdsReady reads them once, two seconds after start.
	/// </summary>
	public static string BANNERS_AD_UNIT_ID = "YOUR_BANNER_AD_UNIT_ID";
	public static string INTERSTISIALS_AD_UNIT_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	public static string UNITY_VIDEO_AD_ID = "YOUR_UNITY_ADS_GAME_ID";
    /// <summary>
    /// The same zone string is used for both the readiness check and the show call in
    /// AdsManager.ShowFullScreenAd.
    /// </summary>
    public static string UNITY_VIDEO_AD_ZONE = "defaultZone";
    public static string TRACKING_ID = "YOUR_ANALYTICS_TRACKING_ID";

	/*Iap Changes*/
    public const int TOTALPACKAGES = 5;
    public const string REMOVE_AD_KEY = "com.jallefen.climbup.pkg0";
    public const float REMOVE_AD_PRICE = 0.99f;
	
    public static string CURRENCY_TYPE = "$";


    /// <summary>
    /// Display strings in the same order as PACKAGE_KEYS: index 0 is "0.99" for the first key.
    /// </summary>
    public static string[] inappPackagesPrices = { "0.99", "1.49", "1.99", "2.49", "2.99" };

    public static string[] PACKAGE_KEYS = { "com.jallefen.climbup.pkg1",
                                            "com.jallefen.climbup.pkg2",
                                            "com.jallefen.climbup.pkg3",
                                            "com.jallefen.climbup.pkg4",
                                            "com.jallefen.climbup.pkg5"
                                            };

    /*End of Iap Changes*/

    /*Start of Play Services Changes*/
    public const string LEADERBOARD_NAME = "Couple Escape Free";
    public const string GIFT_ID = "";

    /*leaderboard_daily_records*/
    public const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
    /*Below mentioned achievements_update could be zero*/
    public const string INCREMENTAL_ACHIEVEMENT_ID = "";

    // Use your own Google project number
    public const string GOOGLE_PROJECT_NUMBER = "YOUR_GOOGLE_PROJECT_NUMBER";
    public const string ONE_SIGNAL_APP_ID = "YOUR_ONESIGNAL_APP_ID";
   // Tapdaq Settings
    public const string TAPDAQ_APP_ID = "YOUR_TAPDAQ_APP_ID";
    public const string TAPDAQ_CLIENT_KEY = "YOUR_TAPDAQ_CLIENT_KEY";

    /// <summary>
    /// Opened when the cross-promotion object is tapped.
    /// </summary>
    public const string SERVERLINK = "http://braberel.example/?pkg=com.mimeza.cityambulanceservice";
    public const string CROSS_PERMOTE_IMAGE_LINK = "http://braberel.example/?pkg=com.mimeza.cityambulanceservice&img=YES";
    public const string ANDROID_RATEUS_LINK = "market://details?id=com.mimeza.cityambulanceservice";
    public const string MORE_GAMES = "market://search?q=pub:Sample%20Games%20Studio";
    /*End Of Play Services Changes*/
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
