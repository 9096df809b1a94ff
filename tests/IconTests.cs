/*
 * Checks how WeatherIcons scores and picks icon entries. A moment's conditions are six one-element
 * arrays, in the order day time, sky, precipitation, snow, wind and fog. ComputeScoreForArrays
 * compares them with a candidate entry's arrays, and Match returns the key of the best-scoring
 * entry. Icons resets Player and calls Main before handing back a new component. Entry builds
 * candidates that match Morning in every slot except the ones a test passes in.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class IconTests
{
	private static WeatherIcons Icons()
	{
		Player.Reset();
		WeatherIcons icons = new GameObject("Icons").AddComponent<WeatherIcons>();
		icons.Main();
		return icons;
	}

	/// <summary>A morning of partly cloudy sky, no rain or snow, light wind, no fog, as SetWeatherIcon builds it.</summary>
	private static readonly object[] Morning =
	{
		new[] { ARDayTime.AR_TIME_MORNING }, new[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY }, new[] { ARPrecipitation.AR_PRECIPITATION_NONE },
		new[] { ARSnow.AR_SNOW_NONE }, new[] { ARWind.AR_WIND_LIGHT }, new[] { ARFog.AR_FOG_ABSENT }
	};

	/// <summary>
	/// Both morning and noon are listed, so the time slot matches Morning. A null wind falls back
	/// to light wind, but fog is used exactly as given, null included, so a test can leave the fog
	/// slot empty.
	/// </summary>
	private static object[] Entry(ARFog[] fog, ARWind[] wind = null, ARSkyCondition sky = ARSkyCondition.AR_SKY_PARTLY_CLOUDY)
	{
		return new object[]
		{
			new[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON }, new[] { sky }, new[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new[] { ARSnow.AR_SNOW_NONE }, wind ?? new[] { ARWind.AR_WIND_LIGHT }, fog
		};
	}

	[Fact]
	public void EachSlotCountsByItsOwnWeightAndANullSlotCountsOne()
	{
		WeatherIcons icons = Icons();
		// Light fog misses Morning's absent fog, so the weighted 7 comes only from the five other
		// slots, which all match.
		Assert.Equal(7, icons.ComputeScoreForArrays(Morning, Entry(new[] { ARFog.AR_FOG_LIGHT })));
		// A null fog slot raises the same entry to 8, one more than a mismatched fog.
		Assert.Equal(8, icons.ComputeScoreForArrays(Morning, Entry(null)));
		// An entry of five nulls scores 0 against Morning.
		Assert.Equal(0, icons.ComputeScoreForArrays(Morning, new object[] { null, null, null, null, null }));
		icons.use_weights = false;
		// Without weights the five matching slots give 5, one apiece, and the mismatched fog adds
		// nothing.
		Assert.Equal(5, icons.ComputeScoreForArrays(Morning, Entry(new[] { ARFog.AR_FOG_LIGHT })));
	}

	[Fact]
	public void MatchPicksTheBestScoringKeyOrNothingWhenAllScoreZero()
	{
		WeatherIcons icons = Icons();
		var map = new Hashtable
		{
			["w"] = Entry(new[] { ARFog.AR_FOG_ABSENT }, new[] { ARWind.AR_WIND_STRONG }),
			["a"] = Entry(new[] { ARFog.AR_FOG_ABSENT }),
			["c"] = Entry(new[] { ARFog.AR_FOG_ABSENT }, null, ARSkyCondition.AR_SKY_CLOUDY)
		};
		// Only "a" matches in every slot: "w" misses on strong wind and "c" on cloudy sky.
		Assert.Equal("a", icons.Match(Morning, map));
		// A matching precipitation outweighs a matching time of day.
		object[] night = Entry(new[] { ARFog.AR_FOG_ABSENT });
		night[0] = new[] { ARDayTime.AR_TIME_NIGHT };
		object[] rain = Entry(new[] { ARFog.AR_FOG_ABSENT });
		rain[2] = new[] { ARPrecipitation.AR_PRECIPITATION_LIKELY };
		// Each entry misses exactly one slot, so the pick depends only on which miss costs more
		// under the weights.
		Assert.Equal("n", icons.Match(Morning, new Hashtable { ["n"] = night, ["r"] = rain }));
		object[] none = { new[] { ARDayTime.AR_TIME_NIGHT }, new[] { ARSkyCondition.AR_SKY_CLEAR }, new[] { ARPrecipitation.AR_PRECIPITATION_LIKELY },
			new[] { ARSnow.AR_SNOW_HEAVY }, new[] { ARWind.AR_WIND_STRONG }, new[] { ARFog.AR_FOG_HEAVY } };
		// Every slot of none misses Morning, so both keys score zero and Match returns an empty
		// key rather than either of them.
		Assert.Equal("", icons.Match(Morning, new Hashtable { ["x"] = none, ["y"] = none }));
	}
}
