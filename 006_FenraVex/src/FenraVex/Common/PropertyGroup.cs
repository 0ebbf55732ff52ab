/*
 * The Struct property kind: a group of properties kept as one nested list. A stream holds it as
 * PropertyCollection.ReadProperties reads a list (a packed count, then each property). Auction
 * searches look their groups up by this type (AuctionSearch); the obfuscated callers name it
 * 줐.죱 (src/_/NestedStreamProperties.cs).
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk.Properties;

namespace FenraVex.Common
{
    internal class PropertyGroup : 줐.DataPropertyArray
    {
        [Obsolete("Only exists for generic creation, should not be used in code.", true)]
        public PropertyGroup() { }

        public PropertyGroup(uint propertyId, IReadOnlyList<IProperty> properties) : base(propertyId, properties) { }

        public PropertyGroup(BinaryReader reader, uint propertyId) : base(propertyId, 죮.PropertyCollection.ReadProperties(reader)) { }
    }
}
