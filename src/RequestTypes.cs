/// <summary>
/// Request kinds: ping, reverse geocoding, forecast, and search.
/// </summary>
[System.Serializable]
public enum RequestTypes {
	REQUEST_TYPE_PING,
	REQUEST_TYPE_REVERSE_GEOCODING,
	REQUEST_TYPE_FORECAST,
	REQUEST_TYPE_SEARCH
};
