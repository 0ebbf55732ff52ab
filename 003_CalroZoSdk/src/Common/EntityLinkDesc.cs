/*
 * Reads one entity link record from a binary stream in a fixed order: a name, three 64-bit ids, a
 * 32-bit link type, a property collection, then a flag that says whether cross-block link data
 * follows. Each read advances the shared reader, so the order of these reads must match the stream
 * layout exactly.
 */
using System.IO;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// EntityLinkDesc
    /// </summary>
    public class EntityLinkDesc
    {
        /// <summary>
        /// EntityLinkDesc
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="resolverFactory"></param>
        internal EntityLinkDesc(BinaryReader reader, ResolverFactory resolverFactory)
        {
            Name = reader.ReadDatString();
            Id = reader.ReadUInt64();
            InputId = reader.ReadUInt64();
            OutputId = reader.ReadUInt64();
            EntityLinkType = reader.ReadUInt32();

            // The resolver factory reads the properties from the same reader, so it must consume
            // exactly the property bytes before the flag is read.
            Properties = resolverFactory.ResolveProperties(reader);

            if (reader.ReadBoolean())//Is Inter-Block?
            {
                LinkInfo = new CrossBlockLinkInfo(reader);
            }
        }

        public string Name { get; private set; }

        [Newtonsoft.Json.JsonConverter(typeof(HexStringConverter))]
        public ulong Id { get; private set; }

        [Newtonsoft.Json.JsonConverter(typeof(HexStringConverter))]
        public ulong InputId { get; private set; }

        [Newtonsoft.Json.JsonConverter(typeof(HexStringConverter))]
        public ulong OutputId { get; private set; }

        [Newtonsoft.Json.JsonConverter(typeof(HexStringConverter))]
        public uint EntityLinkType { get; private set; }

        public IPropertyCollection Properties { get; private set; }

        /// <summary>
        /// Left out of JSON output; stays null when the flag read above is false.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public CrossBlockLinkInfo LinkInfo { get; private set; }

    }
}
