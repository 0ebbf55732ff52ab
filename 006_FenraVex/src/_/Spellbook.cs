/*
 * Holds an immutable snapshot for one class id: ClassDid plus read-only collections of known and
 * prepared spell ids. Each With method builds a new instance through the private copy constructor
 * and swaps in one collection, so the original instance never changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace 죗;

internal sealed class Spellbook : CalroZo.Sdk.Ddo.ISpellbook
{
    public Spellbook(uint classDid)
    {
        ClassDid = classDid;
        KnownSpells = EmptyList;
        PreparedSpells = EmptyList;
    }

    /// <summary>
    /// Shares the existing collection references rather than copying them; the caller's object
    /// initializer then replaces one of them, which the private setters allow inside this class.
    /// </summary>
    private Spellbook(
        Spellbook other)
    {
        ClassDid = other.ClassDid;
        KnownSpells = other.KnownSpells;
        PreparedSpells = other.PreparedSpells;
    }

    /// <summary>
    /// A null input maps to the shared EmptyList. Any other input is copied into a new List, so
    /// later changes to the caller's source do not show through.
    /// </summary>
    private static IReadOnlyCollection<uint> ReadOnlyList(IEnumerable<uint> spells)
    {
        if (spells == null)
            return EmptyList;

        return new ReadOnlyCollection<uint>(new List<uint>(spells));
    }

    public uint ClassDid { get; private set; }
    public IReadOnlyCollection<uint> KnownSpells { get; private set; }
    public IReadOnlyCollection<uint> PreparedSpells { get; private set; }
    
    public Spellbook WithKnownSpells(IEnumerable<uint> spells)
    {
        return new Spellbook(this)
        {
            KnownSpells = ReadOnlyList(spells),
        };
    }

    public Spellbook WithPreparedSpells(IEnumerable<uint> spells)
    {
        return new Spellbook(this)
        {
            PreparedSpells = ReadOnlyList(spells),
        };
    }

    /// <summary>
    /// Example: with prepared [5, 7], the call (7, false) gives [5], (9, true) gives [5, 9], and
    /// (5, true) returns this same instance. Remove drops only the first match, so a duplicate that
    /// came in through WithPreparedSpells survives one removal.
    /// </summary>
    public Spellbook WithPreparedSpell(uint spellId, bool prepared)
    {
        var preparedSpells = new List<uint>(PreparedSpells);

        bool isPrepared = preparedSpells.Contains(spellId);

        if (prepared == isPrepared)
            return this;

        if (prepared)
            preparedSpells.Add(spellId);
        else
            preparedSpells.Remove(spellId);

        return new Spellbook(this)
        {
            PreparedSpells = new ReadOnlyCollection<uint>(preparedSpells),
        };
    }

    /// <summary>
    /// This list is shared by every instance with an empty collection, and static initialization
    /// fills it before any constructor uses it.
    /// </summary>
    private static readonly ReadOnlyCollection<uint> EmptyList = new(new List<uint>());
}
