/*
 * For a numeric DDO property id, looks up the enum type named by the PropertyValueSourceAttribute
 * on the matching DdoProperty member, caching each answer by id. Ids with no defined member or no
 * attribute resolve to null, and that null is cached too.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using CalroZo.Sdk.Enums;

namespace CalroZo.Sdk.Properties
{
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
    public class PropertyValueSourceAttribute : System.Attribute
    {
        private System.Type enumType;

        public PropertyValueSourceAttribute(System.Type enumType)
        {
            EnumType = enumType;
        }

        public System.Type EnumType
        {
            get => enumType;
            set => enumType = value;
        }

        private static readonly ConcurrentDictionary<uint, System.Type> enumTypes = new ConcurrentDictionary<uint, System.Type>();

        /// <summary>
        /// The id becomes a member name through ToString, the field is fetched by that name with
        /// reflection, and the attribute is read without inheritance. Concurrent first calls may
        /// run this factory more than once, but only one result is stored.
        /// </summary>
        public static System.Type GetEnumTypeForPropertyId(uint ddoPropertyId)
        {
            return enumTypes.GetOrAdd(ddoPropertyId, (ddoPropertyId) =>
            {
                var enumType = typeof(DdoProperty);
                if (!System.Enum.IsDefined(enumType, ddoPropertyId)) return null;
                var ddoProp = (DdoProperty)ddoPropertyId;
                var memberInfos = enumType.GetMember(ddoProp.ToString());
                var enumValueMemberInfo = memberInfos.FirstOrDefault();
                if (enumValueMemberInfo == default) return null;
                var valueAttributes =
                    enumValueMemberInfo.GetCustomAttributes(typeof(PropertyValueSourceAttribute), false);
                var attr = (PropertyValueSourceAttribute)valueAttributes.FirstOrDefault()!;
                return attr?.EnumType;
            });
        }
    }
}
