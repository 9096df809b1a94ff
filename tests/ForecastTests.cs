/*
 * Checks that each of the five days and four slots holds the fields of the service row for that
 * day's weekday and the slot's hour.
 */
using System;
using System.Linq;
using Xunit;

public class ForecastTests
{
	[Fact]
	public void EachOfTheTwentySlotsGetsTheRowOfItsWeekdayAndHour()
	{
		App.Start();
		Assert.True(Expected.AllForecasts());
		LocationForecasts forecasts = Expected.Stored;
		for (int day = 0; day < 5; day++)
			for (int slot = 0; slot < 4; slot++)
			{
				// Days are counted from DateTime.Today, not from the stored start time.
				string[] row = Expected.Row(DateTime.Today.AddDays(day), slot);
				Forecast f = forecasts.daysForecasts[day].forecasts[slot];
				Assert.Equal(row[3..8], new[] { f.sky.ToString(), f.precipitation.ToString(), f.snow.ToString(), f.wind.ToString(), f.fog.ToString() });
				Assert.Equal(float.Parse(row[8]), f.humidity);
				Assert.Equal(float.Parse(row[9], System.Globalization.CultureInfo.InvariantCulture), f.temperature);
			}
	}
}
