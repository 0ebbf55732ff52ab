namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Properties;

/// <summary>
/// Provides the definition of the properties for a character
/// </summary>
public interface ICharacter
{
    /// <summary>
    /// Character instance ID
    /// </summary>
    ulong Id { get; }

    /// <summary>
    /// Character's definition ID
    /// </summary>
    uint Did { get; }

    /// <summary>
    /// Character's name
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Character's properties
    /// </summary>
    IPropertyCollection Properties { get; }
}
