/*
 * Small predicates that gate container handling on ids, listed entries and open state.
 */
using CalroZo.Sdk.Properties;

namespace Scooper.Engine {
    internal static class IdGate {
        /// <summary>
        /// When required is false this always passes. When it is true, at least one of the two ids
        /// must be present and nonzero.
        /// </summary>
        internal static bool HasAnyId(bool required, ulong? first, ulong? second) {
            if (!required) {
                return true;
            }
            return first.HasValue && first.Value != 0ul || second.HasValue && second.Value != 0ul;
        }
    }

    internal static class ContainerRules {
        /// <summary>
        /// Returns true only when an Int64 entry with the matching property id holds the given id,
        /// compared as a signed long. A null collection or a missing array gives false.
        /// </summary>
        internal static bool ListsId(IPropertyCollection? properties, ulong id) {
            var array = properties != null ? properties.GetArrayProperty(268444089u) : null;
            if (array == null) {
                return false;
            }
            foreach (var property in array.PropertiesOrEmpty<IProperty>()) {
                if (property.PropertyId == 268439173u) {
                    if (property is IInt64Property value) {
                        if (value.Int64Value.Value == (long)id) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// An explicit state of 0 always blocks opening. A null or nonzero state opens when forced
        /// or unrestricted; for example, null, not forced and restricted gives false.
        /// </summary>
        internal static bool IsOpenable(byte? state, bool force, bool restricted) {
            if (state == 0) {
                return false;
            }
            return force || !restricted;
        }
    }
}
