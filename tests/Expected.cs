// What the AR view should show, read from the weather service's data, and the app's private state.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

public static class Expected
{
	private static readonly string[][] rows = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "forecasts.tsv")).Skip(1).Select(l => l.Split('\t')).ToArray();

	public static readonly string[] SlotNames = { "Night", "Morning", "Noon", "Afternoon" };

	/// <summary>The slot of a local hour: 21-2 night (0), 3-8 morning, 9-14 noon, 15-20 afternoon.</summary>
	public static int Slot(int hour) => (hour + 3) % 24 / 6;

	/// <summary>The service's row for the place, the weekday of the date and the slot's hour.</summary>
	public static string[] Row(DateTime day, int slot, string place = "Prague")
	{
		return rows.Single(r => r[0] == place && r[1] == day.DayOfWeek.ToString() && r[2] == (slot * 6).ToString());
	}

	/// <summary>The temperature text in °C of the row: its integer part.</summary>
	public static string Celsius(string[] row) => (int)float.Parse(row[9], CultureInfo.InvariantCulture) + "°C";

	public static ARApplicationManager Manager => App.Get<ARApplicationManager>("ApplicationManager");

	/// <summary>The date and time the app started with (its day 0).</summary>
	public static DateTime Start => (DateTime)App.Field(Manager, "currentDateTime");

	public static LocationForecasts Stored => (LocationForecasts)App.Field(Manager, "currentLocationForecasts");

	public static bool AllForecasts() => App.Until(() => Stored.daysForecasts.All(d => d.forecasts.Take(4).All(f => f.valid)), 60f);

	public static void Set(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}
}
