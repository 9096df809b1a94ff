/// <summary>
/// Precipitation chance in order from none through isolated and scattered to very likely.
/// </summary>
[System.Serializable]
public enum ARPrecipitation{
	AR_PRECIPITATION_NONE,
	AR_PRECIPITATION_ISOLATED,
	AR_PRECIPITATION_SCATTERED,
	AR_PRECIPITATION_LIKELY,
	AR_PRECIPITATION_VERY_LIKELY
} ;
