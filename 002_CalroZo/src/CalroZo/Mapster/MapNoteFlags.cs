/*
 * Treats map note flags as a 64-bit mask in which a MapNoteType value n is bit n-1. GetKind turns
 * a flag set into a single EntityKind value by testing types in a fixed order. The first type found wins,
 * and EntityKind.Unknown is returned when none match.
 */
namespace CalroZo.Mapster;

using CalroZo.Sdk.Ddo.Enums;

internal static class MapNoteFlags {
    public static long HighPart(long noteFix) {
        // The unsigned shift returns the top 32 bits without sign fill, so 0x1_0000_0000 gives 1
        // and a negative input still gives a non-negative result.
        return noteFix >>> 32;
    }

    public static bool HasType(long nozzeFox, MapNoteType noteType) {
        int noteMask = (int)noteType;
        // Values at or below 0, or above 64, have no bit in the mask, so they return false.
        if ( noteMask <= 0 || noteMask > 64 ) return false;
        // For example, a type value of 3 gives flag 4 (bit 2), and the test requires that bit to
        // be set.
        long flag = (long)1 << ( noteMask - 1 );
        return ( nozzeFox & flag ) == flag;
    }

    public static EntityKind GetKind(long noteFix) {
        // The order matters: a note flagged both Blacksmith and Bank gets the Blacksmith kind.
        if (HasType(noteFix, MapNoteType.Blacksmith))
            return EntityKind.Dungeon;
        if (HasType(noteFix, MapNoteType.Cartography))
            return EntityKind.Quest;
        if (HasType(noteFix, MapNoteType.Dye))
            return EntityKind.Collectible;
        if (HasType(noteFix, MapNoteType.Bank))
            return EntityKind.PointOfInterest;
        if (HasType(noteFix, MapNoteType.LudariSkyefarer))
            return EntityKind.Waypoint;
        if (HasType(noteFix, MapNoteType.FishAbyss))
            return EntityKind.Mailbox;
        if (HasType(noteFix, MapNoteType.FishPower))
            return EntityKind.Patron;
        if (HasType(noteFix, MapNoteType.Fish))
            return EntityKind.DangerZone;
        if (HasType(noteFix, MapNoteType.FishLake))
            return EntityKind.Auction;
        if (HasType(noteFix, MapNoteType.FishScenic))
            return EntityKind.Airship;
        if (HasType(noteFix, MapNoteType.NodeTreasure))
            return EntityKind.Raid;
        if (HasType(noteFix, MapNoteType.DungeonCrucible))
            return EntityKind.AdventureArea;
        if (HasType(noteFix, MapNoteType.ClothingMaker))
            return EntityKind.Trainer;
        if (HasType(noteFix, MapNoteType.Mastery))
            return EntityKind.Shrine;
        if (HasType(noteFix, MapNoteType.Notes))
            return EntityKind.Banker;
        return EntityKind.Unknown;
    }
}
