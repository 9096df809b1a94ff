/// <summary>
/// Unit used for temperatures: Celsius or Fahrenheit.
/// </summary>
[System.Serializable]
public enum TemperatureUnits {
	CELSIUS, FAHRENHEIT
};
