// Replacement for the cross-promotion server (braberel.example), which can't be had here: an HTTP
// server that answers every request with the promotion image, a blank placeholder PNG. Runs point
// the http_proxy setting at it, so the game's request for that host reaches it.
using System;
using System.IO;
using System.Net;
using System.Threading;

public class PromoServer
{
    readonly HttpListener listener = new HttpListener();
    readonly byte[] image = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "promo.png"));

    public PromoServer(int port)
    {
        // Any host: a proxied request still names braberel.example.
        listener.Prefixes.Add("http://*:" + port + "/");
        listener.Start();
        Serve();
    }

    async void Serve()
    {
        try
        {
            while (true)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                context.Response.ContentType = "image/png";
                context.Response.OutputStream.Write(image, 0, image.Length);
                context.Response.Close();
            }
        }
        catch (Exception) when (!listener.IsListening)
        {
            // Stopped.
        }
    }

    public void Stop() { listener.Close(); }

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        new PromoServer(port);
        Console.WriteLine("Promotion server on port " + port);
        Thread.Sleep(Timeout.Infinite);
    }
}
