/*
 * Drives the app through its location flow: naming the starting place, naming a new place after a
 * GPS change and a refresh, starting under a culture that writes decimal commas, and handling
 * location services that fail to start. The failure tests read the manager's private fields
 * through App.Field. They also count lines printed to standard output, which is redirected and
 * restored in a finally block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

public class LocationTests
{
	[Fact]
	public void TheServiceNamesThePlaceAndARefreshNamesTheNewOne()
	{
		App.Start();
		Assert.True(App.Until(() => App.Text("LocationSmall") == "Prague", 60f));
		Assert.Equal("Prague", App.Text("Location"));
		Assert.Equal("Prague", App.Text("LocationInPanel"));
		// The new fix takes effect through the refresh tap that follows, after which all three
		// labels are expected to change together.
		App.Do("gps 42.3601 -71.0589");
		App.Do("tap LocationRefresh");
		Assert.True(App.Until(() => App.Text("LocationSmall") == "Boston", 60f));
		Assert.Equal("Boston", App.Text("Location"));
		Assert.Equal("Boston", App.Text("LocationInPanel"));
	}

	[Fact]
	public void OnAPhoneThatWritesDecimalCommasThePlaceIsNamedAndItsForecastsArrive()
	{
		try
		{
			// Under it-IT numbers format with a decimal comma; the place is still expected to be
			// named and all forecasts to arrive. The culture is reset in finally so later tests
			// run invariant.
			App.Start(tweak: () => CultureInfo.CurrentCulture = new CultureInfo("it-IT"));
			Assert.True(App.Until(() => App.Text("LocationSmall") == "Prague", 60f));
			Assert.True(Expected.AllForecasts());
		}
		finally
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}
	}

	[Fact]
	public void WithNoGpsTheStartFailsAndTheCurrentPlaceShowsTheNoLocationIcon()
	{
		App.Start(gps: false);
		App.Run(2f);
		// With GPS off, the retry counter is expected to be used up, at 0, within two seconds, and
		// an error message to be stored.
		Assert.Equal(0, (int)App.Field(Expected.Manager, "retriesForLocationServices"));
		Assert.NotEmpty(App.Get<LocationManager>("LocationManager").errorMessage);
		Assert.Equal("...", App.Text("LocationSmall"));
		// While the current place still shows "...", the no-location icon stays hidden.
		Assert.False(App.Shown("NoLocationIcon"));

		// The icon belongs to the current place, which comes back when the person leaves a searched one.
		App.Do("tap SearchToggle");
		App.Run(0.5f);
		App.Do("type Bos");
		App.Run(0.5f);
		App.Do("tap Result0");
		App.Run(0.5f);
		Assert.Equal(LocationMode.SEARCH_LOCATION, Expected.Manager.currentLocationMode);
		Assert.False(App.Shown("NoLocationIcon"));
		App.Do("tap SearchToggle");
		App.Run(0.5f);
		Assert.Equal(LocationMode.CURRENT_LOCATION, Expected.Manager.currentLocationMode);
		// Coming back to the current place after a search brings up the icon and hides the small
		// location label.
		Assert.True(App.Shown("NoLocationIcon"));
		Assert.False(App.Shown("LocationSmall"));
	}

	[Fact]
	public void AFailedLocationStartIsRetriedFiveTimesOnlyAndALaterSuccessClearsTheFailure()
	{
		TextWriter stdout = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			App.Start(gps: false);
			App.Run(1f);
			ARApplicationManager manager = Expected.Manager;
			// One more failure, for the current place: no retry left, the icon shows; a success hides it.
			manager.currentLocationMode = LocationMode.CURRENT_LOCATION;
			manager.onInitLocationServices(false);
			Assert.True(App.Shown("NoLocationIcon"));
			manager.onInitLocationServices(true);
			// A successful start sets the private availability flag and hides the icon again.
			Assert.True((bool)App.Field(manager, "isLocationServiceAvailable"));
			Assert.False(App.Shown("NoLocationIcon"));
		}
		finally
		{
			Console.SetOut(stdout);
		}
		// The first attempt and five retries.
		string[] lines = log.ToString().Split('\n');
		Assert.Equal(6, lines.Count(l => l.StartsWith("Init Location Services...")));
		// The two prefixes differ right after "Services", so a retry line is not counted among the
		// six start lines.
		Assert.Equal(5, lines.Count(l => l.StartsWith("Init Location Services: trying once more")));
	}
}
