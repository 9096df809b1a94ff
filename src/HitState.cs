/// <summary>
/// Hit progress: ZERO, or two stages each toward next or previous.
/// </summary>
[System.Serializable]
public enum HitState {
	ZERO, NEXT_0, NEXT_1, PREV_0, PREV_1
};
