/// <summary>
/// Sky cover in five ordered steps, from cloudy to clear.
/// </summary>
[System.Serializable]
public enum ARSkyCondition{
    AR_SKY_CLOUDY, AR_SKY_MOSTLY_CLOUDY, AR_SKY_PARTLY_CLOUDY, AR_SKY_MOSTLY_CLEAR, AR_SKY_CLEAR
};
