/*
 * Treats map note flags as a 64-bit mask in which a MapNoteType value n is bit n-1. GetKind turns
 * a flag set into a single 챎 value by testing types in a fixed order. The first type found wins,
 * and 챎.첥 is returned when none match.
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

    public static 챎 GetKind(long noteFix) {
        // The order matters: a note flagged both Blacksmith and Bank gets the Blacksmith kind.
        if (HasType(noteFix, MapNoteType.Blacksmith))
            return 챎.챜;
        if (HasType(noteFix, MapNoteType.Cartography))
            return 챎.챆;
        if (HasType(noteFix, MapNoteType.Dye))
            return 챎.챫;
        if (HasType(noteFix, MapNoteType.Bank))
            return 챎.첢;
        if (HasType(noteFix, MapNoteType.LudariSkyefarer))
            return 챎.첅;
        if (HasType(noteFix, MapNoteType.FishAbyss))
            return 챎.챕;
        if (HasType(noteFix, MapNoteType.FishPower))
            return 챎.챻;
        if (HasType(noteFix, MapNoteType.Fish))
            return 챎.첛;
        if (HasType(noteFix, MapNoteType.FishLake))
            return 챎.첃;
        if (HasType(noteFix, MapNoteType.FishScenic))
            return 챎.첶;
        if (HasType(noteFix, MapNoteType.NodeTreasure))
            return 챎.첽;
        if (HasType(noteFix, MapNoteType.DungeonCrucible))
            return 챎.챑;
        if (HasType(noteFix, MapNoteType.ClothingMaker))
            return 챎.첾;
        if (HasType(noteFix, MapNoteType.Mastery))
            return 챎.챔;
        if (HasType(noteFix, MapNoteType.Notes))
            return 챎.첵;
        return 챎.첥;
    }
}
