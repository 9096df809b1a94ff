using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SearchJobTests
{
	private static void Step(string command, float seconds = 0.3f)
	{
		App.Do(command);
		App.Run(seconds);
	}

	/// <summary>The temperature shown for a place now: its row for today's weekday and the slot of the local hour.</summary>
	private static string TemperatureNow(string place)
	{
		DateTime now = DateTime.Now;
		int slot = now.Hour >= 21 || now.Hour < 3 ? 0 : now.Hour < 9 ? 1 : now.Hour < 15 ? 2 : 3;
		string[] row = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "forecasts.tsv")).Select(l => l.Split('\t'))
			.Single(r => r[0] == place && r[1] == now.DayOfWeek.ToString() && r[2] == (slot * 6).ToString());
		return (int)float.Parse(row[9], CultureInfo.InvariantCulture) + "°C";
	}

	[Fact]
	public void SearchListsThePlacesShowsTheChosenOneAndTogglesBackToTheCurrentPlace()
	{
		App.Start();
		Assert.True(App.Until(() => App.Text("LocationSmall") == "Prague"));
		Step("tap SearchToggle");
		Assert.True(App.Shown("SearchEnter"));
		Step("type Bxx");
		Assert.True(App.Shown("SearchFailure"));
		Assert.False(App.Shown("ResultsList"));
		Step("tap SearchBack");
		Step("type Bos");
		Assert.True(App.Shown("Result0"));
		Assert.Equal("Boston, MA USA", App.Text("Result0"));
		Step("tap Result0");
		Assert.False(App.Shown("Search"));
		Assert.Equal("Boston", App.Text("LocationSmall"));
		string expected = TemperatureNow("Boston");
		Assert.True(App.Until(() => App.Text("Temperature") == expected), App.Text("Temperature") + " is not " + expected);
		Step("tap SearchToggle");
		Assert.Equal("Prague", App.Text("LocationSmall"));
		Assert.Equal(TemperatureNow("Prague"), App.Text("Temperature"));
	}

	[Fact]
	public void TheFreeFlavourOffersTheFullVersionInsteadOfSearchAndWhenAnAdShows()
	{
		App.Start(free: true);
		Assert.False(App.Shown("BuyLayer"));
		Step("tap SearchToggle");
		Assert.True(App.Shown("BuyLayer"));
		Assert.False(App.Shown("Search"));
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { Step("tap BuyButton", 2.8f); }
		finally { Console.SetOut(console); }
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.fullversion", output.ToString());
		Assert.True(App.Shown("BuyLayer"));
		App.Run(0.3f);
		Assert.False(App.Shown("BuyLayer"));
		Step("tap SearchToggle");
		Step("tap BuyDismiss");
		Assert.False(App.Shown("BuyLayer"));
		App.Get<AdMobManagerAR>("AdMob").displayed = true;
		App.Run(0.1f);
		Assert.True(App.Shown("BuyLayer"));
		Assert.False(App.Shown("Layers"));
	}
}
