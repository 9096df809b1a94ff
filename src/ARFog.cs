/// <summary>
/// Fog levels in order from absent through light and medium to heavy.
/// </summary>
[System.Serializable]
public enum ARFog {
    AR_FOG_ABSENT,AR_FOG_LIGHT, AR_FOG_MEDIUM, AR_FOG_HEAVY
};
