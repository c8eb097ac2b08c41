// Stand-in for the OneSignal push plug-in: no push service is reached. Init keeps the handler in
// a public field, so that the service's part, delivering a notification, can be done by hand.
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

    public static NotificationReceived handler;

    public static void Init(string appId, string googleProjectNumber, NotificationReceived notificationHandler)
    {
        Debug.Log("OneSignal: Init " + appId);
        handler = notificationHandler;
    }
}
