/// <summary>
/// Snow amounts in order from none through light and medium to heavy.
/// </summary>
[System.Serializable]
public enum ARSnow
{
	AR_SNOW_NONE, AR_SNOW_LIGHT, AR_SNOW_MEDIUM, AR_SNOW_HEAVY
};
