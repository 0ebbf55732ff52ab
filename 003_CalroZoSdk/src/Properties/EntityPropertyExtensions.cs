/*
 * Extension methods on IEntity that fetch a property by id, first from the entity's instance
 * properties and, when that finds nothing, from its weenie property collection. The typed getters
 * all use that lookup and cast with as, so a missing property and a property of another kind both
 * give null.
 */
namespace CalroZo.Sdk.Properties
{
    public static class EntityPropertyExtensions
    {
        public static IProperty GetInstanceOrWeenieProperty(this IEntity entity, uint propertyId)
        {
            IProperty prop = null;

            // A null instance collection is skipped rather than failing, so the lookup falls
            // through to the weenie collection.
            if (entity.InstanceProperties != null)
                prop = entity.InstanceProperties.GetProperty(propertyId);
            if (prop == null)
            {
                // Returns null when neither source has the property; a hit in the instance
                // properties is returned even if the weenie collection is null.
                if (entity.WeeniePropertyCollection == null)
                    return null;

                prop = entity.WeeniePropertyCollection.GetProperty(propertyId);
            }
            return prop;
        }

        /// <summary>
        /// T must be a reference type that implements IProperty; the as cast returns null instead
        /// of throwing when the type does not match.
        /// </summary>
        public static T GetProperty<T>(this IEntity entity, uint propertyId) where T : class, IProperty
        {
            return entity.GetInstanceOrWeenieProperty(propertyId) as T;
        }

        public static IByteProperty GetByteProperty(this IEntity entity, uint propertyId)
        {
            return entity.GetInstanceOrWeenieProperty(propertyId) as IByteProperty;
        }

        public static IInt32Property GetInt32Property(this IEntity entity, uint propertyId)
        {
            return entity.GetInstanceOrWeenieProperty(propertyId) as IInt32Property;
        }

        public static IEnumProperty GetEnumProperty(this IEntity entity, uint propertyId)
        {
            return entity.GetInstanceOrWeenieProperty(propertyId) as IEnumProperty;
        }

        public static IStringInfoProperty GetStringInfoProperty(this IEntity entity, uint propertyId)
        {
            return entity.GetInstanceOrWeenieProperty(propertyId) as IStringInfoProperty;
        }

        public static IBitFieldProperty GetBitFieldProperty(this IEntity entity, uint propertyId)
        {
            return entity.GetInstanceOrWeenieProperty(propertyId) as IBitFieldProperty;
        }

        public static IArrayProperty GetArrayProperty(this IEntity entity, uint propertyId)
        {
            return entity.GetInstanceOrWeenieProperty(propertyId) as IArrayProperty;
        }
    }
}
