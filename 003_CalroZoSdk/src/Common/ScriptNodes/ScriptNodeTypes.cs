/*
 * Defines script node variants. Each one fixes a TypeId and overrides ReadProperties to read its
 * own fields from the shared reader. Most variants only call ReadProperty with numbered ids. Every
 * call takes the same reader, so the order of the calls is part of the format, and reordering them
 * would misread every field after the change. Two variants also read plain integer lists with
 * ReadList. One of them reads a property list through the property master and uses the list counts
 * to decide whether a final property follows.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Common;

namespace CalroZo.Sdk.Common.ScriptNodes
{
    /// <summary>
    /// Type 2 reads eleven properties. The ids are not in numeric order, so keep the sequence
    /// exactly as written.
    /// </summary>
    internal class ScriptNodeType2 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 2;

        public ScriptNodeType2(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(92, reader);
            ReadProperty(581, reader);
            ReadProperty(1147, reader);
            ReadProperty(1131, reader);
            ReadProperty(1098, reader);
            ReadProperty(1150, reader);
            ReadProperty(1108, reader);
            ReadProperty(1509, reader);
            ReadProperty(1508, reader);
            ReadProperty(1224, reader);
            ReadProperty(1216, reader);
        }
    }

    /// <summary>
    /// Type 22 reads the single property 184.
    /// </summary>
    internal class ScriptNodeType22 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 22;

        public ScriptNodeType22(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(184, reader);
        }
    }

    /// <summary>
    /// Type 8 reads fourteen properties. Id 1693 sits between 114 and 115, and the last four run
    /// 2539, 2536, 2538, 2537, so do not sort them.
    /// </summary>
    internal class ScriptNodeType8 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 8;

        public ScriptNodeType8(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(109, reader);
            ReadProperty(110, reader);
            ReadProperty(111, reader);
            ReadProperty(112, reader);
            ReadProperty(113, reader);
            ReadProperty(114, reader);
            ReadProperty(1693, reader);
            ReadProperty(115, reader);
            ReadProperty(116, reader);
            ReadProperty(117, reader);
            ReadProperty(2539, reader);
            ReadProperty(2536, reader);
            ReadProperty(2538, reader);
            ReadProperty(2537, reader);
        }
    }

    /// <summary>
    /// Type 9 reads two properties, 118 and then 119.
    /// </summary>
    internal class ScriptNodeType9 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 9;

        public ScriptNodeType9(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(118, reader);
            ReadProperty(119, reader);
        }
    }

    /// <summary>
    /// Type 15 reads the same four ids in the same order as type 34: 159, 160, 701, 1021.
    /// </summary>
    internal class ScriptNodeType15 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 15;

        public ScriptNodeType15(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(159, reader);
            ReadProperty(160, reader);
            ReadProperty(701, reader);
            ReadProperty(1021, reader);
        }
    }

    internal class ScriptNodeType72 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 72;

        public ScriptNodeType72(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        /// <summary>
        /// Type 72 adds no fields, and its ReadProperties takes nothing from the reader.
        /// </summary>
        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
        }
    }

    internal class ScriptNodeType60 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 60;

        public ScriptNodeType60(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        /// <summary>
        /// Type 60 reads its ids in the order 1331, 1335, 1332, 1329, which is not numeric order.
        /// </summary>
        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(1331, reader);
            ReadProperty(1335, reader);
            ReadProperty(1332, reader);
            ReadProperty(1329, reader);
        }
    }

    internal class ScriptNodeType4 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 4;

        public ScriptNodeType4(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        /// <summary>
        /// Type 4 reads seven properties, with 1378 before 1337.
        /// </summary>
        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(165, reader);
            ReadProperty(166, reader);
            ReadProperty(167, reader);
            ReadProperty(702, reader);
            ReadProperty(745, reader);
            ReadProperty(1378, reader);
            ReadProperty(1337, reader);
        }
    }

    /// <summary>
    /// Type 17 reads two properties, 163 and then 164.
    /// </summary>
    internal class ScriptNodeType17 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 17;

        public ScriptNodeType17(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(163, reader);
            ReadProperty(164, reader);
        }
    }

    /// <summary>
    /// Type 45 keeps two integer lists in addition to one numbered property.
    /// </summary>
    internal class ScriptNodeType45 : CalroZo.Sdk.Common.ScriptNode
    {
        private List<int> firstValues;

        private List<int> secondValues;

        public override byte TypeId => 45;

        /// <summary>
        /// JSON output goes through HexStringConverter, which is set on the whole list and also as
        /// the item converter.
        /// </summary>
        [JsonConverter(typeof(HexStringConverter))]
        [JsonProperty(ItemConverterType = typeof(HexStringConverter))]
        public List<int> FirstValues
        {
            get
            {
                return firstValues;
            }
            private set
            {
                firstValues = value;
            }
        }

        [JsonConverter(typeof(HexStringConverter))]
        [JsonProperty(ItemConverterType = typeof(HexStringConverter))]
        public List<int> SecondValues
        {
            get
            {
                return secondValues;
            }
            private set
            {
                secondValues = value;
            }
        }

        public ScriptNodeType45(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        /// <summary>
        /// The second list starts exactly where the first one ends, and property 973 follows both.
        /// Each list is read with ReadList and the true flag, from the same reader.
        /// </summary>
        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            this.FirstValues = reader.ReadList<int>(reader.ReadInt32, true);
            this.SecondValues = reader.ReadList<int>(reader.ReadInt32, true);
            ReadProperty(973, reader);
        }
    }

    internal class ScriptNodeType34 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 34;

        public ScriptNodeType34(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(159, reader);
            ReadProperty(160, reader);
            ReadProperty(701, reader);
            ReadProperty(1021, reader);
        }
    }

    /// <summary>
    /// Type 65 reads the single property 1505.
    /// </summary>
    internal class ScriptNodeType65 : CalroZo.Sdk.Common.ScriptNode
    {
        public override byte TypeId => 65;

        public ScriptNodeType65(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(1505, reader);
        }
    }

    /// <summary>
    /// Type 44 stores a property list and a UInt32 list, and its last field depends on both list
    /// counts.
    /// </summary>
    internal class ScriptNodeType44 : CalroZo.Sdk.Common.ScriptNode
    {
        private List<IProperty> propertyList;

        private List<uint> values;

        public override byte TypeId => 44;

        [JsonConverter(typeof(HexStringConverter))]
        public List<IProperty> PropertyList
        {
            get
            {
                return propertyList;
            }
            private set
            {
                propertyList = value;
            }
        }

        [JsonConverter(typeof(HexStringConverter))]
        [JsonProperty(ItemConverterType = typeof(HexStringConverter))]
        public List<uint> Values
        {
            get
            {
                return values;
            }
            private set
            {
                values = value;
            }
        }

        public ScriptNodeType44(System.IO.BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
            : base(reader, propertyMaster)
        {
        }

        /// <summary>
        /// Reads property 942 first, then the property list, then the UInt32 list.
        /// </summary>
        protected override void ReadProperties(System.IO.BinaryReader reader, IPropertyMaster propertyMaster)
        {
            ReadProperty(942, reader);
            // propertyMaster is converted with as, so a master of another type yields null here
            // and the call throws.
            this.PropertyList = (propertyMaster as global::콍.콭).콝(reader);
            this.Values = reader.ReadList<uint>(reader.ReadUInt32, true);
            // If both lists have items, one byte is consumed and property 1027 is not read. If
            // either list is empty, 1027 is read. For example, 3 properties with 0 values reads
            // 1027.
            if (this.PropertyList.Count > 0 && this.Values.Count > 0)
            {
                reader.ReadByte();
                return;
            }
            ReadProperty(1027, reader);
        }
    }
}
