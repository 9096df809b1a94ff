/*
 * Picks a one-character icon string for a forecast by scoring the forecast against a table of
 * condition templates, then shows the best-scoring key on a TextMesh. Start builds
 * charToForecastMap, whose values are six-slot arrays in the fixed order day time, sky,
 * precipitation, snow, wind, fog. SetWeatherIcon packs the incoming forecast into the same six
 * slots, one value each. Match then gets a score for every key from ComputeScoreForArrays, which
 * sums per-slot hits from CountOccurrences scaled by the matching entry in weights. The chosen key
 * is cached on the Forecast's weather_icon, and a repeat call with the same time and conditions
 * returns without touching the text.
 */
using UnityEngine;
using System.Collections;
using Array = UnityScript.Lang.Array;

[System.Serializable]
public class WeatherIcons : MonoBehaviour {

	/// <summary>
	/// Keyed by the string that becomes the TextMesh text. Each value is an object[] of six slots,
	/// and each slot is either an enum array of accepted values or null. initCharToForecastMap
	/// replaces the whole table, so anything assigned here before Start is discarded.
	/// </summary>
	public Hashtable charToForecastMap;
	
	/// <summary>
	/// SetWeatherIcon writes to this on every refresh, so it has to be assigned before the first
	/// call.
	/// </summary>
	public TextMesh weather_icon_text;
	/// <summary>
	/// When false, or when weights is null, each matching or null slot adds exactly 1, so the best
	/// possible score is 6.
	/// </summary>
	public bool use_weights = true;
	/// <summary>
	/// Index i weighs slot i of the templates, so the slot order must stay day time, sky,
	/// precipitation, snow, wind, fog, and the length must be at least six. A new array is all
	/// zeros, which makes every weighted score 0 and leaves Match returning string.Empty until Main
	/// or the inspector supplies values.
	/// </summary>
	public float[] weights = new float[6];
	/// <summary>
	/// Last forecast shown; it is compared field by field against the next one so repeated matching
	/// can be skipped.
	/// </summary>
	private Forecast current_forecast;
	private ARDayTime current_day_time;
	/// <summary>
	/// The current forecast packed into the six template slots, one single-element array per slot;
	/// rebuilt on each refresh.
	/// </summary>
	private Array forecastArray;
	
	/// <summary>
	/// Normalizes a slot value to UnityScript's Array, which gives the length and indexer that the
	/// scoring loops use. Template slots arrive as typed enum arrays, so they take the System.Array
	/// cast and conversion. A value that is not an array makes that cast throw
	/// InvalidCastException.
	/// </summary>
	private static Array ToLangArray(object value)
	{
		Array langArray = value as Array;
		if (langArray != null)
		{
			return langArray;
		}
		return (System.Array)value;
	}
	
	/// <summary>
	/// Counts every pair of elements, one from each array, whose ToString results are equal, so
	/// enum values are compared by name. With a single forecast value in sub_array_A this gives 1
	/// if the template lists that value and 0 otherwise; a value listed twice in sub_array_B would
	/// count 2.
	/// </summary>
	public virtual int CountOccurrences(Array sub_array_A, Array sub_array_B)
	{
		int count = 0;
		foreach (object condition_A in sub_array_A)
		{
			string condition_str_A = condition_A.ToString();
			for (int i = 0; i < sub_array_B.length; i++)
			{
				string condition_str_B = sub_array_B[i].ToString();
				
				if (string.Equals(condition_str_A, condition_str_B))
				{
					count++;
				}
			}
		}
		return count;
	}
	
	/// <summary>
	/// Scores one forecast against one template slot by slot and returns the weighted sum truncated
	/// to int. Arrays of different lengths score 0 after a log line, and since Match only keeps
	/// scores above 0, such a template can never be chosen.
	/// </summary>
	public virtual int ComputeScoreForArrays(Array array_A, Array array_B)
	{
		int count = 0;
		float score = 0;
		if (array_A.length != array_B.length)
		{
			Debug.Log("WARNING: arrays sizes do not match.");
			return count;
		}
		
		for (int element_idx = 0; element_idx < array_A.length; element_idx++)
		{
			count = 0;
			// A null template slot counts as one hit without looking at the forecast, so it earns
			// the same full weight as an exact match and acts as any value. Only array_B is
			// checked for null; array_A slots go straight to ToLangArray.
			if (null == array_B[element_idx])
			{
				count++;
			}
			else
			{
				count += CountOccurrences(ToLangArray(array_A[element_idx]), ToLangArray(array_B[element_idx]));
			}
			
			// Each slot's matches are scaled by that slot's weight alone and added up; the total is
			// truncated to int at the end. With weights 1, 2, 2, 1.5, 1.25, 1 and per-slot matches
			// 1, 1, 1, 1, 1, 0, the score is 7.75, so 7.
			if (weights != null && use_weights)
			{
				score += count * weights[element_idx];
			}
			else
			{
				score += count;
			}
		}
		
		return (int)score;
	}
	
