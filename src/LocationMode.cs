/// <summary>
/// Location source in use: none, current, favourite, or searched.
/// </summary>
[System.Serializable]
public enum LocationMode {
	NO_LOCATION,
	CURRENT_LOCATION,
	FAVOURITE_LOCATION,
	SEARCH_LOCATION
};
