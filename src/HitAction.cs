/// <summary>
/// Hit outcomes: passed origin, passed previous, passed next, or abort.
/// </summary>
[System.Serializable]
public enum HitAction {
	PASSED_ORIGIN, PASSED_PREV, PASSED_NEXT, ABORT        
};