	/// <summary>
	/// Returns the key with the highest score, or string.Empty when no key scores above 0. Only a
	/// strictly higher score replaces the leader, so when truncated scores are equal, the key met
	/// first in the Hashtable's enumeration wins, and that order is not guaranteed to follow
	/// insertion. The parameter shadows the field of the same name.
	/// </summary>
	public virtual string Match(Array forecastData, Hashtable charToForecastMap)
	{
		int max_match_score = 0;
		int current_match_score = 0;
		string match_icon = string.Empty;
		
		foreach (object key in charToForecastMap.Keys)
		{
			string key_str = (string)key;
			current_match_score = ComputeScoreForArrays(forecastData, ToLangArray(charToForecastMap[key_str]));

			// With weights 1, 2, 2, 1.5, 1.25, 1 and a forecast of night, partly cloudy, no
			// precipitation, no snow, light wind and fog absent, '!' scores 1+2+2+1.5+1.25+1 =
			// 8.75, so 8. 'c' gets 1.25 for its null wind slot but 0 for fog, ending at 7.75, so
			// 7, and '!' takes the lead.
			if (current_match_score > max_match_score)
			{
				max_match_score = current_match_score;
				match_icon = key_str;
			}
		}
		
		return match_icon;
	}
	
	/// <summary>
	/// A forecast that already carries weather_icon is shown without scoring. Otherwise the matched
	/// key is written back onto that forecast, so passing the same Forecast object again skips
	/// Match. The table must already be built by Start when a match is needed, because Match
	/// enumerates its keys.
	/// </summary>
	public virtual void SetWeatherIcon(Forecast forecast, ARDayTime dayTime)
	{
		if (null == current_forecast)
		{
			current_forecast = forecast;
		}
		else
		{
			//Do not update when weather and time are the same
			if (current_day_time == dayTime
				&& current_forecast.sky == forecast.sky
				&& current_forecast.precipitation == forecast.precipitation
				&& current_forecast.snow == forecast.snow
				&& current_forecast.wind == forecast.wind
				&& current_forecast.fog == forecast.fog)
			{
				// Only the time and these five fields decide whether to refresh; a forecast that
				// differs only in other fields, weather_icon included, leaves the text unchanged.
				return;
			}
		}
		
		// Stored before matching so that the next call compares against this forecast;
		// weather_icon below is read from and written to this same object.
		current_forecast = forecast;
		current_day_time = dayTime;
		// Slot order must mirror the templates and weights. Each slot holds one value, so
		// CountOccurrences gives 0 or 1 per slot.
		forecastArray = new object[]
		{
			new ARDayTime[] { dayTime },
			new ARSkyCondition[] { forecast.sky },
			new ARPrecipitation[] { forecast.precipitation },
			new ARSnow[] { forecast.snow },
			new ARWind[] { forecast.wind },
			new ARFog[] { forecast.fog }
		};
		
		if (null != current_forecast.weather_icon)
		{
			weather_icon_text.text = current_forecast.weather_icon;
		}
		else
		{
			// An empty result is cached as well, since it is not null, and later calls with this
			// forecast object show it without matching again.
			current_forecast.weather_icon = Match(forecastArray, charToForecastMap);
			weather_icon_text.text = current_forecast.weather_icon;
		}
	}
	
	public virtual void Start()
	{
		initCharToForecastMap();
	}
	
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Each entry lists, per slot, the values that count as a hit, and a null slot matches
	/// anything. Pairs such as 'a' and 'A' differ only in sky, partly cloudy against mostly clear.
	/// The night entries c, e, g, i, k, m and o accept both partly and mostly cloudy, while entries
	/// with a null day time, such as 'C', accept any time. A new key needs all six slots in this
	/// order, or it scores 0.
	/// </summary>
	public virtual void initCharToForecastMap()
	{
		charToForecastMap = new Hashtable();

		charToForecastMap["a"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			null
		};

		charToForecastMap["A"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			null
		};

		charToForecastMap["b"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_LIGHT, ARFog.AR_FOG_MEDIUM }
		};

