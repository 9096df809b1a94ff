/*
 * Checks what the forecast view shows once the service has answered. It covers the current slot's
 * temperature, icon and sky, refreshes of the day on screen, and the temperature unit kept across
 * launches. It also checks the text for each unit and for invalid readings, and the Unix time the
 * app sends for a day and slot.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using UnityEngine;
using Xunit;

public class ForecastDisplayTests
{
	[Fact]
	public void TheSlotOfTheLocalHourShowsItsRowAndARefreshAsksAgainForTheDayShown()
	{
		App.Start();
		Assert.True(Expected.AllForecasts());
		int slot = Expected.Slot(Expected.Start.Hour);
		Assert.Equal(Expected.Celsius(Expected.Row(Expected.Start, slot)), App.Text("Temperature"));
		Assert.True(App.Shown("WeatherIcon"));
		Assert.NotEmpty(App.Text("WeatherIcon"));
		// Sky textures by slot: night, morning, noon, afternoon. The moon shows only in slot 0 and
		// the sun in every other slot.
		Assert.Equal(new[] { "skyNight", "skyClear", "skyClear", "skyDark" }[slot], App.Texture("SkyPlane"));
		Assert.Equal(slot == 0, App.Shown("Moon"));
		Assert.Equal(slot != 0, App.Shown("Sun"));

		// Today's and tomorrow's forecasts marked invalid: the refresh asks again for today's only.
		LocationForecasts stored = Expected.Stored;
		foreach (DayForecasts day in stored.daysForecasts.Take(2))
			foreach (Forecast forecast in day.forecasts)
				forecast.valid = false;
		App.Do("tap ForecastRefresh");
		// Only day 0 has to become valid again. The extra second gives any request for day 1 time
		// to land before the test checks that day 1 stays invalid.
		Assert.True(App.Until(() => stored.daysForecasts[0].forecasts.Take(4).All(f => f.valid), 60f));
		App.Run(1f);
		Assert.DoesNotContain(stored.daysForecasts[1].forecasts, f => f.valid);
	}

	[Fact]
	public void ARefreshOnALaterDayKeepsThatDaysRows()
	{
		App.Start();
		Assert.True(Expected.AllForecasts());
		DateTime dayAfterTomorrow = Expected.Start.AddDays(2);
		// Two next taps reach day 2, and noon (slot 2) is chosen before the refresh.
		foreach (string name in new[] { "GuiDismisser", "TimePanelNext", "TimePanelNext", "TimeItemNoon" })
			App.Step("tap " + name, 0.1f);
		Forecast[] shown = Expected.Stored.daysForecasts[2].forecasts;
		// shown holds the day's array itself, so the Until below sees only values written into
		// that same array.
		foreach (Forecast forecast in shown) forecast.valid = false;
		App.Do("tap ForecastRefresh");
		Assert.True(App.Until(() => shown.Take(4).All(f => f.valid), 60f));
		// Each slot must hold its own row's temperature for the weekday two days after the start.
		for (int slot = 0; slot < 4; slot++)
			Assert.Equal(float.Parse(Expected.Row(dayAfterTomorrow, slot)[9], System.Globalization.CultureInfo.InvariantCulture), shown[slot].temperature);
		Assert.Equal(Expected.Celsius(Expected.Row(dayAfterTomorrow, 2)), App.Text("Temperature"));
	}

	[Fact]
	public void TheTemperatureUnitChosenIsKeptForTheNextLaunch()
	{
		App.Start();
		string celsius = Expected.Celsius(Expected.Row(Expected.Start, Expected.Slot(Expected.Start.Hour)));
		Assert.True(App.Until(() => App.Text("Temperature") == celsius, 60f));
		int c = int.Parse(celsius.Replace("°C", ""));
		// For example, 12°C gives 12*9/5+32 = 53.6, which is floored to 53°F.
		string fahrenheit = (int)Math.Floor(c * 9f / 5f + 32f) + "°F";
		App.Do("tap Temperature");
		Assert.Equal(fahrenheit, App.Text("Temperature"));

		// Reusing the same data path makes PlayerPrefs.Reload read the preferences saved by the
		// first launch, so the new launch should show Fahrenheit.
		App.Start(data: UnityEngine.Application.persistentDataPath);
		Assert.True(App.Until(() => App.Text("Temperature") == fahrenheit, 60f));
	}

	/// <summary>
	/// For example, -3°C gives -3*9/5+32 = 26.6, shown as 26°F. An invalid reading shows dashes
	/// followed by the chosen unit.
	/// </summary>
	[Theory]
	[InlineData(20, true, true, "20°C")]
	[InlineData(-3, false, true, "26°F")]
	[InlineData(20, false, false, "--°F")]
	public void TheTemperatureTextRoundsFahrenheitDownAndMarksAnInvalidReading(int temperature, bool celsius, bool valid, string text)
	{
		// No App.Start here: only a bare ARGuiManager with its temperature TextMesh is built and
		// called.
		Player.Reset();
		ARGuiManager gui = new GameObject("GUIManager").AddComponent<ARGuiManager>();
		gui.temperatureText = new GameObject("Temperature").AddComponent<TextMesh>();
		gui.setTemperatureTextFromNumber(temperature, celsius, valid);
		Assert.Equal(text, gui.temperatureText.text);
	}

	[Fact]
	public void EachDayAndSlotIsAskedForAtTheUnixTimeOfItsLocalStart()
	{
		App.Start(gps: false);
		// With GPS off, the test waits for the private availability flag before calling the
		// connection manager itself.
		Assert.True(App.Until(() => (bool)App.Field(Expected.Manager, "isWeatherServiceAvailable"), 60f));
		ConnectionManager connection = App.Get<ConnectionManager>("ConnectionManager");
		long Unix(DateTime local) => new DateTimeOffset(local).ToUnixTimeSeconds();
		// Milliseconds are dropped, so 17:45:30.900 gives the same Unix seconds as 17:45:30.
		Assert.Equal(Unix(new DateTime(2025, 1, 31, 17, 45, 30)), connection.DateTimeToUnixTimestamp(new DateTime(2025, 1, 31, 17, 45, 30, 900)));

		// A start of 31 Jan with day 1, slot 2 is asked for at 1 Feb 12:00 local.
		string url = App.ClosedUrl;
		var listener = new HttpListener();
		listener.Prefixes.Add(url);
		listener.Start();
		try
		{
			connection.weatherWebServerURL = url;
			var request = listener.GetContextAsync();
			connection.DownloadForecast(50.0877f, 14.4212f, 0f, new DateTime(2025, 1, 31, 17, 45, 30), LocationMode.CURRENT_LOCATION, -1, 1, 2);
			Assert.True(App.Until(() => request.IsCompleted, 60f));
			string form = new StreamReader(request.Result.Request.InputStream).ReadToEnd();
			// The reply is closed with no body; only the form that was sent is checked.
			request.Result.Response.Close();
			// Unix() reads the DateTime as local through DateTimeOffset. Slot 2 times 6 hours
			// gives 12:00 on the next day.
			Assert.Contains("timestamp=" + Unix(new DateTime(2025, 2, 1, 12, 0, 0)), form.Split('&'));
		}
		finally
		{
			listener.Stop();
		}
	}
}
