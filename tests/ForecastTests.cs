using System;
using System.IO;
using System.Linq;
using Xunit;

public class ForecastTests
{
	[Fact]
	public void EachOfTheTwentySlotsGetsTheRowOfItsWeekdayAndHour()
	{
		App.Start();
		ARApplicationManager application = App.Get<ARApplicationManager>("ApplicationManager");
		LocationForecasts forecasts = null;
		Assert.True(App.Until(() => (forecasts = (LocationForecasts)App.Field(application, "currentLocationForecasts")).daysForecasts.All(d => d.forecasts.Take(4).All(f => f.valid)), 60f));
		string[][] rows = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "forecasts.tsv")).Skip(1).Select(l => l.Split('\t')).ToArray();
		for (int day = 0; day < 5; day++)
			for (int slot = 0; slot < 4; slot++)
			{
				DateTime when = DateTime.Today.AddDays(day);
				string[] row = rows.Single(r => r[0] == "Prague" && r[1] == when.DayOfWeek.ToString() && r[2] == (slot * 6).ToString());
				Forecast f = forecasts.daysForecasts[day].forecasts[slot];
				Assert.Equal(row[3..8], new[] { f.sky.ToString(), f.precipitation.ToString(), f.snow.ToString(), f.wind.ToString(), f.fog.ToString() });
				Assert.Equal(float.Parse(row[8]), f.humidity);
				Assert.Equal(float.Parse(row[9], System.Globalization.CultureInfo.InvariantCulture), f.temperature);
			}
	}
}
