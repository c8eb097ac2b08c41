/*
 * Resets the free-coin flag and stored grant at startup, then registers HandleNotification with
 * OneSignal. When a notification arrives while the app is inactive, its "discount" value is saved
 * to PlayerPrefs as a free-coin count, or the pressed button id is recorded.
 */
using UnityEngine;

public class PushNotificationManager : MonoBehaviour {

    public static bool gotFreeCoins;
    void Start() {
       
		gotFreeCoins = false;

       extraMessage = null;

        
		  // Cleared before Init, so a grant left in PlayerPrefs from an earlier session does not
		  // carry over.
		  PlayerPrefs.SetInt("FreeCoin", 0);

        OneSignal.Init(MetaData.ONE_SIGNAL_APP_ID, MetaData.GOOGLE_PROJECT_NUMBER, HandleNotification);
        
    }

    static string extraMessage = null;

        
    private static void HandleNotification(string message, System.Collections.Generic.Dictionary<string, object> additionalData, bool isActive)
    {

        print("GameControllerExample:HandleNotification");
        print(message);

        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Notification", "Receieved", isActive.ToString());

        // A notification that arrives while the app is active is only logged and sent to
        // analytics.
        if (!isActive) {
            if (additionalData != null)
            {
			    if (additionalData.ContainsKey("discount")) {
				    extraMessage = System.Convert.ToString(additionalData["discount"]);
				    // A value that is not a whole number grants nothing.
				    int freeCoins;
				    if (int.TryParse(extraMessage, out freeCoins)) PlayerPrefs.SetInt("FreeCoin", freeCoins);
			    } else if (additionalData.ContainsKey("actionSelected")) {
                    extraMessage = "Pressed ButtonId: " + additionalData["actionSelected"];
                }

            }
        }

    }
}
