namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;

/// <summary>
/// A character spellbook for one class: the class definition ID, all known spells and
/// the subset currently prepared.
/// </summary>
public interface ISpellbook
{
    uint ClassDid { get; }
    IReadOnlyCollection<uint> KnownSpells { get; }
    IReadOnlyCollection<uint> PreparedSpells { get; }
}
