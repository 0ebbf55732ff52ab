namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;
using CalroZo.Sdk.Properties;

/// <summary>
/// Provides information about the players current pet
/// </summary>
public interface IPet
{
    /// <summary>
    /// Gets the definition ID of the pet
    /// </summary>
    uint PetDid { get; }

    /// <summary>
    /// Gets the type of pet
    /// </summary>
    string PetType { get; }

    /// <summary>
    /// Gets whether or not the pet can be renamed
    /// </summary>
    bool CanRename { get; }

    /// <summary>
    /// Gets the name of the pet
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets a list of all the tricks the pet has
    /// </summary>
    IReadOnlyCollection<uint> TrickDids { get; }

    /// <summary>
    /// Gets a list of all the gear the pet has
    /// </summary>
    IReadOnlyCollection<uint> GearDids { get; }

    /// <summary>
    /// Gets all the properties for the pet
    /// </summary>
    IPropertyCollection PropertyCollection { get; }
}
