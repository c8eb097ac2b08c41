/*
 * Delivers a notification by hand through the handler that the game passed to OneSignal.Init. It
 * checks that the notification's discount is granted as FreeCoin only when the game was not
 * active.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class PushNotificationTests
{
    static Dictionary<string, object> Discount()
    {
        return new Dictionary<string, object> { { "discount", "25" } };
    }

    [Fact]
    public void NotificationThatOpenedTheGameGrantsItsDiscount()
    {
        StringWriter output = TestScene.Load();
        // The last argument, false, marks the game as not active when the notification arrived.
        OneSignal.handler("Coins for you", Discount(), false);

        // The discount's string value "25" is expected to arrive as the integer 25.
        Assert.Equal(25, PlayerPrefs.GetInt("FreeCoin"));
        Assert.Contains("Analytics: Notification Receieved False", output.ToString());
    }

    [Fact]
    public void NotificationWhileTheGameIsActiveGrantsNothing()
    {
        TestScene.Load();
        OneSignal.handler("Coins for you", Discount(), true);

        Assert.Equal(0, PlayerPrefs.GetInt("FreeCoin"));
    }
}
