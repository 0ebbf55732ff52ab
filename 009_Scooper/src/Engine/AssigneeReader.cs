/*
 * Reads an assignee id from a property collection and decides whether that assignee is another
 * player. Callers pass the result of ReadAssignee into IsAssignedToOther along with their own id.
 */
using System;
using CalroZo.Sdk.Properties;

namespace Scooper.Engine {
    internal static class AssigneeReader {
        /// <summary>
        /// Searches the entries of an array property first and uses the first Int64 entry that has
        /// a value. Only if none is found does it fall back to a direct Int64 property on the
        /// collection. A null collection yields null.
        /// </summary>
        internal static ulong? ReadAssignee(IPropertyCollection? properties) {
            if (properties == null) {
                return null;
            }
            foreach (var property in properties.GetArrayProperty(268449038u).PropertiesOrEmpty<IProperty>()) {
                if (property.PropertyId == 268443373u) {
                    var value = (property as IInt64Property)?.Int64Value;
                    if (value.HasValue) {
                        return (ulong)value.Value;
                    }
                }
            }
            var direct = properties.GetInt64PropertyValue(268443373u);
            if (direct.HasValue) {
                return (ulong)direct.Value;
            }
            return null;
        }

        /// <summary>
        /// The current() delegate is only called when the first collection already reports an
        /// assignee. The assignee is then read again from current(), or from the first collection
        /// if current() returns null.
        /// </summary>
        internal static ulong? ReadAssignee(IPropertyCollection? properties, Func<IPropertyCollection?> current) {
            if (!ReadAssignee(properties).HasValue) {
                return null;
            }
            return ReadAssignee(current() ?? properties);
        }

        /// <summary>
        /// Zero counts as unassigned, and so does a null assignee. For example, assignee 0 or
        /// assignee equal to self gives false.
        /// </summary>
        internal static bool IsAssignedToOther(ulong? assignee, ulong self) {
            return assignee.HasValue && assignee.Value != 0ul && assignee.Value != self;
        }
    }
}
