/*
 * Decides whether objects of one special type may be picked up and whether they need handling at
 * all. Pickability depends on the name, a flag and the top byte of the object id.
 */
using System;

namespace Scooper.Engine {
    internal static class SpecialTargetRules {
        private const uint LostSoulType = 65615u;
        private const string LostSoulName = "Lost Soul";

        internal static bool IsSpecialType(uint? type) {
            // Only the low 16 bits are compared. LostSoulType, 65615, also has 79 there, so it
            // counts as special.
            return type.HasValue && (type.Value & 65535u) == 79u;
        }

        internal static bool IsPickable(uint? type, ulong objectId, string? name, byte? flag) {
            if (!IsSpecialType(type)) {
                return true;
            }
            // The name match with flag 1 is checked before the type, so it also allows objects
            // whose type is not LostSoulType.
            if (string.Equals(name, LostSoulName, StringComparison.Ordinal) && flag == 1) {
                return true;
            }
            if (type == LostSoulType) {
                return flag == 1;
            }
            // Any other special object is pickable unless the top byte of its id is 3.
            return !HasTagThree(objectId);
        }

        private static bool HasTagThree(ulong objectId) {
            return (byte)(objectId >> 56) == 3;
        }

        internal static bool NeedsHandling(uint? type, ulong objectId, ulong? first, ulong? second) {
            // A null id never equals objectId, so only a present, matching id excludes the object.
            if (objectId == first || objectId == second) {
                return false;
            }
            return IsSpecialType(type);
        }
    }
}
