/*
 * Starts the app with the system language set to Italian. It checks that both month labels show
 * the Italian abbreviation for the current month, that the connection manager reports "it", and
 * that the small location label eventually shows the Italian place name.
 */
using System;
using UnityEngine;
using Xunit;

public class LocaleTests
{
	[Fact]
	public void AnItalianPhoneGetsItalianMonthsAndPlaceNames()
	{
		App.Start(tweak: () => Application.systemLanguage = SystemLanguage.Italian);
		string[] months = { "Gen", "Feb", "Mar", "Apr", "Mag", "Giu", "Lug", "Ago", "Set", "Ott", "Nov", "Dic" };
		Assert.Equal(months[DateTime.Now.Month - 1], App.Text("Month"));
		Assert.Equal(months[DateTime.Now.Month - 1], App.Text("MonthSmall"));
		Assert.Equal("it", App.Get<ConnectionManager>("ConnectionManager").GetCurrentLocale());
		Assert.True(App.Until(() => App.Text("LocationSmall") == "Praga"), App.Text("LocationSmall"));
	}
}
