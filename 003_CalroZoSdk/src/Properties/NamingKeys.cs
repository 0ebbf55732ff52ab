/*
 * Maps key names to 32-bit property ids. Ddo is a preset with four named ids and Default starts
 * empty; both are static and mutable, and every user shares them.
 */
using System; using System.Runtime.InteropServices; 
using System.Collections.Generic;

namespace CalroZo.Sdk.Properties
{
    [ComVisible(false)]
    public class NamingKeys : Dictionary<string, uint>
    {
        public static NamingKeys Ddo = new NamingKeys()
        {
            { "ObjectClass", 0x10001347 },
            { "ItemType", 0x10001349 },
            { "Name", 0x100018AA },
            { "ContainerType", 0x10001348 }
        };

        public static NamingKeys Default = new NamingKeys();
    }
}
