/*
 * Checks the scene's ad handling by counting the lines that the stubbed ad plug-ins print: how
 * videos are spaced among interstitials, showing and hiding the banner, an in-app request raised
 * from an ad, and silence once ads are removed. Each test loads a fresh scene through
 * TestScene.Load and reads that scene's captured console output.
 */
using System.IO;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// Splitting on the line gives one more piece than there are matches: with "x L y L" split on
    /// "L", there are 3 pieces, so 2 matches.
    /// </summary>
    static int Count(StringWriter output, string line)
    {
        return output.ToString().Split(line).Length - 1;
    }

    [Fact]
    public void EveryNthFullScreenAdIsAVideo()
    {
        StringWriter output = TestScene.Load();
        Assert.Contains("AdMob: Init " + MetaData.BANNERS_AD_UNIT_ID, output.ToString());

        // With VideoAdsFrequency 3, this loop runs for i = 1 and 2, giving two ads, and both are
        // expected to be interstitials.
        for (int i = 1; i < GameConstants.VideoAdsFrequency; i++)
        {
            AdsManager.Instance.ShowFullScreenAd();
        }
        Assert.Equal(GameConstants.VideoAdsFrequency - 1, Count(output, "AdMob: shows the interstitial"));
        Assert.Equal(0, Count(output, "UnityAds: shows the video"));

        // The third ad is the video, shown in the configured zone.
        AdsManager.Instance.ShowFullScreenAd();
        Assert.Equal(1, Count(output, "UnityAds: shows the video in " + MetaData.UNITY_VIDEO_AD_ZONE));

        // The fourth ad returns to an interstitial, which brings the interstitial count to 3.
        AdsManager.Instance.ShowFullScreenAd();
        Assert.Equal(GameConstants.VideoAdsFrequency, Count(output, "AdMob: shows the interstitial"));
    }

    [Fact]
    public void VideoMissedOnTheNthAdIsShownOnceOneIsReady()
    {
        StringWriter output = TestScene.Load();
        // The stub's IsReady returns this flag, so no video is ready when the Nth ad comes due.
        UnityAdsHelper.initialized = false;
        for (int i = 0; i < GameConstants.VideoAdsFrequency; i++)
        {
            AdsManager.Instance.ShowFullScreenAd();
        }
        UnityAdsHelper.initialized = true;

        AdsManager.Instance.ShowFullScreenAd();
        // The missed video is expected on the next ad after one becomes ready, and only once.
        Assert.Equal(1, Count(output, "UnityAds: shows the video"));
    }

    [Fact]
    public void BannerIsShownAndHidden()
    {
        StringWriter output = TestScene.Load();
        AdsManager.Instance.ShowBanner();
        Assert.True(AdsManager.Instance.isAdsAvailable);
        Assert.Contains("AdMob: shows the banner", output.ToString());

        AdsManager.Instance.HideBanner();
        Assert.Contains("AdMob: hides the banner", output.ToString());
    }

    [Fact]
    public void InAppRequestFromAnAdShowsThePopUpAndRecordsSuccess()
    {
        StringWriter output = TestScene.Load();
        // Invokes the delegate that the scene's setup is expected to have assigned; if nothing
        // assigned it, the call throws a NullReferenceException.
        SA_Singleton<AndroidAdMobController>.instance.OnAdInAppRequest("com.example.coins");

        Assert.Contains("Pop-up: In App Request: In App Request for product Id: com.example.coins received", output.ToString());
        Assert.Contains("AdMob: RecordInAppResolution RESOLUTION_SUCCESS", output.ToString());
    }

    [Fact]
    public void RemovedAdsSetNothingUpAndShowNothing()
    {
        // This is set before the scene loads so that setup sees it, and it is restored afterwards
        // because the static carries over to later tests.
        UserData.isAdsRemoved = true;
        try
        {
            StringWriter output = TestScene.Load();
            AdsManager.Instance.ShowFullScreenAd();
            AdsManager.Instance.ShowBanner();

            // No AdMob line at all means that even Init was never called.
            Assert.DoesNotContain("AdMob", output.ToString());
            Assert.DoesNotContain("UnityAds", output.ToString());
            Assert.False(AdsManager.Instance.isAdsAvailable);
        }
        finally
        {
            UserData.isAdsRemoved = false;
        }
    }
}
