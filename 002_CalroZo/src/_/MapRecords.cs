/*
 * Records the map controller (MapsterMap.cs) builds and hands to the map window: drawn markers,
 * crowdsourced pins with their scope, and the state snapshot of one update. Field names follow
 * the controller's calls.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using CalroZo.Mapster;

namespace 챑;

/// <summary>Difficulty tier of a pin or of the current instance; the default means unknown.</summary>
internal enum 첞
{
    챑 = 0,
    /// <summary>Heroic.</summary>
    첶 = 1,
    /// <summary>Epic and Legendary.</summary>
    첳 = 2,
}

/// <summary>Pin category for the hiding rules of AddCollectorMarkers.</summary>
internal enum 챕
{
    /// <summary>Areas and explorer zones.</summary>
    챑 = 0,
    /// <summary>Chests, bosses and NPCs.</summary>
    첶 = 1,
    /// <summary>Every other kind.</summary>
    첳 = 2,
}

/// <summary>A landblock-local position: landblock X (챑), Y (첶) and the local point (qg).</summary>
internal struct 첨
{
    public byte 챑;
    public byte 첶;
    public Vector3 qg;
}

/// <summary>One marker drawn on the map.</summary>
internal struct 첂
{
    public EntityKind 챑;
    /// <summary>Instance id, 0 for markers without an entity.</summary>
    public ulong pw;
    /// <summary>Label.</summary>
    public string px;
    /// <summary>Landblock X and Y (첶) of pz.</summary>
    public byte py;
    public byte 첶;
    public Vector3 pz;
    /// <summary>Persistent: kept on the map after the object moves out of range.</summary>
    public bool qa;
    /// <summary>A pin whose object has not been seen.</summary>
    public bool qb;
    /// <summary>Key of the custom icon in qd, 0 without one.</summary>
    public ulong qc;
    public byte[] qd;
    /// <summary>Trap positions of a cluster, and the control boxes it links to (qf).</summary>
    public 첨[] qe;
    public 첨[] qf;
    /// <summary>Built from a crowdsourced pin rather than a live entity.</summary>
    public bool 첳;
}

/// <summary>A crowdsourced pin.</summary>
internal readonly struct 첫
{
    public readonly EntityKind 챑;
    public readonly string aco;
    public readonly uint acp;
    public readonly byte acq;
    public readonly byte 첶;
    public readonly byte 첳;
    public readonly Vector3 acr;
    public readonly int acs;
    public readonly bool act;
    public readonly 챕 acu;
    public readonly uint acv;
    public readonly 첞 acw;
    public readonly ulong acx;
    public readonly ulong[] acy;

    /// <param name="kind">Marker kind.</param>
    /// <param name="label">Label, or null.</param>
    /// <param name="weenieId">Weenie of the object.</param>
    /// <param name="region">Region.</param>
    /// <param name="landblockX">Landblock X.</param>
    /// <param name="landblockY">Landblock Y.</param>
    /// <param name="position">Landblock-local position.</param>
    /// <param name="mapDid">Map DID the pin lies on.</param>
    /// <param name="persistent">Kept on the map like persistent markers.</param>
    /// <param name="category">Hiding category.</param>
    /// <param name="questDid">Quest DID, 0 for any.</param>
    /// <param name="tier">Tier, default for any.</param>
    /// <param name="placementId">Trap or box placement id, 0 without one.</param>
    /// <param name="boxes">Control boxes of a trap, or null.</param>
    public 첫(EntityKind kind, string label, uint weenieId, byte region, byte landblockX, byte landblockY, Vector3 position, int mapDid,
        bool persistent, 챕 category, uint questDid, 첞 tier, ulong placementId, ulong[] boxes)
    {
        챑 = kind;
        aco = label;
        acp = weenieId;
        acq = region;
        첶 = landblockX;
        첳 = landblockY;
        acr = position;
        acs = mapDid;
        act = persistent;
        acu = category;
        acv = questDid;
        acw = tier;
        acx = placementId;
        acy = boxes;
    }
}

/// <summary>Quest (챑) and tier (acn) of the current instance, which filter the pins.</summary>
internal sealed class 첡
{
    public readonly uint 챑;
    public readonly 첞 acn;

    public 첡(uint questDid, 첞 tier)
    {
        챑 = questDid;
        acn = tier;
    }
}

/// <summary>What the map window shows after one update.</summary>
internal sealed class MapState
{
    /// <summary>False while no character is in the world; the window then shows nothing else.</summary>
    public bool InWorld { get; set; }
    public bool HasMap { get; set; }
    public bool IsBlank { get; set; }
    public string AreaName { get; set; }
    public ulong MapImageId { get; set; }
    public int MapWidth { get; set; }
    public int MapHeight { get; set; }
    /// <summary>Landblock at the map's origin, and the origin's pixel offset.</summary>
    public int OriginLandblockX { get; set; }
    public int OriginLandblockY { get; set; }
    public int OffsetX { get; set; }
    public int OffsetY { get; set; }
    /// <summary>Pixels per world unit.</summary>
    public float Scale { get; set; } = 1f;
    public bool HasHeading { get; set; }
    public byte LandblockX { get; set; }
    public byte LandblockY { get; set; }
    public Vector3 Position { get; set; }
    public float Heading { get; set; }
    public 첂[] Markers { get; set; } = Array.Empty<첂>();
    public IReadOnlyList<PathSegment> Paths { get; set; } = Array.Empty<PathSegment>();
    public bool Recording { get; set; }
    public string PathsFolder { get; set; }
    public bool CrowdsourceEnabled { get; set; }
}
