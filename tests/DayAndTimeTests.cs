/*
 * Checks the day and time controls. It covers stepping through the five days with the panel
 * buttons and the cursor sweep, and tapping each time item. It also checks how a local hour maps
 * to one of four six-hour slots, and which orders of cursor actions count as a full sweep.
 */
using System;
using System.Linq;
using Xunit;

public class DayAndTimeTests
{
	/// <summary>The date of the given day after the start, and the day buttons of that day.</summary>
	private static void Shows(DateTime start, int day)
	{
		// Day compares the unpadded day of the month and DaySmall the two-digit form, so the 5th
		// gives "5" and "05". The back button hides on day 0 and the next button on day 4.
		Assert.Equal(start.AddDays(day).Day.ToString(), App.Text("Day"));
		Assert.Equal(start.AddDays(day).ToString("dd"), App.Text("DaySmall"));
		Assert.Equal(day > 0, App.Shown("TimePanelBack"));
		Assert.Equal(day < 4, App.Shown("TimePanelNext"));
	}

	/// <summary>
	/// Waits only 0.1 s after the command, less than App.Step's 0.3 s default.
	/// </summary>
	private static void Tap(string name) => App.Step("tap " + name, 0.1f);

	private static void Sweep(params string[] zones)
	{
		// Each zone is entered on CursorHandle in turn, with only the wait the command returns
		// between them. Prev, Next, Zero therefore forms one gesture.
		foreach (string zone in zones) App.Do("enter CursorHandle CursorHit_" + zone);
	}

	[Fact]
	public void TheButtonsAndTheCursorGestureStepADayWithinTheFiveDays()
	{
		App.Start();
		DateTime start = Expected.Start;
		// Tapping the dismisser first brings up the time panel, as GuiTests checks.
		Tap("GuiDismisser");
		Shows(start, 0);
		Tap("TimePanelNext");
		Shows(start, 1);
		Tap("TimePanelNext");
		Shows(start, 2);
		Tap("TimePanelBack");
		Shows(start, 1);
		// Four sweeps forward and five back: the last of each stays at the end.
		for (int day = 2; day <= 5; day++)
		{
			Sweep("Prev", "Next", "Zero");
			// From day 1, the sweeps reach 2, 3 and 4. The fourth sweep, at day=5, is expected to
			// leave the day at 4.
			Shows(start, Math.Min(day, 4));
		}
		for (int day = 3; day >= -1; day--)
		{
			Sweep("Next", "Prev", "Zero");
			// From day 4, back sweeps give 3, 2, 1 and 0. The last one, at day=-1, is expected to
			// stay at 0.
			Shows(start, Math.Max(day, 0));
		}
	}

	[Fact]
	public void ATimeItemShowsItsIconPanelAndTheTemperatureOfItsSlot()
	{
		App.Start();
		Assert.True(Expected.AllForecasts());
		DateTime start = Expected.Start;
		// For example, a start hour of 16 gives (16+3)%24/6 = 3, the afternoon slot.
		int now = Expected.Slot(start.Hour);
		Tap("GuiDismisser");
		// The slot shown at start comes last, so that every tap changes the slot.
		foreach (int slot in Enumerable.Range(0, 4).OrderBy(s => s == now))
		{
			string name = Expected.SlotNames[slot];
			App.Do("tap TimeItem" + name);
			Assert.Equal("ARGUI_texture_" + name.ToLowerInvariant(), App.Texture("MomentIcon"));
			// Exactly one panel, the tapped slot's, should be shown.
			Assert.All(Expected.SlotNames, other => Assert.Equal(other == name, App.Shown(other + "Panel")));
			// Row takes the start date's weekday, so the text must match the start day's row for
			// the tapped slot.
			Assert.Equal(Expected.Celsius(Expected.Row(start, slot)), App.Text("Temperature"));
		}
	}

	[Fact]
	public void TheLocalHourFallsInSixHourBands()
	{
		App.Start();
		ARApplicationManager manager = Expected.Manager;
		// Each tuple is an hour, a minute and the expected slot, taken at both ends of every band.
		// Night runs from 21:00 through 2:59, across midnight.
		var bands = new[] { (21, 0, 0), (23, 59, 0), (0, 0, 0), (2, 59, 0), (3, 0, 1), (8, 59, 1), (9, 0, 2), (14, 59, 2), (15, 0, 3), (20, 59, 3) };
		foreach ((int hour, int minute, int slot) in bands)
		{
			// Writes the private start time by reflection. initCurrentDayTime then derives the
			// slot index and the icon from it.
			Expected.Set(manager, "currentDateTime", new DateTime(2025, 3, 10, hour, minute, 0));
			manager.initCurrentDayTime();
			Assert.Equal(slot, (int)App.Field(manager, "currentDayTimeIndex"));
			Assert.Equal("ARGUI_texture_" + Expected.SlotNames[slot].ToLowerInvariant(), App.Texture("MomentIcon"));
		}
	}

	[Fact]
	public void TheCursorStepsOnlyAfterBothMarkersThenTheOrigin()
	{
		App.Start();
		Tap("GuiDismisser");
		ARApplicationManager manager = Expected.Manager;
		ARCursorHit cursor = App.Get<ARCursorHit>("CursorHandle");
		// This local Sweep calls PerformAction directly rather than entering hit zones. It checks
		// the day only after the whole sequence.
		void Sweep(int day, params HitAction[] actions)
		{
			foreach (HitAction action in actions) cursor.PerformAction(action);
			Assert.Equal(day, manager.getCurrentDay());
		}
		// Prev, Next, origin steps forward from day 0 to 1 and then to 2. Next, Prev, origin steps
		// back to 1.
		Sweep(1, HitAction.PASSED_PREV, HitAction.PASSED_NEXT, HitAction.PASSED_ORIGIN);
		Sweep(2, HitAction.PASSED_PREV, HitAction.PASSED_NEXT, HitAction.PASSED_ORIGIN);
		Sweep(1, HitAction.PASSED_NEXT, HitAction.PASSED_PREV, HitAction.PASSED_ORIGIN);
		// The origin midway, a sweep that turns back, a release and an abort: no step.
		Sweep(1, HitAction.PASSED_PREV, HitAction.PASSED_ORIGIN, HitAction.PASSED_NEXT, HitAction.PASSED_ORIGIN);
		Sweep(1, HitAction.PASSED_PREV, HitAction.PASSED_NEXT, HitAction.PASSED_PREV, HitAction.PASSED_ORIGIN);
		Sweep(1, HitAction.PASSED_NEXT, HitAction.PASSED_PREV);
		cursor.OnMouseUp();
		Sweep(1, HitAction.PASSED_ORIGIN);
		Sweep(1, HitAction.PASSED_PREV, HitAction.PASSED_NEXT, HitAction.ABORT, HitAction.PASSED_ORIGIN);
	}
}
