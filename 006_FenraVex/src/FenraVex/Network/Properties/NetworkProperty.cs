/*
 * The property model the host reads from the network stream and from client memory: the marker
 * its property classes carry, the keyed form whose value is a native property key, and the parser
 * that turns a stream entry (packed property id, then the value in the form the property master
 * gives for that id) into one of those classes.
 */
using System.IO;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using FenraVex.Network.Native;

namespace FenraVex.Network.Properties
{
    internal interface INetworkProperty : IProperty
    {
    }

    /// <summary>A property whose value is the id in a native property key.</summary>
    internal interface IKeyedProperty
    {
        void SetKey(NativePropertyKey key);
    }

    internal static class PropertyFactory
    {
        // Property types as the property master defines them.
        private const uint VectorType = 4;
        private const uint StringType = 6;
        private const uint EnumMapperType = 8;
        private const uint DataFileType = 9;
        private const uint TimeStampType = 13;
        private const uint ArrayType = 16;
        private const uint StructType = 17;
        private const uint PropertyIdType = 19;

        /// <summary>The next property of the stream, or null for an id the master has no readable type for.</summary>
        public static IProperty Parse(BinaryReader reader)
        {
            uint propertyId = reader.ReadPackedUInt();
            uint? type = global::죮.PropertyMasterHolder.줅()?.GetPropertyDefinition(propertyId)?.PropertyType;
            return type switch
            {
                EnumMapperType or DataFileType or PropertyIdType => new UInt32Property(reader, propertyId),
                VectorType => new Vector3Property(reader, propertyId),
                StringType => new StringProperty(reader, propertyId),
                TimeStampType => new DoubleProperty(reader, propertyId),
                ArrayType or StructType => new ArrayProperty(reader, propertyId),
                _ => null,
            };
        }
    }
}

namespace FenraVex.Common.Extensions
{
    internal static class NetworkReaderExtensions
    {
        public static uint ReadPackedEnumMapper(this BinaryReader reader) => reader.ReadPackedUInt();

        public static string ReadWslString(this BinaryReader reader) => reader.ReadDatString();
    }
}

namespace FenraVex.Network.Native
{
    /// <summary>The key of a property entry in client memory: the property's id value.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    internal struct NativePropertyKey
    {
        public uint Id;
    }
}
