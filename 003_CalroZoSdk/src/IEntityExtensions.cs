/*
 * Adds typed accessors on an entity that read fixed property ids from its instance or weenie
 * property collections. Each accessor returns null, or 0 for ContainerId, when the property is
 * absent. If a property is stored under a different property type, the explicit cast throws.
 */
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk
{
    public static class IEntityExtensions
    {
        /// <summary>
        /// The ?. gives null when GetProperty returns no property for the id.
        /// </summary>
        public static int? HitPoints_Current(this IEntity entity)
            => ((IInt32Property)entity.InstanceProperties.GetProperty(268437517))?.Int32Value;

        public static int? HitPoints_Max(this IEntity entity)
            => ((IInt32Property)entity.InstanceProperties.GetProperty(268437518))?.Int32Value;

        public static int? HitPoints_Temp(this IEntity entity)
            => ((IInt32Property)entity.InstanceProperties.GetProperty(268439112))?.Int32Value;

        public static int? SpellPoints_Current(this IEntity entity)
            => ((IInt32Property)entity.InstanceProperties.GetProperty(268441939))?.Int32Value;

        public static int? SpellPoints_Max(this IEntity entity)
            => ((IInt32Property)entity.InstanceProperties.GetProperty(268441940))?.Int32Value;

        public static int? SpellPoints_Temp(this IEntity entity)
            => ((IInt32Property)entity.InstanceProperties.GetProperty(268441945))?.Int32Value;

        public static int? Ki_Current(this IEntity entity)
            => ((IInt32Property)entity.InstanceProperties.GetProperty(268450556))?.Int32Value;

        public static int? Ki_Max(this IEntity entity)
            => ((IInt32Property)entity.InstanceProperties.GetProperty(268450561))?.Int32Value;

        public static LifeState? LifeState(this IEntity entity)
        {
            var enumValue = (Properties.IEnumProperty)entity.InstanceProperties.GetProperty(268439052);

            if (enumValue != null)
            {
                // The unsigned value of the enum property is cast directly to LifeState, without
                // checking whether it is a defined member.
                return (LifeState)enumValue.UInt32Value!;
            }

            return null;
        }

        /// <summary>
        /// Missing or null values collapse to 0, so 0 also stands for an entity with no container.
        /// </summary>
        public static ulong ContainerId(this IEntity entity)
            => (ulong?)entity.InstanceProperties.GetInt64PropertyValue(2360) ?? 0;

        /// <summary>
        /// Treats an entity as guild XP when its weenie enum property 287 holds one specific value,
        /// or when its weenie name is one of four exact, case-sensitive names.
        /// </summary>
        public static bool IsGuildXP(this IEntity entity)
        {
            if (entity.WeeniePropertyCollection.GetEnumProperty(287)?.UInt32Value == 41943169)
            {
                return true;
            }

            if (!string.IsNullOrWhiteSpace(entity?.WeeniePropertyCollection?.Name))
            {
                if (entity!.WeeniePropertyCollection!.Name is "Guild XP Usage" or "Guild Rate XP Usage" or "Guild Level XP Used" or "Guild Rate XP Used")
                {
                    return true;
                }
            }

            return false;
        }
    }
}
