/*
 * Merges two property collections by property id, with instance entries overriding base entries,
 * and builds the result through the given master.
 */
namespace Trove.Common
{
    using CalroZo.Sdk.Properties;

    internal static class UtilityHelper
    {
        public static IPropertyCollection MergeProperties(this IPropertyCollection instanceProperties, IPropertyCollection baseProperties, IPropertyMaster master)
        {
            // A null side returns the other unchanged without calling master; if both are null,
            // null comes back.
            if (instanceProperties == null)
            {
                return baseProperties;
            }
            if (baseProperties == null)
            {
                return instanceProperties;
            }

            System.Collections.Generic.Dictionary<uint, IProperty> result = 
                new System.Collections.Generic.Dictionary<uint, IProperty>();

            if (baseProperties.Properties != null)
            {
                foreach (IProperty prop in baseProperties.Properties)
                {
                    // Base entries go in first so instance entries with the same id replace them;
                    // within one collection the last duplicate id wins.
                    result[prop.PropertyId] = prop;
                }
            }

            if (instanceProperties.Properties != null)
            {
                foreach (IProperty prop in instanceProperties.Properties)
                {
                    result[prop.PropertyId] = prop;
                }
            }

            // Example: base ids {1,2} and instance ids {2,3} give id 1 from base, and ids 2 and 3
            // from instance.
            return master.CreatePropertyCollection(result);
        }
    }
}
