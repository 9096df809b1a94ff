/// <summary>
/// Element kinds an array can hold: scalars, strings, vectors, quaternions, colors.
/// </summary>
[System.Serializable]
public enum ArrayType {
    Float,
    Int32,
    Bool,
    String,
    Vector2,
    Vector3,
    Quaternion,
    Color
};
