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
internal enum DifficultyTier
{
    챑 = 0,
    /// <summary>Heroic.</summary>
    첶 = 1,
    /// <summary>Epic and Legendary.</summary>
    첳 = 2,
}

/// <summary>Pin category for the hiding rules of AddCollectorMarkers.</summary>
internal enum PinCategory
{
    /// <summary>Areas and explorer zones.</summary>
    챑 = 0,
    /// <summary>Chests, bosses and NPCs.</summary>
    첶 = 1,
    /// <summary>Every other kind.</summary>
    첳 = 2,
}

/// <summary>A landblock-local position: landblock X, Y and the local point.</summary>
internal struct LandblockPoint
{
    public byte LandblockX;
    public byte LandblockY;
    public Vector3 Position;
}

/// <summary>One marker drawn on the map.</summary>
internal struct MarkerRecord
{
    public EntityKind Kind;
    /// <summary>Instance id, 0 for markers without an entity.</summary>
    public ulong Id;
    /// <summary>Label.</summary>
    public string Label;
    /// <summary>Landblock X and Y of Position.</summary>
    public byte LandblockX;
    public byte LandblockY;
    public Vector3 Position;
    /// <summary>Persistent: kept on the map after the object moves out of range.</summary>
    public bool Persistent;
    /// <summary>A pin whose object has not been seen.</summary>
    public bool Unseen;
    /// <summary>Key of the custom icon in IconData, 0 without one.</summary>
    public ulong IconKey;
    public byte[] IconData;
    /// <summary>Trap positions of a cluster, and the control boxes it links to (Boxes).</summary>
    public LandblockPoint[] Traps;
    public LandblockPoint[] Boxes;
    /// <summary>Built from a crowdsourced pin rather than a live entity.</summary>
    public bool Crowdsourced;
}

/// <summary>A crowdsourced pin.</summary>
internal readonly struct CrowdPin
{
    public readonly EntityKind Kind;
    public readonly string Label;
    public readonly uint WeenieId;
    public readonly byte Region;
    public readonly byte LandblockX;
    public readonly byte LandblockY;
    public readonly Vector3 Position;
    public readonly int MapDid;
    public readonly bool Persistent;
    public readonly PinCategory Category;
    public readonly uint QuestDid;
    public readonly DifficultyTier Tier;
    public readonly ulong PlacementId;
    public readonly ulong[] Boxes;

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
    public CrowdPin(EntityKind kind, string label, uint weenieId, byte region, byte landblockX, byte landblockY, Vector3 position, int mapDid,
        bool persistent, PinCategory category, uint questDid, DifficultyTier tier, ulong placementId, ulong[] boxes)
    {
        Kind = kind;
        Label = label;
        WeenieId = weenieId;
        Region = region;
        LandblockX = landblockX;
        LandblockY = landblockY;
        Position = position;
        MapDid = mapDid;
        Persistent = persistent;
        Category = category;
        QuestDid = questDid;
        Tier = tier;
        PlacementId = placementId;
        Boxes = boxes;
    }
}

/// <summary>Quest and tier of the current instance, which filter the pins.</summary>
internal sealed class PinScope
{
    public readonly uint QuestDid;
    public readonly DifficultyTier Tier;

    public PinScope(uint questDid, DifficultyTier tier)
    {
        QuestDid = questDid;
        Tier = tier;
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
    public MarkerRecord[] Markers { get; set; } = Array.Empty<MarkerRecord>();
    public IReadOnlyList<PathSegment> Paths { get; set; } = Array.Empty<PathSegment>();
    public bool Recording { get; set; }
    public string PathsFolder { get; set; }
    public bool CrowdsourceEnabled { get; set; }
}
