/*
 * Holds one party member's id, vitals, leader flag and location, copied from two structs in client
 * memory on each Update. The name is read through its pointer, scrubbed and cached on first
 * access.
 */
using System;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;

namespace 죛;

internal class PartyMember : IPartyMember
{
    private nint _namePointer;

    private string _name;

    public ulong Id { get; set; }

    public string Name
    {
        get
        {
            // Once the name is cached, later Update calls do not change it.
            if (_name != null)
            {
                return _name;
            }
            string text = global::줅.죗.fv(_namePointer);
            _name = CalroZo.Sdk.Ddo.NameGenerator.ScrubString(text, false);
            return _name;
        }
    }

    public int HitPoints { get; set; }

    public int MaxHitPoints { get; set; }

    public int SpellPoints { get; set; }

    public int MaxSpellPoints { get; set; }

    public int KiPoints { get; set; }

    public int MaxKiPoints { get; set; }

    public bool IsLeader { get; set; }

    public ILocation Location { get; set; }

    public ulong Tag { get; set; }

    public PartyMember(nint memberPtr, nint positionPtr)
    {
        this.Update(memberPtr, positionPtr);
    }

    /// <summary>
    /// Both pointers must point at readable structs, since each is copied whole at the start.
    /// IsLeader is true only when 줅 is 0. Location is created once and then updated in place, so a
    /// held reference keeps following the member.
    /// </summary>
    public unsafe void Update(nint memberPtr, nint positionPtr)
    {
        global::죭.죌 position = *(global::죭.죌*)(void*)positionPtr;
        global::죭.PartyMemberRecord member = *(global::죭.PartyMemberRecord*)(void*)memberPtr;
        _namePointer = position.dqz;
        Id = position.dra;
        HitPoints = member.drc;
        MaxHitPoints = member.drd;
        SpellPoints = member.죮;
        MaxSpellPoints = member.죛;
        KiPoints = member.죭;
        MaxKiPoints = member.죁;
        IsLeader = member.줐 == 0;
        if (Location == null)
        {
            Location = new FenraVex.Ddo.Models.Location(position);
        }
        else
        {
            (Location as FenraVex.Ddo.Models.Location).Update(position);
        }
    }
}
