/// <summary>
/// Four times of day, in order from night to afternoon.
/// </summary>
[System.Serializable]
public enum ARDayTime{
    AR_TIME_NIGHT, AR_TIME_MORNING, AR_TIME_NOON, AR_TIME_AFTERNOON
};
