/*
 * Records of client memory as the Ddo layer reads them: entity headers with their properties, the
 * party and its members, friends and guild, and a raw byte copy of a native array.
 */
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

namespace FenraVex.Ddo.Native;

internal sealed class NativeEntity
{
    public ulong Id { get; set; }

    public ulong OwnerId { get; set; }

    public IPropertyCollection Properties { get; set; }

    public IProperty GetProperty(uint propertyId) => Properties?.GetProperty(propertyId);

    public IBitFieldProperty GetBitFieldProperty(uint propertyId) => Properties?.GetBitFieldProperty(propertyId);

    public IInt32Property GetInt32Property(uint propertyId) => Properties?.GetInt32Property(propertyId);
}

internal sealed class NativePartyMember : IPartyMember
{
    public ulong Id { get; set; }

    public string Name { get; set; }

    public bool IsLeader { get; set; }

    public int HitPoints { get; set; }

    public int MaxHitPoints { get; set; }

    public int SpellPoints { get; set; }

    public int MaxSpellPoints { get; set; }

    public int KiPoints { get; set; }

    public int MaxKiPoints { get; set; }

    public ILocation Location { get; set; }
}

internal sealed class NativeParty
{
    public PartyType Type { get; set; }

    public bool IsLeader { get; set; }

    public int MaxSize { get; set; }

    public List<NativePartyMember> Members { get; set; } = new();
}

internal sealed class NativeSocial
{
    public Dictionary<ulong, string> Notes { get; set; } = new();

    public IDdoGuild Guild { get; set; }

    public List<IDdoGuildMember> GuildMembers { get; set; } = new();
}

/// <summary>A byte copy of a native array and whether the last update changed it.</summary>
internal sealed class RawBlock
{
    public byte[] Raw { get; private set; }

    public bool Changed { get; private set; }

    public void SetRaw(byte[] raw) => Raw = raw;

    public void SetChanged(bool changed) => Changed = changed;
}
