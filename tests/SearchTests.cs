/*
 * Tests SearchManager on its own. Search builds a fresh component, loads the atlases, sets the
 * limit and text, marks typing as finished and runs one Update, which performs the lookup. Found
 * then reads the first num_found results back in order.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class SearchTests
{
	/// <summary>The atlas of the query's first letter, searched as SearchManager does once the text is entered.</summary>
	private static SearchManager Search(string text, int limit = 15)
	{
		Player.Reset();
		SearchManager search = new GameObject("Search").AddComponent<SearchManager>();
		search.InitAtlases();
		search.max_found = limit;
		search.searchText = text;
		search.searchState = SearchState.FINISHED_ENTERING_TEXT;
		search.Update();
		return search;
	}

	private static string[] Found(SearchManager search)
	{
		return Enumerable.Range(0, search.num_found).Select(search.GetResultAtIndex).ToArray();
	}

	[Fact]
	public void GetCitiesMatchesThePrefixThenTheStateAndStopsAtTheLimit()
	{
		// A lower-case prefix matches capitalised city names, and the three Springfields come back
		// in the order IL, MA, MO.
		Assert.Equal(new[] { "Springfield, IL USA", "Springfield, MA USA", "Springfield, MO USA" }, Found(Search("spr")));
		// Leading blanks are ignored, and the text after the comma narrows the results by state.
		Assert.Equal(new[] { "Springfield, IL USA" }, Found(Search(" Spr, il")));
		Assert.Equal(new[] { "Boston, MA USA" }, Found(Search("bos, ma")));
		// Without a state both Bostons come back, the USA one first.
		Assert.Equal(new[] { "Boston, MA USA", "Boston, LIN United Kingdom" }, Found(Search("Boston")));
		Assert.Equal(new[] { "Praha, Czech Republic" }, Found(Search("praha")));
		// With the limit at 2, a one-letter query stops after two results.
		Assert.Equal(2, Search("s", 2).num_found);
		// A well-formed query with no match still leaves the search in SELECTING_RESULT.
		Assert.Equal(SearchState.SELECTING_RESULT, Search("Sxx, nowhere").searchState);
	}

	[Fact]
	public void EveryLetterHasAnAtlasAndAQueryWithNoneOrABlankOneEndsTheSearch()
	{
		Assert.All("ABCDEFGHIJKLMNOPQRSTUVWXYZ", letter => Assert.NotEqual(0, Search(letter.ToString()).num_found));
		// A first letter with no atlas, here Å, and a query of only blanks both end in IDLE.
		Assert.Equal(SearchState.IDLE, Search("Århus").searchState);
		Assert.Equal(SearchState.IDLE, Search("   ").searchState);
	}

	[Fact]
	public void SelectingAResultWithBadCoordinatesIsNotAValidSelection()
	{
		SearchManager search = Search("Boston");
		search.SelectResult(0);
		Assert.True(search.validSelection);
		Assert.Equal(("Boston", 42.3601f, -71.0589f), (search.selectedLocationName, search.selectedLatitude, search.selectedLongitude));
		// The same row selected under it-IT gives the same coordinates, so reading them does not
		// follow the current culture.
		CultureInfo.CurrentCulture = new CultureInfo("it-IT");
		try { search.SelectResult(0); }
		finally { CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; }
		Assert.Equal((42.3601f, -71.0589f), (search.selectedLatitude, search.selectedLongitude));
		// A word in place of the longitude, or a lone dash in place of the latitude, leaves the
		// selection invalid.
		search.resultsCoordinates[1] = "52.9789,north";
		search.SelectResult(1);
		Assert.False(search.validSelection);
		search.resultsCoordinates[1] = "-,-0.0266";
		search.SelectResult(1);
		Assert.False(search.validSelection);
		// After an empty query, selecting row 0 is invalid too.
		search.getCities("", 5);
		search.SelectResult(0);
		Assert.False(search.validSelection);
	}
}
