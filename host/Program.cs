// The host example: loads scene 0, runs frames at about 30 a second and carries out the commands
// typed on standard input, one a line.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string weatherUrl = "http://127.0.0.1:8080/";
		bool free = false;
		// Options that take a value read the next argument through ++i; any other argument prints
		// the usage and exits with code 2.
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--weather-url": weatherUrl = args[++i]; break;
				case "--free": free = true; break;
				case "--data": Application.persistentDataPath = Path.GetFullPath(args[++i]); break;
				case "--gps":
					string[] at = args[++i].Split(',');
					// --gps takes "LAT,LON" as one argument, e.g. "45.46,9.19", parsed with the
					// invariant culture.
					Input.location.SetPosition(new LocationInfo { latitude = float.Parse(at[0], CultureInfo.InvariantCulture), longitude = float.Parse(at[1], CultureInfo.InvariantCulture) });
					break;
				default:
					Console.Error.WriteLine("usage: host [--weather-url URL] [--gps LAT,LON] [--free] [--data DIR]");
					return 2;
			}
		}
		Scenes.Register(weatherUrl, free);
		Application.LoadLevel(0);

		var lines = new BlockingCollection<string>();
		// Standard input is read on its own thread so a blocking ReadLine never stalls frames; at
		// end of input CompleteAdding lets the loop see IsCompleted.
		new Thread(() =>
		{
			string line;
			while ((line = Console.In.ReadLine()) != null) lines.Add(line);
			lines.CompleteAdding();
		}) { IsBackground = true }.Start();

		var phone = new Phone();
		var clock = Stopwatch.StartNew();
		double waitUntil = 0;
		const float step = 1f / 30f;
		for (long frame = 1; ; frame++)
		{
			Player.Frame(step);
			// After each frame, queued commands run until one sets a wait; e.g. "wait 2" at 5 s
			// holds the rest until 7 s while frames go on.
			while (clock.Elapsed.TotalSeconds >= waitUntil && lines.TryTake(out string line))
			{
				if (!phone.Execute(line, out float wait)) return 0;
				if (wait > 0) waitUntil = clock.Elapsed.TotalSeconds + wait;
			}
			if (lines.IsCompleted && clock.Elapsed.TotalSeconds >= waitUntil) return 0;
			// Frame n is due at n/30 s; if frame 30 ends at 0.9 s the loop sleeps 0.1 s, and when
			// it is behind it skips the sleep to catch up.
			double ahead = frame * step - clock.Elapsed.TotalSeconds;
			if (ahead > 0) Thread.Sleep(TimeSpan.FromSeconds(ahead));
		}
	}
}
