/*
 * Runs the search flow inside the started app: a query with no match, a chosen result replacing
 * the current place and its temperature, toggling back, and row highlighting. The free flavour
 * opens a purchase layer instead; it leads to the store page, closes on its own shortly after, and
 * returns when an ad is shown. TemperatureNow takes the expected reading from Expected's data for
 * the start time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SearchJobTests
{
	/// <summary>The temperature shown for a place now: its row for today's weekday and the slot of the local hour.</summary>
	private static string TemperatureNow(string place) => Expected.Celsius(Expected.Row(Expected.Start, Expected.Slot(Expected.Start.Hour), place));

	[Fact]
	public void SearchListsThePlacesShowsTheChosenOneAndTogglesBackToTheCurrentPlace()
	{
		App.Start();
		Assert.True(App.Until(() => App.Text("LocationSmall") == "Prague"));
		App.Step("tap SearchToggle");
		Assert.True(App.Shown("SearchEnter"));
		App.Step("type Bxx");
		// A query with no match shows the failure panel and no results list; SearchBack returns to
		// entering text.
		Assert.True(App.Shown("SearchFailure"));
		Assert.False(App.Shown("ResultsList"));
		App.Step("tap SearchBack");
		App.Step("type Bos");
		Assert.True(App.Shown("Result0"));
		Assert.Equal("Boston, MA USA", App.Text("Result0"));
		App.Step("tap Result0");
		Assert.False(App.Shown("Search"));
		Assert.Equal("Boston", App.Text("LocationSmall"));
		string expected = TemperatureNow("Boston");
		// The temperature arrives only after its forecast is fetched, so the test waits and
		// reports the shown value if the wait fails.
		Assert.True(App.Until(() => App.Text("Temperature") == expected), App.Text("Temperature") + " is not " + expected);
		App.Step("tap SearchToggle");
		Assert.Equal("Prague", App.Text("LocationSmall"));
		// Back at the current place, Prague's temperature is expected at once, without waiting.
		Assert.Equal(TemperatureNow("Prague"), App.Text("Temperature"));
		// A new search highlights the row touched, the same row as before too.
		App.Step("tap SearchToggle");
		App.Step("type Bos");
		App.Step("press Result0");
		Assert.True(App.Shown("Highlighter"));
		Assert.Equal("Boston", App.Text("HighlighterCity"));
	}

	[Fact]
	public void TheFreeFlavourOffersTheFullVersionInsteadOfSearchAndWhenAnAdShows()
	{
		App.Start(free: true);
		Assert.False(App.Shown("BuyLayer"));
		App.Step("tap SearchToggle");
		Assert.True(App.Shown("BuyLayer"));
		Assert.False(App.Shown("Search"));
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		// The purchase tap prints the address it opens. Output is captured for this step only and
		// restored even if the step throws.
		try { App.Step("tap BuyButton", 2.8f); }
		finally { Console.SetOut(console); }
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.fullversion", output.ToString());
		// 2.8 seconds after the tap the layer is still shown; 0.3 seconds later it is gone.
		Assert.True(App.Shown("BuyLayer"));
		App.Run(0.3f);
		Assert.False(App.Shown("BuyLayer"));
		App.Step("tap SearchToggle");
		App.Step("tap BuyDismiss");
		Assert.False(App.Shown("BuyLayer"));
		// Marking the ad as displayed brings up the buy layer within a tenth of a second and hides
		// Layers.
		App.Get<AdMobManagerAR>("AdMob").displayed = true;
		App.Run(0.1f);
		Assert.True(App.Shown("BuyLayer"));
		Assert.False(App.Shown("Layers"));
	}
}
