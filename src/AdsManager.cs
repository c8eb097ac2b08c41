/*
 * Runs the game's ads. Unless UserData.isAdsRemoved is set, Start schedules SetAdsReady two
 * seconds later. SetAdsReady configures the AdMob controller, subscribes to its interstitial
 * events, creates a banner and initializes Unity Ads. IsInterstisialsAdReady is set by the loaded
 * event and cleared when an interstitial opens, so ShowFullScreenAd shows an interstitial only
 * after a load has been reported. Opening an interstitial also requests the next one. The banner
 * methods do nothing until CreateBanner has stored banner1.
 */
using UnityEngine;

public class AdsManager : SingeltonBase<AdsManager>
{
	private bool IsInterstisialsAdReady;
	[HideInInspector]
	public bool isAdsAvailable=false;
	GoogleMobileAdBanner banner1;
	/// <summary>
	/// Counts ShowFullScreenAd calls since the last video; it keeps rising while no video is ready.
	/// </summary>
	int counter = 0;
	
	// Use this for initialization
	void Start () {
		if(!UserData.isAdsRemoved){
			Invoke("SetAdsReady",2);
		}
	}

	void SetAdsReady()
	{
		SA_Singleton<AndroidAdMobController>.instance.Init (MetaData.BANNERS_AD_UNIT_ID);
		SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID (MetaData.INTERSTISIALS_AD_UNIT_ID);
		SA_Singleton<AndroidAdMobController>.instance.SetGender (GoogleGender.Male);
		SA_Singleton<AndroidAdMobController>.instance.AddKeyword ("game");
		SA_Singleton<AndroidAdMobController>.instance.SetBirthday (1989, AndroidMonth.MARCH, 18);
		SA_Singleton<AndroidAdMobController>.instance.TagForChildDirectedTreatment (false);
		
		
		// Subscribing before StartInterstitialAd lets the first request's loaded event reach
		// OnInterstisialsLoaded.
		SA_Singleton<AndroidAdMobController>.instance.OnInterstitialLoaded += OnInterstisialsLoaded;
		SA_Singleton<AndroidAdMobController>.instance.OnInterstitialOpened += OnInterstisialsOpen;
		SA_Singleton<AndroidAdMobController>.instance.OnAdInAppRequest += OnInAppRequest;
		SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd ();
		
		CreateBanner();
		
		UnityAdsHelper.Initialize();
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public void LoadFullScreenAd(){
		if(!UserData.isAdsRemoved){
			SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd ();
		}
	}
	
	
	public void ShowFullScreenAd(){
		if(!UserData.isAdsRemoved){
			
			// From the call where counter reaches VideoAdsFrequency, the first one with a video ready
			// shows the video instead of the interstitial, and counting restarts from 0.
			counter++;
			if(counter >= GameConstants.VideoAdsFrequency && UnityAdsHelper.IsReady(MetaData.UNITY_VIDEO_AD_ZONE))
			{
				counter=0;
				UnityAdsHelper.ShowAd(MetaData.UNITY_VIDEO_AD_ZONE);
			}
			else if(IsInterstisialsAdReady)
			{
				SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd ();
			}
		}
	}
	
	public void CreateBanner(){
		if(!UserData.isAdsRemoved){
			banner1 =  SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.BANNER);
		}
	}
	
	public void ShowBanner()
	{
		if(banner1!=null)
		{
			banner1.Show();
			
			if(banner1.IsLoaded){isAdsAvailable=true;}else{isAdsAvailable=false;}
		}
	}
	
	public void HideBanner()
	{
		if(banner1!=null)
		{
			banner1.Hide();
		}
	}
	
	private void OnInterstisialsLoaded() {
		IsInterstisialsAdReady = true;
	}
	
	private void OnInterstisialsOpen() {
		IsInterstisialsAdReady = false;
		// Requests the next interstitial at once; ShowFullScreenAd skips interstitials until its
		// loaded event sets the flag again.
		LoadFullScreenAd();
		
	}
	
	private void OnInAppRequest(string productId) {
		
		AN_PoupsProxy.showMessage ("In App Request", "In App Request for product Id: " + productId + " received");
		// Every in-app request is reported as resolved successfully once the popup is shown.
		SA_Singleton<AndroidAdMobController>.instance.RecordInAppResolution (GADInAppResolution.RESOLUTION_SUCCESS );
	}
}
