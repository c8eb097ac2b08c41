/*
 * Runs the cross-promotion against a local PromoServer, reached through HttpClient.DefaultProxy.
 * The tests check that the promotion object shows the served image and opens the link when tapped,
 * and that it stays hidden when nothing answers.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class CrossPromoteTests
{
    /// <summary>
    /// Port 0 makes the system pick an unused port; the listener is stopped at once, which leaves
    /// that port free for the caller.
    /// </summary>
    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void ServedImageShowsThePromotionAndATapOpensTheLink()
    {
        int port = FreePort();
        PromoServer server = new PromoServer(port);
        try
        {
            // This is process-wide and set before loading, so the HttpClient that the WWW stub
            // creates during setup sends its request through the server.
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
            StringWriter output = TestScene.Load();
            CrossPromoteManager promotion = UnityEngine.Object.FindObjectOfType<CrossPromoteManager>();

            Assert.True(promotion.GetComponent<Renderer>().enabled);
            Assert.True(promotion.GetComponent<BoxCollider>().enabled);
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "promo.png")),
                promotion.GetComponent<Renderer>().material.mainTexture.bytes);

            // Calls OnMouseDown by name, just as the engine would on a tap.
            promotion.gameObject.SendMessage("OnMouseDown");
            Assert.Contains("Application: opens " + MetaData.SERVERLINK, output.ToString());
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void PromotionStaysHiddenWhenNoServerAnswers()
    {
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + FreePort());
        TestScene.Load();
        CrossPromoteManager promotion = UnityEngine.Object.FindObjectOfType<CrossPromoteManager>();

        Assert.False(promotion.GetComponent<Renderer>().enabled);
        Assert.False(promotion.GetComponent<BoxCollider>().enabled);
    }
}