		charToForecastMap["B"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_LIGHT, ARFog.AR_FOG_MEDIUM }
		};

		charToForecastMap["c"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_LIGHT, ARFog.AR_FOG_MEDIUM, ARFog.AR_FOG_HEAVY }
		};

		charToForecastMap["C"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_LIGHT, ARFog.AR_FOG_MEDIUM, ARFog.AR_FOG_HEAVY }
		};

		charToForecastMap["d"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_WINDY, ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			null
		};

		charToForecastMap["D"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_WINDY, ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			null
		};

		charToForecastMap["e"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_WINDY, ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			null
		};

		charToForecastMap["E"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_WINDY, ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			null
		};

		charToForecastMap["f"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_ISOLATED, ARPrecipitation.AR_PRECIPITATION_SCATTERED },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			null
		};

		charToForecastMap["F"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_ISOLATED, ARPrecipitation.AR_PRECIPITATION_SCATTERED },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			null
		};

		charToForecastMap["g"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_ISOLATED, ARPrecipitation.AR_PRECIPITATION_SCATTERED },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			null
		};

		charToForecastMap["G"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_ISOLATED, ARPrecipitation.AR_PRECIPITATION_SCATTERED },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			null
		};

		charToForecastMap["h"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_LIGHT, ARSnow.AR_SNOW_MEDIUM },
			null,
			null
		};

		charToForecastMap["H"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_LIGHT, ARSnow.AR_SNOW_MEDIUM },
			null,
			null
		};

		charToForecastMap["i"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_LIGHT, ARSnow.AR_SNOW_MEDIUM },
			null,
			null
		};

		charToForecastMap["I"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_LIGHT, ARSnow.AR_SNOW_MEDIUM },
			null,
			null
		};

		charToForecastMap["j"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_LIKELY, ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_LIGHT, ARWind.AR_WIND_BREEZE },
			null
		};

		charToForecastMap["J"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_LIKELY, ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_LIGHT, ARWind.AR_WIND_BREEZE },
			null
		};

		charToForecastMap["k"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_LIKELY, ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_LIGHT, ARWind.AR_WIND_BREEZE },
			null
		};

		charToForecastMap["K"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_LIKELY, ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_LIGHT, ARWind.AR_WIND_BREEZE },
			null
		};

		charToForecastMap["l"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_HEAVY },
			null,
			null
		};

		charToForecastMap["L"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_HEAVY },
			null,
			null
		};

		charToForecastMap["m"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_HEAVY },
			null,
			null
		};

		charToForecastMap["M"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_HEAVY },
			null,
			null
		};

		charToForecastMap["n"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_LIKELY, ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_WINDY, ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			null
		};

		charToForecastMap["N"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_LIKELY, ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_WINDY, ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			null
		};

		charToForecastMap["o"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_LIKELY, ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_WINDY, ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			null
		};

		charToForecastMap["O"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_LIKELY, ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_WINDY, ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			null
		};

		charToForecastMap["z"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR, ARSkyCondition.AR_SKY_PARTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_MEDIUM, ARFog.AR_FOG_HEAVY }
		};

		charToForecastMap["Z"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_MEDIUM, ARFog.AR_FOG_HEAVY }
		};

		// The digit keys and the last two entries all require fog absent. 'b', 'B', 'c', 'C', 'z'
		// and 'Z' list fog levels, and the rest leave fog null. With fog absent, the fog-listing
		// entries lose that slot while null-fog entries still earn it.
		charToForecastMap["0"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};

		charToForecastMap["1"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};

		// At noon, mostly clear, with no precipitation or snow, fog absent and any wind, Main's
		// weights give both 'A' and this entry 8.75, truncated to 8. Whichever of the two Match
		// meets first keeps the lead.
		charToForecastMap["2"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_MORNING, ARDayTime.AR_TIME_NOON, ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};

		charToForecastMap["3"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};

		charToForecastMap["5"] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_MOSTLY_CLEAR, ARSkyCondition.AR_SKY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_ISOLATED, ARPrecipitation.AR_PRECIPITATION_SCATTERED },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};

		charToForecastMap["6"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};

		charToForecastMap["9"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_AFTERNOON },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			null,
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};

		charToForecastMap[","] = new object[] {
			null,
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_CLEAR },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_VERY_WINDY, ARWind.AR_WIND_STRONG },
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};

		charToForecastMap["!"] = new object[] {
			new ARDayTime[] { ARDayTime.AR_TIME_NIGHT },
			new ARSkyCondition[] { ARSkyCondition.AR_SKY_PARTLY_CLOUDY, ARSkyCondition.AR_SKY_MOSTLY_CLOUDY },
			new ARPrecipitation[] { ARPrecipitation.AR_PRECIPITATION_NONE },
			new ARSnow[] { ARSnow.AR_SNOW_NONE },
			new ARWind[] { ARWind.AR_WIND_LIGHT, ARWind.AR_WIND_BREEZE },
			new ARFog[] { ARFog.AR_FOG_ABSENT }
		};
	}
	
	/// <summary>
	/// Sky and precipitation count double, snow 1.5 and wind 1.25, so a template that hits or is
	/// null in every slot tops out at 8.75, truncated to 8. This writes six entries, so weights
	/// needs at least that length, and any inspector values are overwritten.
	/// </summary>
	public virtual void Main()
	{
		weights[0] = 1.0f;
		weights[1] = 2.0f;
		weights[2] = 2.0f;
		weights[3] = 1.5f;
		weights[4] = 1.25f;
		weights[5] = 1.0f;
	}
}
