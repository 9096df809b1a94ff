/*
 * Covers start-up and the weather service. The splash counts down and then loads the AR view. An
 * unreachable service raises the no-connection sign until a retry finds it. A copy whose
 * Application.genuine is false leaves the manager's collaborators unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using UnityEngine;
using Xunit;

public class StartAndServiceTests
{
	[Fact]
	public void TheSplashCountsThreeTwoOneThenLoadsTheArView()
	{
		App.Start(scene: 0);
		var shown = new List<string>();
		Assert.True(App.Until(() =>
		{
			string text = App.Get<GUIText>("TimerText").text;
			if (shown.LastOrDefault() != text) shown.Add(text);
			return App.Find("ApplicationManager") != null;
		}, 10f));
		// Only changes of the timer text are recorded, so each shown value appears once: empty,
		// then 3, 2, 1.
		Assert.Equal(new[] { "", "3", "2", "1" }, shown);
		// The AR view is expected to be loaded between 4 and 4.2 seconds after start.
		Assert.InRange(Time.time, 4f, 4.2f);
		Assert.False(App.Get<GUITexture>("Launcher").enabled);
		// The 4:3 splash fits inside the portrait screen, centred.
		Rect inset = App.Get<GUITexture>("Launcher").pixelInset;
		// A 4:3 picture 1080 wide is 810 high. Offsetting it by half of each size, -540 and -405,
		// centres it.
		Assert.Equal((-540f, -405f, 1080f, 810f), (inset.x, inset.y, inset.width, inset.height));
		Assert.True(App.Until(() => App.Text("DaySmall") != "", 1f));
	}

	[Fact]
	public void TheNoConnectionSignShowsWhileTheServiceIsDownAndARetryThatReachesItHidesIt()
	{
		App.Start();
		Assert.True(App.Until(() => (bool)App.Field(Expected.Manager, "isWeatherServiceAvailable"), 60f));
		Assert.False(App.Shown("NoConnection"));

		// The app is restarted against ClosedUrl. The sign appears, and a retry tap alone does not
		// clear it within four seconds.
		string url = App.ClosedUrl;
		App.Start(url: url);
		Assert.True(App.Until(() => App.Shown("NoConnection"), 60f));
		App.Do("tap RefreshConnection");
		App.Run(4f);
		Assert.True(App.Shown("NoConnection"));
		// A server started on that URL's port lets the next retry get through; it is stopped in
		// finally.
		HttpListener service = WeatherService.WeatherServer.Start(new Uri(url).Port);
		try
		{
			App.Do("tap RefreshConnection");
			Assert.True(App.Until(() => !App.Shown("NoConnection"), 60f));
		}
		finally
		{
			service.Stop();
		}
	}

	[Fact]
	public void ACopyThatIsNotGenuineInitialisesNothing()
	{
		App.Start(tweak: () => UnityEngine.Application.genuine = false);
		App.Run(3f);
		ARApplicationManager manager = Expected.Manager;
		Assert.Null(App.Field(manager, "location_manager"));
		Assert.Null(App.Field(manager, "AR_connection_manager"));
		Assert.Null(App.Field(manager, "currentLocationForecasts"));
		Assert.Equal(LocationMode.NO_LOCATION, manager.currentLocationMode);
		// After three seconds the main labels are still empty and the mode is still NO_LOCATION.
		Assert.All(new[] { "DaySmall", "LocationSmall", "Temperature" }, name => Assert.Equal("", App.Text(name)));
	}
}
