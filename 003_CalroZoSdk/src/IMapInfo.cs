/*
 * Read-only map placement given in pixel, landblock and world terms, plus map, area, quest and
 * chapter ids; the quest and chapter ids are nullable, and Refresh is its only method.
 */
#region Using Directives

using System.Numerics;

#endregion

namespace CalroZo.Sdk;

public interface IMapInfo
{
    int PlayerMapOffsetPixelsX { get; }
    int PlayerMapOffsetPixelsY { get; }
    uint MapLandblockOffsetX { get; }
    uint MapLandblockOffsetY { get; }
    int MapPixelOffsetX { get; }
    int MapPixelOffsetY { get; }
    float MapScale { get; }

    byte Region { get; }
    /// <summary>
    /// The player's landblock coordinates are single bytes, so each runs from 0 to 255.
    /// </summary>
    byte PlayerLandblockX { get; }
    byte PlayerLandblockY { get; }

    bool IsIndoors { get; }

    Vector3 Position { get; }
    Quaternion Rotation { get; }

    uint MapImageId { get; }
    uint AreaDid { get; }
    uint? CurrentQuestDid { get; }
    uint? CurrentChapterDid { get; }

    float Heading { get; }

    bool IsValid { get; }

    void Refresh();
}
