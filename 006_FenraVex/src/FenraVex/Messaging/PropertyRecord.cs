using System.Collections.Generic;
using CalroZo.Sdk.Properties;

namespace FenraVex.Network
{
    /// <summary>A decoded value that holds named property collections (Message1885_37 keeps "SearchProperties").</summary>
    internal sealed class PropertyRecord
    {
        private readonly Dictionary<string, IPropertyCollection> _collections = new();

        public PropertyRecord(IEnumerable<IPropertyCollection> collections)
        {
            foreach (IPropertyCollection collection in collections)
                _collections[collection.Name] = collection;
        }

        /// <summary>The collection of that name, or null.</summary>
        public IPropertyCollection GetCollection(string name)
        {
            return _collections.TryGetValue(name, out IPropertyCollection collection) ? collection : null;
        }
    }
}
