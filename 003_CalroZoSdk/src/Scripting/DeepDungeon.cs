/*
 * Decodes a family of script node kinds from a binary stream. Every class returns a distinct byte
 * TypeId and overrides ReadProperties to take its payload from the shared BinaryReader. Each
 * constructor only forwards the reader and property master to its base, so the byte layout of a
 * node is fully described by its ReadProperties override, and the order of the calls there is that
 * layout. Most fields are read through the inherited ReadProperty with a numeric property id. A
 * few kinds also read a vector, a Guid, a kind byte, or lists and collections by casting the
 * property master to PropertyMaster, and two kinds extend a paint-shape base node whose fields are
 * read before their own. CS1591, the missing XML documentation warning, is switched off for the
 * public members below.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace CalroZo.Sdk.Scripting;

/// <summary>
/// Payload is a flat run of 27 id-addressed property reads with no custom members.
/// </summary>
internal class ScriptNode51 : CalroZo.Sdk.Common.ScriptNode
{
    /// <summary>
    /// No other class here returns 51, so this value alone tells this node kind apart from the
    /// rest.
    /// </summary>
    public override byte TypeId => 51;

    public ScriptNode51(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    /// <summary>
    /// The ids are not in numeric order. Each call reads onward from the same reader, so
    /// reordering, adding or dropping one call moves every later read onto the wrong bytes.
    /// </summary>
    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1107, reader);
        ReadProperty(1137, reader);
        ReadProperty(1136, reader);
        ReadProperty(1111, reader);
        ReadProperty(1134, reader);
        ReadProperty(1156, reader);
        ReadProperty(1114, reader);
        ReadProperty(1110, reader);
        ReadProperty(1120, reader);
        ReadProperty(1149, reader);
        ReadProperty(1135, reader);
        ReadProperty(1130, reader);
        ReadProperty(1127, reader);
        ReadProperty(1105, reader);
        ReadProperty(1140, reader);
        ReadProperty(1124, reader);
        ReadProperty(1106, reader);
        ReadProperty(1151, reader);
        ReadProperty(1889, reader);
        ReadProperty(1887, reader);
        ReadProperty(1888, reader);
        ReadProperty(1890, reader);
        ReadProperty(2101, reader);
        ReadProperty(2160, reader);
        ReadProperty(2145, reader);
        ReadProperty(2058, reader);
        ReadProperty(2640, reader);
    }
}

/// <summary>
/// Holds one id-addressed property plus a free-standing property and a property collection, which
/// are kept on their own members.
/// </summary>
internal class ScriptNode40 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 40;

    /// <summary>
    /// Json.NET serializes this member through HexStringConverter instead of its default handling.
    /// The private setter leaves ReadProperties as the only place that assigns it.
    /// </summary>
    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public CalroZo.Sdk.Properties.IProperty Property { get; private set; }

    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public CalroZo.Sdk.Properties.IPropertyCollection Collection { get; private set; }

    public ScriptNode40(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    /// <summary>
    /// The order is fixed: property 887, then the single property, then the collection. The two
    /// PropertyMaster reads take no id, so their extent comes from the stream itself.
    /// </summary>
    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(887, reader);

        // Requires propertyMaster to be a PropertyMaster. With any other IPropertyMaster
        // implementation the as-cast yields null and this call throws NullReferenceException.
        Property = (propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadSingleProperty(reader);
        Collection = (propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadPropertyCollection(reader);
    }
}

/// <summary>
/// Sixteen id-addressed properties in a fixed order, with no extra members.
/// </summary>
internal class ScriptNode37 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 37;

    public ScriptNode37(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(802, reader);
        ReadProperty(846, reader);
        ReadProperty(844, reader);
        ReadProperty(841, reader);
        ReadProperty(849, reader);
        ReadProperty(1077, reader);
        ReadProperty(876, reader);
        ReadProperty(2052, reader);
        ReadProperty(845, reader);
        ReadProperty(840, reader);
        ReadProperty(838, reader);
        ReadProperty(1866, reader);
        ReadProperty(1875, reader);
        ReadProperty(1738, reader);
        ReadProperty(2677, reader);
        ReadProperty(2813, reader);
    }
}

/// <summary>
/// Same shape as ScriptNode40, a leading id-addressed property followed by a single property and a
/// collection, but the leading id is 685 instead of 887.
/// </summary>
internal class ScriptNode20 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 20;

    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public CalroZo.Sdk.Properties.IProperty Property { get; private set; }

    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public CalroZo.Sdk.Properties.IPropertyCollection Collection { get; private set; }

    public ScriptNode20(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(685, reader);

        // Carries the same PropertyMaster cast requirement as ScriptNode40. The single property
        // must be read before the collection to match the stream order.
        Property = (propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadSingleProperty(reader);
        Collection = (propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadPropertyCollection(reader);
    }
}

/// <summary>
/// Payload is just property 1095.
/// </summary>
internal class ScriptNode49 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 49;

    public ScriptNode49(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1095, reader);
    }
}

/// <summary>
/// Payload is properties 837 and 1023, read in that order.
/// </summary>
internal class ScriptNode39 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 39;

    public ScriptNode39(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(837, reader);
        ReadProperty(1023, reader);
    }
}

/// <summary>
/// Node kind whose ReadProperties override reads nothing.
/// </summary>
internal class ScriptNode0 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 0;

    public ScriptNode0(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    /// <summary>
    /// Consumes no bytes from the reader, so the next read starts where this override was entered.
    /// </summary>
    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
    }
}

/// <summary>
/// Payload is just property 1094.
/// </summary>
internal class ScriptNode48 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 48;

    public ScriptNode48(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1094, reader);
    }
}

/// <summary>
/// The only class here whose payload opens with a raw vector ahead of its id-addressed properties.
/// </summary>
internal class ScriptNode12 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 12;

    /// <summary>
    /// Filled from the first bytes this override consumes, before any property.
    /// </summary>
    public System.Numerics.Vector3 Vector { get; private set; }

    public ScriptNode12(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        // ReadVector is a BinaryReader extension that returns a System.Numerics.Vector3. It must
        // run before ReadProperty(8) because the vector comes before the properties in the stream.
        Vector = ((BinaryReader)reader).ReadVector();
        ReadProperty(8, reader);
        ReadProperty(9, reader);
        ReadProperty(10, reader);
        ReadProperty(11, reader);
        ReadProperty(895, reader);
        ReadProperty(774, reader);
        ReadProperty(773, reader);
        ReadProperty(778, reader);
        ReadProperty(779, reader);
        ReadProperty(780, reader);
        ReadProperty(753, reader);
        ReadProperty(12, reader);
        ReadProperty(13, reader);
        ReadProperty(14, reader);
        ReadProperty(15, reader);
        ReadProperty(861, reader);
        ReadProperty(755, reader);
        ReadProperty(782, reader);
        ReadProperty(1374, reader);
        // Properties 130 to 132 sit here, after higher ids, because the call order follows the
        // stream and not the numbers.
        ReadProperty(130, reader);
        ReadProperty(131, reader);
        ReadProperty(132, reader);
        ReadProperty(1747, reader);
        ReadProperty(2364, reader);
        ReadProperty(2387, reader);
        ReadProperty(2352, reader);
        ReadProperty(2366, reader);
        ReadProperty(2378, reader);
    }
}

/// <summary>
/// Payload is a kind byte, a length-carrying property list, and a trailing property 563.
/// </summary>
internal class ScriptNode29 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 29;

    /// <summary>
    /// Raw byte taken first and stored as read, with no check on its value.
    /// </summary>
    public byte Kind { get; private set; }

    /// <summary>
    /// Holds the list ReadPropertyList returns. The stream data, not this class, decides how many
    /// entries it has. Serialized through HexStringConverter.
    /// </summary>
    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public List<CalroZo.Sdk.Properties.IProperty> Values { get; private set; }

    public ScriptNode29(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        // Must come first. Reading it after the list would misplace both the kind byte and the
        // list.
        Kind = reader.ReadByte();
        // Requires the PropertyMaster cast to succeed. Property 563 starts wherever this list
        // ends, so its offset depends on the list length.
        Values = (propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadPropertyList(reader);
        ReadProperty(563, reader);
    }
}

/// <summary>
/// Payload is properties 775 and 562, read in that order.
/// </summary>
internal class ScriptNode28 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 28;

    public ScriptNode28(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(775, reader);
        ReadProperty(562, reader);
    }
}

/// <summary>
/// Six property reads in a fixed, non-sorted id order.
/// </summary>
internal class ScriptNode66 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 66;

    public ScriptNode66(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1786, reader);
        ReadProperty(1789, reader);
        ReadProperty(1785, reader);
        ReadProperty(1791, reader);
        ReadProperty(1790, reader);
        ReadProperty(1788, reader);
    }
}

/// <summary>
/// Three property reads, 2136, 2176 and 2804, in that order.
/// </summary>
internal class ScriptNode67 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 67;

    public ScriptNode67(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(2136, reader);
        ReadProperty(2176, reader);
        ReadProperty(2804, reader);
    }
}

/// <summary>
/// Twenty-three property reads. Ids from the 130s and the 820s are interleaved, so the order must
/// be kept exactly as written.
/// </summary>
internal class ScriptNode13 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 13;

    public ScriptNode13(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(133, reader);
        ReadProperty(828, reader);
        ReadProperty(827, reader);
        ReadProperty(134, reader);
        ReadProperty(135, reader);
        ReadProperty(136, reader);
        ReadProperty(137, reader);
        ReadProperty(138, reader);
        ReadProperty(139, reader);
        ReadProperty(826, reader);
        ReadProperty(829, reader);
        ReadProperty(825, reader);
        ReadProperty(140, reader);
        ReadProperty(141, reader);
        ReadProperty(142, reader);
        ReadProperty(143, reader);
        ReadProperty(1070, reader);
        ReadProperty(1157, reader);
        ReadProperty(2751, reader);
        ReadProperty(1289, reader);
        ReadProperty(2709, reader);
        ReadProperty(2525, reader);
        ReadProperty(2638, reader);
    }
}

/// <summary>
/// Payload is properties 1333, 1325 and 1334, in that order.
/// </summary>
internal class ScriptNode58 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 58;

    public ScriptNode58(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1333, reader);
        ReadProperty(1325, reader);
        ReadProperty(1334, reader);
    }
}

/// <summary>
/// Four property reads in a fixed, non-sorted id order.
/// </summary>
internal class ScriptNode59 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 59;

    public ScriptNode59(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1328, reader);
        ReadProperty(1330, reader);
        ReadProperty(1336, reader);
        ReadProperty(1326, reader);
    }
}

/// <summary>
/// Four property reads, with 1275 last.
/// </summary>
internal class ScriptNode38 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 38;

    public ScriptNode38(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(831, reader);
        ReadProperty(833, reader);
        ReadProperty(832, reader);
        ReadProperty(1275, reader);
    }
}

/// <summary>
/// Extends the paint-shape base node rather than ScriptNode directly and adds three properties
/// after the base's fields.
/// </summary>
internal class ScriptNode42 : WState.Scripting.Nodes.WStateMonacoPaintShapeBaseNode
{
    public override byte TypeId => 42;

    public ScriptNode42(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        // The base fields come first in the stream. Moving this call after the ReadProperty calls
        // would make 905, 913 and 918 read the base's bytes.
        base.ReadProperties(reader, propertyMaster);

        ReadProperty(905, reader);
        ReadProperty(913, reader);
        ReadProperty(918, reader);
    }
}

/// <summary>
/// Twenty-nine property reads with no custom members, the longest list in this file.
/// </summary>
internal class ScriptNode31 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 31;

    public ScriptNode31(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        // Ids from the 570s, the 740s to 790s and the 2010s are interleaved. Only the written
        // order matches the stream.
        ReadProperty(752, reader);
        ReadProperty(749, reader);
        ReadProperty(748, reader);
        ReadProperty(789, reader);
        ReadProperty(750, reader);
        ReadProperty(751, reader);
        ReadProperty(575, reader);
        ReadProperty(576, reader);
        ReadProperty(577, reader);
        ReadProperty(747, reader);
        ReadProperty(746, reader);
        ReadProperty(2018, reader);
        ReadProperty(2027, reader);
        ReadProperty(2019, reader);
        ReadProperty(2024, reader);
        ReadProperty(2022, reader);
        ReadProperty(2023, reader);
        ReadProperty(2020, reader);
        ReadProperty(2021, reader);
        ReadProperty(579, reader);
        ReadProperty(783, reader);
        ReadProperty(792, reader);
        ReadProperty(1317, reader);
        ReadProperty(1273, reader);
        ReadProperty(1468, reader);
        ReadProperty(1469, reader);
        ReadProperty(1760, reader);
        ReadProperty(1761, reader);
        ReadProperty(1783, reader);
    }
}

/// <summary>
/// Node kind whose ReadProperties override reads nothing.
/// </summary>
internal class ScriptNode32 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 32;

    public ScriptNode32(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
    }
}

/// <summary>
/// Extends the paint-shape base node and adds eleven properties after the base's fields.
/// </summary>
internal class ScriptNode41 : WState.Scripting.Nodes.WStateMonacoPaintShapeBaseNode
{
    public override byte TypeId => 41;

    public ScriptNode41(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        // The base must read its fields first, for the same ordering reason as in ScriptNode42.
        base.ReadProperties(reader, propertyMaster);

        ReadProperty(904, reader);
        ReadProperty(1411, reader);
        ReadProperty(917, reader);
        ReadProperty(919, reader);
        ReadProperty(900, reader);
        ReadProperty(916, reader);
        ReadProperty(908, reader);
        ReadProperty(915, reader);
        ReadProperty(907, reader);
        ReadProperty(912, reader);
        ReadProperty(2109, reader);
    }
}

/// <summary>
/// Fourteen property reads, plus a ReadData override that differs from the other classes here.
/// </summary>
internal class ScriptNode1 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 1;

    public ScriptNode1(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        // Property 93 is followed by ids in the 2340s and 2380s before 94 to 99. The stream order
        // differs from numeric order.
        ReadProperty(93, reader);
        ReadProperty(2340, reader);
        ReadProperty(2342, reader);
        ReadProperty(2350, reader);
        ReadProperty(2385, reader);
        ReadProperty(2388, reader);
        ReadProperty(94, reader);
        ReadProperty(95, reader);
        ReadProperty(96, reader);
        ReadProperty(97, reader);
        ReadProperty(98, reader);
        ReadProperty(99, reader);
        ReadProperty(1069, reader);
        ReadProperty(2639, reader);
    }

    /// <summary>
    /// The only class here that overrides ReadData. Its data section advances the stream by exactly
    /// one byte.
    /// </summary>
    internal override void ReadData(BinaryReader reader)
    {
        // The byte's value is not kept. The read only moves the stream forward by one.
        reader.ReadByte();
    }
}

/// <summary>
/// Six property reads in a fixed, non-sorted id order.
/// </summary>
internal class ScriptNode19 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 19;

    public ScriptNode19(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(174, reader);
        ReadProperty(2156, reader);
        ReadProperty(1850, reader);
        ReadProperty(175, reader);
        ReadProperty(1736, reader);
        ReadProperty(1735, reader);
    }
}

/// <summary>
/// Payload is two id-addressed properties, a property collection merged into Properties, and a
/// trailing Guid.
/// </summary>
internal class ScriptNode23 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 23;

    /// <summary>
    /// Taken from the last bytes this override reads, after the collection.
    /// </summary>
    public Guid Id { get; private set; }

    public ScriptNode23(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    /// <summary>
    /// The Guid's offset depends on the encoded length of the collection read before it, so nothing
    /// can be read between those two steps.
    /// </summary>
    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(185, reader);
        ReadProperty(186, reader);

        (propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadPropertyCollection(reader).Properties.ToList().ForEach(AddProperty);

        // ReadGuid is a BinaryReader extension. It has to run last, after the collection has been
        // fully consumed.
        Id = ((BinaryReader)reader).ReadGuid();
    }

    /// <summary>
    /// Used as the ForEach callback above. Each collection member is stored under its own
    /// PropertyId. List.ForEach is why the collection's properties are turned into a List first.
    /// </summary>
    private void AddProperty(CalroZo.Sdk.Properties.IProperty prop)
    {
        Properties.Add(prop.PropertyId, prop);
    }
}

/// <summary>
/// Payload is properties 104 and 1161, read in that order.
/// </summary>
internal class ScriptNode3 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 3;

    public ScriptNode3(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(104, reader);
        ReadProperty(1161, reader);
    }
}

/// <summary>
/// Six property reads in a fixed, non-sorted id order.
/// </summary>
internal class ScriptNode57 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 57;

    public ScriptNode57(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1277, reader);
        ReadProperty(1282, reader);
        ReadProperty(1278, reader);
        ReadProperty(1593, reader);
        ReadProperty(1507, reader);
        ReadProperty(1281, reader);
    }
}

/// <summary>
/// Payload is properties 187 and 790. Property 790 is also read by ScriptNode24.
/// </summary>
internal class ScriptNode46 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 46;

    public ScriptNode46(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(187, reader);
        ReadProperty(790, reader);
    }
}

/// <summary>
/// Payload is properties 1467 and 1466, the higher id first.
/// </summary>
internal class ScriptNode64 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 64;

    public ScriptNode64(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1467, reader);
        ReadProperty(1466, reader);
    }
}

/// <summary>
/// Payload begins with a small table of id-keyed properties guarded by a leading byte, followed by
/// six id-addressed properties.
/// </summary>
internal class ScriptNode7 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 7;

    /// <summary>
    /// Stays null when the table is empty. NullValueHandling.Ignore then leaves it out of the JSON
    /// instead of writing null.
    /// </summary>
    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<uint, CalroZo.Sdk.Properties.IProperty> Entries { get; private set; }

    public ScriptNode7(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        // The leading byte must be 1 or 2. Any other value stops decoding with an exception.
        var bitCount = reader.ReadByte();

        if (bitCount is not 1 and not 2)
        {
            // Position minus one points back at the byte just read. A rejected byte at offset 40
            // leaves Position at 41, and the message reports 40.
            throw new InvalidDataException($"DeepMaskUInt: unhandled type at {reader.BaseStream.Position - 1}. Index is {bitCount}");
        }
        // The entry count is a single byte, so the table holds 0 to 255 entries.
        var count = reader.ReadByte();

        // Post-decrement tests the old value. A count of 3 runs the body at 3, 2 and 1, then stops
        // on 0, giving three entries.
        while (count-- > 0)
        {
            // Created lazily inside the loop, so a zero count never allocates it.
            Entries ??= new Dictionary<uint, CalroZo.Sdk.Properties.IProperty>();

            var id = reader.ReadUInt32();
            _ = reader.ReadUInt32();
            _ = reader.ReadUInt32();

            // Trace from entry start p: the id covers p to p+4 and the two discarded reads reach
            // p+12. Stepping back 4 leaves Position at p+8, so only the word at p+4 is really
            // skipped, and the word at p+8 is read again as the start of the property.
            reader.BaseStream.Position -= 4;

            var prop = (propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadSingleProperty(reader);
            // Dictionary.Add throws ArgumentException if two entries carry the same id.
            Entries.Add(id, prop);
        }

        // These six properties follow the table directly, so their offsets depend on how many
        // bytes each ReadSingleProperty consumed.
        ReadProperty(105, reader);
        ReadProperty(106, reader);
        ReadProperty(850, reader);
        ReadProperty(107, reader);
        ReadProperty(108, reader);
        ReadProperty(706, reader);
    }
}

/// <summary>
/// Payload is properties 162 and 163.
/// </summary>
internal class ScriptNode16 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 16;

    public ScriptNode16(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(162, reader);
        ReadProperty(163, reader);
    }
}

/// <summary>
/// Payload is just property 196.
/// </summary>
internal class ScriptNode27 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 27;

    public ScriptNode27(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(196, reader);
    }
}

/// <summary>
/// Payload is property 195, a discarded byte, and a counted list of typed properties.
/// </summary>
internal class ScriptNode26 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 26;

    /// <summary>
    /// Null when the packed count is zero, and then omitted from JSON by NullValueHandling.Ignore.
    /// </summary>
    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<CalroZo.Sdk.Properties.IProperty> Items { get; private set; }

    public ScriptNode26(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(195, reader);
        // One byte between property 195 and the count is read and its value not kept. Dropping
        // this read would shift the count by one byte.
        reader.ReadByte();
        // ReadPackedUInt is a BinaryReader extension whose result bounds the loop. A count of 2
        // runs the body at 2 and 1, giving two items.
        var i = reader.ReadPackedUInt();

        while (i-- > 0)
        {
            Items ??= new List<CalroZo.Sdk.Properties.IProperty>();
            // ReadTypedProperty takes no id argument, unlike ReadProperty, and needs the
            // PropertyMaster cast to succeed.
            Items.Add((propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadTypedProperty(reader));
        }
    }
}

/// <summary>
/// Payload is properties 191 and 192.
/// </summary>
internal class ScriptNode25 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 25;

    public ScriptNode25(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(191, reader);
        ReadProperty(192, reader);
    }
}

/// <summary>
/// Payload is a typed property whose id comes from the stream, followed by property 790.
/// </summary>
internal class ScriptNode24 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 24;

    public ScriptNode24(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        // The id is not supplied here. ReadTypedProperty decodes it from the stream, and the
        // property is then stored in Properties under that id.
        var prop = (propertyMaster as CalroZo.Sdk.Properties.PropertyMaster).ReadTypedProperty(reader);
        Properties.Add(prop.PropertyId, prop);

        // Read only after the typed property, whose length decides where 790 starts.
        ReadProperty(790, reader);
    }
}

/// <summary>
/// Payload is just property 1425.
/// </summary>
internal class ScriptNode63 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 63;

    public ScriptNode63(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1425, reader);
    }
}

/// <summary>
/// Payload is properties 1264 and 1230, the higher id first.
/// </summary>
internal class ScriptNode56 : CalroZo.Sdk.Common.ScriptNode
{
    public override byte TypeId => 56;

    public ScriptNode56(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
        : base(reader, propertyMaster) { }

    protected override void ReadProperties(BinaryReader reader, CalroZo.Sdk.Properties.IPropertyMaster propertyMaster)
    {
        ReadProperty(1264, reader);
        ReadProperty(1230, reader);
    }
}
