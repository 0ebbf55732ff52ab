namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Properties;

/// <summary>
/// Provides information about the character level up data
/// </summary>
public interface ILevelupData : ICloneable
{
    /// <summary>
    /// Level-up data arrives as a single array property and is not broken out into fields.
    /// </summary>
    IArrayProperty Properties { get; }
}
