/// <summary>
/// Wind strength in five ordered steps, from light to strong.
/// </summary>
[System.Serializable]
public enum ARWind{
	AR_WIND_LIGHT, AR_WIND_BREEZE, AR_WIND_WINDY, AR_WIND_VERY_WINDY, AR_WIND_STRONG
};
