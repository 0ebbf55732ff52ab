/*
 * The dat-layer names the readers use for classes that stand here under readable names:
 * 콍.켐 is DatInternals.DatFile, 콍.켅 the string-table cache DatEntryCache, 켻 the string entry,
 * 콠/IPackable the Unpack contract of records. DatFile.Read builds a record from its constructor.
 */
global using 켻 = 콍.StringEntry;
global using 켐 = 콍.켐;

using System.Reflection;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;

namespace 콍
{
    /// <summary>A record that fills itself from a reader.</summary>
    internal interface 콠
    {
        void Unpack(BinaryReader reader);
    }

    internal class 켐 : DatInternals.DatFile
    {
        public 켐(string path) : base(path)
        {
        }

        public static IDatFile 콍(string path) => new 켐(path);

        public static T 콍<T>(IDatFile datFile, uint fileId, IPropertyMaster propertyMaster = null, params object[] additionalParams) where T : class
            => ReadFile<T>(datFile, fileId, propertyMaster, additionalParams);

        public static List<T> 켌<T>(BinaryReader reader) where T : class => ReadList<T>(reader);

        public static Dictionary<TKey, TValue> 콍<TKey, TValue>(BinaryReader reader, Func<TKey> readKey) where TValue : class
            => ReadDictionary<TKey, TValue>(reader, readKey);

        public static Dictionary<TKey, TValue> 콍<TKey, TValue>(BinaryReader reader, Func<TKey> readKey, Func<TValue> readValue)
            => ReadDictionary(reader, readKey, readValue);
    }

    internal class 켅 : DatInternals.DatEntryCache
    {
        public 켅(IDatFile file) : base(file)
        {
        }

        public IStringEntry 콍(uint stringId, uint tableFileId) => GetEntry(stringId, tableFileId);

        public void 콍() => Clear();
    }
}

namespace CalroZo.Sdk.Common
{
    internal interface IPackable : 콍.콠
    {
    }
}

namespace DatInternals
{
    internal partial class DatFile
    {
        /// <summary>
        /// Builds a T from the reader: by the longest constructor that takes the reader, then the
        /// property master and the extra values in that order, or by a parameterless constructor and
        /// Unpack.
        /// </summary>
        internal static T Read<T>(BinaryReader reader, IPropertyMaster propertyMaster, params object[] additionalParams)
        {
            var extra = additionalParams ?? Array.Empty<object>();
            var candidates = new List<object[]>
            {
                new object[] { reader, propertyMaster }.Concat(extra).ToArray(),
                new object[] { reader }.Concat(extra).ToArray(),
                new object[] { reader, propertyMaster },
                new object[] { reader },
            };
            var ctors = typeof(T).GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (var args in candidates)
            {
                foreach (var ctor in ctors)
                {
                    var parameters = ctor.GetParameters();
                    if (parameters.Length == args.Length && parameters.Select((p, i) => args[i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(args[i])).All(x => x))
                        return (T)ctor.Invoke(args);
                }
            }

            if (typeof(콍.콠).IsAssignableFrom(typeof(T)))
            {
                var item = (T)Activator.CreateInstance(typeof(T), true);
                ((콍.콠)item).Unpack(reader);
                return item;
            }

            throw new MissingMethodException(typeof(T).FullName, ".ctor(BinaryReader)");
        }
    }
}

namespace 콍
{
    /// <summary>The kind of a directory record; only 켌 records carry the detail block.</summary>
    internal enum 켾 : byte
    {
        Unknown = 0,
        켌 = 1,
    }

    /// <summary>The kind field of a native find record.</summary>
    internal enum 켝 : int
    {
        Unknown = 0,
    }
}

namespace CalroZo.Sdk.Properties
{
    public static partial class PropertyMasterFactory
    {
        internal static 콍.콭 콍(string installationFolder) => CreatePropertyMaster(installationFolder);
    }
}

/// <summary>The image decoders of Utils under the names ImageCollection calls.</summary>
internal static class 켟
{
    public static CalroZo.Sdk.Imaging.RawImage 콍(uint id, byte[] buff) => Utils.ProcessImageDataBMPReturn(id, buff);

    public static byte[] 콍(uint id, byte[] buff, bool rgba, out string extension, out CalroZo.Sdk.Exporters.ImageFormat format, out bool jpegChunked)
        => Utils.ProcessImageDataBMP(id, buff, rgba, out extension, out format, out jpegChunked);

    public static CalroZo.Sdk.Imaging.RgbaImage 콧(uint id, byte[] buff) => Utils.ProcessRgbaImageData(id, buff);

    public static byte[] 콍(uint id, byte[] buff, out int width, out int height) => Utils.ProcessImageData(id, buff, out width, out height);
}

namespace 콍
{
    internal partial class StringEntry
    {
        internal List<int> 콍 => PlaceHolderList;

        internal List<string> 콧 => ReplacementList;
    }

    /// <summary>The container-item reader of WStateParser: WState.Scripting.ContainerItemReader.</summary>
    internal static class 콎
    {
        public static bool 콍(BinaryReader reader, ushort type, out CalroZo.Sdk.Common.WStateContainerItem item) => WState.Scripting.ContainerItemReader.TryRead(reader, type, out item);
    }
}

namespace CalroZo.Sdk.Common.Havok
{
    public partial class Chunk
    {
        internal static Chunk 콍(BinaryReader reader) => Read(reader);
    }
}
