/// <summary>
/// Selected social network, or NONE; other members use two-letter codes.
/// </summary>
[System.Serializable]
public enum SOCIAL_NETWORK_TYPE {
    NONE, FB, TW, GP
};
