// Starts the app as the host does, on the weather service replacement, and runs its frames.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class App
{
	private static string serviceUrl;
	public static Phone Phone;

	public static string ServiceUrl
	{
		get
		{
			if (serviceUrl == null)
			{
				int port = FreePort();
				WeatherService.WeatherServer.Start(port);
				serviceUrl = "http://127.0.0.1:" + port + "/";
			}
			return serviceUrl;
		}
	}

	public static string ClosedUrl => "http://127.0.0.1:" + FreePort() + "/";

	private static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	/// <summary>A new launch: scene 1 (or the given one) loaded, with the GPS at Prague unless told.</summary>
	public static void Start(int scene = 1, string url = null, bool free = false, bool gps = true, string data = null, Action tweak = null)
	{
		Player.Reset();
		Application.persistentDataPath = data ?? Directory.CreateTempSubdirectory().FullName;
		PlayerPrefs.Reload();
		Application.genuine = true;
		Application.systemLanguage = SystemLanguage.English;
		Input.deviceOrientation = DeviceOrientation.Portrait;
		Input.location.SetPosition(gps ? new LocationInfo { latitude = 50.0877f, longitude = 14.4212f } : (LocationInfo?)null);
		Scenes.Register(url ?? ServiceUrl, free);
		if (tweak != null) Player.RegisterScene(1, () => { Scenes.BuildMain(url ?? ServiceUrl, free); tweak(); });
		Application.LoadLevel(scene);
		Phone = new Phone();
		Run(0.2f);
	}

	/// <summary>Lets the given time pass, a frame at a time, with real time for the replies.</summary>
	public static void Run(float seconds)
	{
		for (int i = 0; i < seconds * 30; i++)
		{
			Player.Frame(1f / 30f);
			Thread.Sleep(1);
		}
	}

	public static bool Until(Func<bool> done, float seconds = 30f)
	{
		for (int i = 0; i < seconds * 30 && !done(); i++)
		{
			Player.Frame(1f / 30f);
			Thread.Sleep(2);
		}
		return done();
	}

	public static void Do(string command)
	{
		Phone.Execute(command, out float wait);
		Run(wait);
	}

	/// <summary>A command, then a moment, as a person's next touch comes a moment later.</summary>
	public static void Step(string command, float seconds = 0.3f)
	{
		Do(command);
		Run(seconds);
	}

	public static GameObject Find(string name) => Player.Find(name);
	public static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
	public static string Text(string name) => Get<TextMesh>(name).text;
	public static bool Shown(string name) => Find(name).activeInHierarchy;
	public static string Texture(string name) => Find(name).renderer.material.mainTexture?.name;

	public static object Field(object target, string name)
	{
		return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}
}
