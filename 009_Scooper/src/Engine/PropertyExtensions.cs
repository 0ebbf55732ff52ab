using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Properties;

namespace Scooper.Engine {
    internal static class PropertyExtensions {
        /// <summary>
        /// A null array or a null Properties list yields an empty sequence. OfType also drops
        /// elements that are not T, including nulls.
        /// </summary>
        internal static IEnumerable<T> PropertiesOrEmpty<T>(this IArrayProperty? array) {
            return array?.Properties?.OfType<T>() ?? Enumerable.Empty<T>();
        }
    }
}
