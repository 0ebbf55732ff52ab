namespace CalroZo.Sdk.Common;

/// <summary>
/// Types of world library variables.
/// </summary>
public enum WorldLibraryVariableType : byte
{
    Reference = 1,
    Integer = 2,
    Float = 3,
    Long = 130,
    Type131 = 131,
    Timestamp = 195
}
