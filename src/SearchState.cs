/// <summary>
/// Search flow stages, from idle through text entry to choosing a result.
/// </summary>
[System.Serializable]
public enum SearchState {
	IDLE, START_ENTERING_TEXT, ENTERING_TEXT, FINISHED_ENTERING_TEXT, SELECTING_RESULT, SELECTING_RESULT_WAITING
};
