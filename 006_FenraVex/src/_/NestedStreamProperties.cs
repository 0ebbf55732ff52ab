/*
 * The property kinds PropertyCollection.ReadProperty reads from a stream that hold other
 * properties: struct, struct array (and hash), map and value. Each keeps what it holds as a
 * DataPropertyArray list, the form the live handlers refresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk.Properties;

namespace 줐
{
    /// <summary>Struct: a property group (see FenraVex.Common.PropertyGroup).</summary>
    internal class 죱 : FenraVex.Common.PropertyGroup
    {
        [Obsolete("Only exists for generic creation, should not be used in code.", true)]
        public 죱() { }

        public 죱(BinaryReader reader, uint id) : base(reader, id) { }
    }

    /// <summary>Struct array or hash: a uint32 count, then that many structs of this id.</summary>
    internal class 좻 : DataPropertyArray
    {
        [Obsolete("Only exists for generic creation, should not be used in code.", true)]
        public 좻() { }

        public 좻(BinaryReader reader, uint id) : base(id, ReadStructs(reader, id)) { }

        private static List<IProperty> ReadStructs(BinaryReader reader, uint id)
        {
            int count = global::줅.WslReaderHelpers.CheckCount(reader, reader.ReadUInt32(), 1);
            var structs = new List<IProperty>(count);
            for (var i = 0; i < count; i++)
                structs.Add(new 죱(reader, id));
            return structs;
        }
    }

    /// <summary>Map: its entries as one property list, keyed by their property ids.</summary>
    internal class 죿 : DataPropertyArray
    {
        public 죿(BinaryReader reader, uint id) : base(id, global::죮.PropertyCollection.ReadProperties(reader)) { }
    }

    /// <summary>Value: one nested property of any kind; a suppressed kind leaves the list empty.</summary>
    internal class 좰 : DataPropertyArray
    {
        public 좰(BinaryReader reader, uint id) : base(id, ReadValue(reader)) { }

        private static List<IProperty> ReadValue(BinaryReader reader)
        {
            IProperty value = global::죮.PropertyCollection.ReadProperty(reader);
            return value == null ? new List<IProperty>() : new List<IProperty> { value };
        }
    }
}
