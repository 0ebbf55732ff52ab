/*
 * Reads a binary archive: a header at a fixed offset, then a tree of directory nodes whose blocks
 * may be chained across the file, and builds an id-indexed lookup of file entries. DatFile's
 * constructor must read the header first, because the root node's address and block size come from
 * it. It then walks the tree, drops repeated ids and builds the index. Contents are read later by
 * reopening the file for each request. Static helpers turn bytes into objects, lists or
 * dictionaries, returning null on failure, and DatEntryCache loads string tables on demand into a
 * process-wide cache.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using CalroZo.Sdk;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;

namespace DatInternals
{
    /// <summary>
    /// Fields are read in order from wherever the reader stands; DatFile seeks to 0x140 before
    /// constructing it.
    /// </summary>
    internal class DatHeader
    {
        public uint Unknown00 { get; set; }
        public uint Unknown04 { get; set; }
        public uint Unknown08 { get; set; }
        public ulong Unknown0C { get; set; }
        public uint Unknown14 { get; set; }
        public uint Unknown18 { get; set; }
        public uint Unknown1C { get; set; }
        public uint Unknown20 { get; set; }
        public uint RootNodeOffset { get; set; }
        public uint Unknown28 { get; set; }
        public uint Unknown2C { get; set; }
        public uint Unknown30 { get; set; }
        public uint Unknown34 { get; set; }
        public GameId Game { get; set; }
        public uint Unknown3C { get; set; }
        public string UnknownText1 { get; set; }
        public string UnknownText2 { get; set; }
        public uint BlockSize { get; set; }

        public DatHeader(BinaryReader reader)
        {
            this.Unknown00 = reader.ReadUInt32();
            this.Unknown04 = reader.ReadUInt32();
            this.Unknown08 = reader.ReadUInt32();
            this.Unknown0C = reader.ReadUInt32();
            // Unknown0C is the arithmetic sum of two consecutive 32-bit values, not a 64-bit value
            // built from high and low halves.
            this.Unknown0C = this.Unknown0C + reader.ReadUInt32();
            this.Unknown14 = reader.ReadUInt32();
            this.Unknown18 = reader.ReadUInt32();
            this.Unknown1C = reader.ReadUInt32();
            this.Unknown20 = reader.ReadUInt32();
            this.RootNodeOffset = reader.ReadUInt32();
            this.Unknown28 = reader.ReadUInt32();
            this.Unknown2C = reader.ReadUInt32();
            this.Unknown30 = reader.ReadUInt32();
            this.Unknown34 = reader.ReadUInt32();
            this.Game = (GameId)reader.ReadUInt32();
            this.Unknown3C = reader.ReadUInt32();
            // Sixteen 32-bit reads cover 0x40 bytes, and skipping 36 more places BlockSize at 0x64
            // past the header start.
            reader.ReadBytes(36);
            this.BlockSize = reader.ReadUInt32();
        }
    }

    internal class DatDirectoryNode
    {
        /// <summary>
        /// A node payload holds 62 child slots of 8 bytes each, then a 4-byte file count, then up
        /// to 61 file records.
        /// </summary>
        private const int MaxChildren = 62, MaxFiles = 61;
        /// <summary>
        /// Upper bound on payload bytes gathered from a block chain; the first block's payload
        /// counts toward it.
        /// </summary>
        private const uint MaxNodeSize = 2452;

        public uint Address { get; set; }
        public uint Id { get; set; }
        public uint ParentAddress { get; set; }
        public int ParentDelta { get; set; }
        public int LowerBound { get; set; }

        public List<DatDirectoryNode> Children { get; set; } = new List<DatDirectoryNode>();
        public List<global::콍.DatFileInfo> Files { get; set; } = new List<global::콍.DatFileInfo>();

        /// <summary>
        /// Seeds the visited set with this node's own address.
        /// </summary>
        private DatDirectoryNode(BinaryReader reader, uint size, uint parentAddress, uint address)
            : this(reader, size, parentAddress, address, new HashSet<uint> { address })
        {
        }

        /// <summary>
        /// Assembles the node's payload from its block chain, parses child references and file
        /// records, then recursively builds children that share the visited set.
        /// </summary>
        private DatDirectoryNode(BinaryReader reader, uint size, uint parentAddress, uint address, HashSet<uint> visited)
        {
            this.ParentAddress = parentAddress;
            this.Address = address;

            reader.BaseStream.Seek(address, SeekOrigin.Begin);

            var data = new List<byte>();

            // Each block starts with 8 header bytes: a size and the address of the next block,
            // where 0 ends the chain.
            var blockSize = reader.ReadUInt32();
            var nextBlock = reader.ReadUInt32();

            // The first block's payload is the caller-supplied size minus its 8-byte header.
            data.AddRange(reader.ReadBytes((int)(size - 8)));

            var bytesRead = size - 8;

            // The size taken from one block's header sets how many bytes are read from the next
            // block, and that next block's own size is kept for the block after it.
            while (blockSize > 0 && nextBlock > 0)
            {
                reader.BaseStream.Seek(nextBlock, SeekOrigin.Begin);
                var nextSize = reader.ReadUInt32();
                nextBlock = reader.ReadUInt32();

                // Example: size 1024 gives 1016 bytes; a 1024 block adds 1016 (2032 total); the
                // next 1024 would pass 2452, so blockSize becomes 428 and 420 bytes are read,
                // reaching exactly 2452; any later block reads 0 bytes.
                if ((bytesRead + blockSize) > MaxNodeSize)
                    blockSize = MaxNodeSize - bytesRead + 8;

                var chunk = reader.ReadBytes((int)blockSize - 8);
                bytesRead += blockSize - 8;

                // Later blocks are inserted before earlier ones, so the last block in the chain
                // ends up first in the payload.
                data.InsertRange(0, chunk);
                blockSize = nextSize;
            }

            var childRefs = new List<ulong>();

            using (var stream = new MemoryStream(data.ToArray()))
            {
                using (var nodeReader = new BinaryReader(stream))
                {
                    for (var idx = 0; idx < MaxChildren; idx++)
                    {
                        // The high word is the child's block size and the low word its address, as
                        // decoded before recursion below.
                        var high = nodeReader.ReadUInt32();
                        var low = nodeReader.ReadUInt32();

                        var childRef = ((ulong)high << 32) + low;

                        // Slots with a zero size or a zero address are empty; repeated references
                        // are kept once.
                        if (low != 0 && high != 0 && !childRefs.Contains(childRef))
                            childRefs.Add(childRef);
                    }

                    // If the assembled payload is shorter than this layout, BinaryReader throws
                    // EndOfStreamException and node construction fails.
                    var fileCount = nodeReader.ReadUInt32();

                    for (var idx = 0; idx < Math.Min(MaxFiles, fileCount); ++idx)
                    {
                        // Each record is given this node's address.
                        var file = global::콍.DatFileInfo.Create(nodeReader, address);
                        this.Files.Add(file);
                    }

                    // With files present, only the first fileCount + 1 child references are
                    // followed; with no files, every collected reference is followed.
                    if (fileCount > 0)
                        childRefs = childRefs.Take((int)fileCount + 1).ToList();

                    foreach (var childRef in childRefs)
                    {
                        var childSize = (uint)(childRef >> 32);
                        var childAddress = (uint)(childRef & 0xFFFFFFFF);

                        // Create may return null, which skips that child.
                        var child = Create(reader, childSize, address, childAddress, visited);

                        if (child != null)
                            this.Children.Add(child);
                    }
                }
            }
        }

        /// <summary>
        /// Recursive count over this node and its whole subtree.
        /// </summary>
        public int GetFileCount() => Files.Count + Children.Sum(x => x.GetFileCount());

        /// <summary>
        /// Pre-order: this node's files come first, then each child's subtree in child order.
        /// </summary>
        public List<global::콍.DatFileInfo> GetAllFiles()
        {
            var result = new List<global::콍.DatFileInfo>();
            result.AddRange(Files);
            Children.ForEach(x => result.AddRange(x.GetAllFiles()));
            return result;
        }

        public override string ToString() => $"Address 0x{Address:X}, id=0x{Id:X}, parent 0x{ParentAddress:X} has {Children.Count} children and {Files.Count} files, {ParentDelta:X} boxlocators {LowerBound:X}.";

        /// <summary>
        /// Entry point for a fresh walk, starting with an empty visited set.
        /// </summary>
        public static DatDirectoryNode Create(BinaryReader reader, uint size, uint parentAddress, uint address)
        {
            return Create(reader, size, parentAddress, address, new HashSet<uint>());
        }

        private static DatDirectoryNode Create(BinaryReader reader, uint size, uint parentAddress, uint address, HashSet<uint> visited)
        {
            // The sum is taken as long so a large address plus size cannot wrap around uint.
            if (((long)address + size) >= reader.BaseStream.Length)
                return null;

            // An address already reached in this walk returns null, so cyclic or shared references
            // cannot recurse forever.
            if (!visited.Add(address))
                return null;

            return new DatDirectoryNode(reader, size, parentAddress, address, visited);
        }
    }

    internal partial class DatFile : IDatFile
    {
        /// <summary>
        /// Files in tree traversal order, with repeated ids removed by ReadDirectory.
        /// </summary>
        private List<global::콍.DatFileInfo> files = new List<global::콍.DatFileInfo>();
        /// <summary>
        /// Built from files only after duplicates are removed; HasFile and GetFileContents both use
        /// it.
        /// </summary>
        private Dictionary<uint, global::콍.DatFileInfo> fileIndex = new Dictionary<uint, global::콍.DatFileInfo>();

        private string datFilePath;
        private const int HeaderOffset = 0x140;

        private DatHeader header;
        private DatDirectoryNode rootNode;

        public DatFile(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException(path + " does not exist.");

            datFilePath = path;

            // Read-only with FileShare.Read, so other readers can open the archive at the same
            // time.
            using (var stream = new FileStream(datFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize: 4096, FileOptions.RandomAccess))
            {
                using (var reader = new BinaryReader(stream))
                {
                    // Order matters: ReadDirectory reads RootNodeOffset and BlockSize from the
                    // header.
                    ReadHeader(reader);
                    ReadDirectory(reader);
                }
            }
        }

        private void ReadHeader(BinaryReader reader)
        {
            reader.BaseStream.Seek(HeaderOffset, SeekOrigin.Begin);
            header = new DatHeader(reader);
        }

        private void ReadDirectory(BinaryReader reader)
        {
            // If the root address lies at or past the stream end, Create returns null and the next
            // line throws, so construction fails.
            rootNode = DatDirectoryNode.Create(reader, header.BlockSize, 0, header.RootNodeOffset);
            files = rootNode.GetAllFiles();

            // For each id seen more than once, the first entry in traversal order is kept and the
            // later ones are removed.
            foreach (var id in files.Select(x => x.Id).GroupBy(x => x).Where(x => x.Count() > 1).Select(x => x.Key).ToList())
            {
                var first = files.FirstOrDefault(x => x.Id == id);

                var others = files
                    .Where(x => x.Id == id)
                    .ToList();

                others.Remove(first);
                others.ForEach(RemoveFile);
            }

            // ToDictionary throws on duplicate keys, so the deduplication above must come first.
            fileIndex = files.ToDictionary(x => x.Id, x => x);
        }

        public static IDatFile Open(string path)
        {
            return new DatFile(path);
        }

        public DatDirectoryNode RootNode => rootNode;

        /// <summary>
        /// Wraps the live index in a new read-only view on each access.
        /// </summary>
        public ReadOnlyDictionary<uint, global::콍.DatFileInfo> FileEntries => new ReadOnlyDictionary<uint, global::콍.DatFileInfo>(fileIndex);

        public bool HasFile(uint fileId) => fileIndex.ContainsKey(fileId);

        public byte[] GetFileContents(uint fileId, out string fileExtension)
        {
            // The extension is always null; only the bytes are returned.
            fileExtension = null;
            return GetFileContents(fileId);
        }

        public List<uint> FilterFileIdMasks(uint mask)
        {
            var list = new List<uint>();

            foreach (var id in this.FileList.Select(x => x.Id))
            {
                // Compares the top 12 bits, e.g. id 0x0D000123 masks to 0x0D000000, so a mask with
                // any of its low 20 bits set never matches.
                if ((id & 0xFFF00000) == mask)
                    list.Add(id);
            }

            return list;
        }

        public byte[] GetFileContents(uint fileId)
        {
            // Unknown ids return null without opening the file.
            if (!fileIndex.ContainsKey(fileId))
                return null;

            // A new stream is opened per call, so no handle is held between reads.
            using (var stream = new FileStream(datFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize: 4096, FileOptions.RandomAccess))
            {
                using (var reader = new BinaryReader(stream))
                    return fileIndex[fileId].ReadData(reader);
            }
        }

        /// <summary>
        /// Returns a fresh snapshot list on each access.
        /// </summary>
        public ReadOnlyCollection<IDatFileInfo> FileList => files.Select(x => (IDatFileInfo)x).ToList().AsReadOnly();

        public string DatFilePath => datFilePath;

        public GameId NumGameData => header.Game;

        public static T ReadFile<T>(IDatFile datFile, uint fileId, IPropertyMaster propertyMaster = null, params object[] additionalParams) where T : class
        {
            var chunk = datFile.GetFileContents(fileId);

            // A null or empty payload yields null instead of an exception.
            if (chunk == null || chunk.Length < 1)
                return default(T);

            using (var ms = new MemoryStream(chunk))
            {
                using (var br = new BinaryReader(ms))
                {
                    // Any exception from Read<T> is swallowed and null is returned.
                    try
                    {
                        var item = Read<T>(br, propertyMaster, additionalParams);
                        return item;
                    }
                    catch //  Plain disregard for error
                    {
                        return default(T);
                    }
                }
            }
        }

        public static List<T> ReadList<T>(BinaryReader reader) where T : class
        {
            var list = new List<T>();
            // An Int32 count prefix precedes the items; a count of zero or less yields an empty
            // list.
            var count = reader.ReadInt32();

            for (var index = 0; index < count; ++index)
            {
                try
                {
                    var item = Read<T>(reader, null);
                    list.Add(item);
                }
                catch //  Plain disregard for error
                {
                    // One failed item discards the whole list and returns null rather than a
                    // partial result.
                    return null;
                }
            }

            return list;
        }

        public static Dictionary<TKey, TValue> ReadDictionary<TKey, TValue>(BinaryReader reader, Func<TKey> readKey) where TValue : class
        {
            var list = new Dictionary<TKey, TValue>();

            // One leading byte is skipped before the packed count.
            reader.ReadByte();

            var count = CalroZo.Sdk.Extensions.ReadPackedInt(reader);

            for (var index = 0; index < count; ++index)
            {
                try
                {
                    var key = readKey();
                    var value = Read<TValue>(reader, null);

                    // Dictionary.Add throws on a repeated key, which the catch turns into a null
                    // result.
                    list.Add(key, value);
                }
                catch //  Plain disregard for error
                {
                    return null;
                }
            }

            return list;
        }

        /// <summary>
        /// Same layout as the overload above, but values come from the supplied delegate, so TValue
        /// needs no class constraint.
        /// </summary>
        public static Dictionary<TKey, TValue> ReadDictionary<TKey, TValue>(BinaryReader reader, Func<TKey> readKey, Func<TValue> readValue)
        {
            var list = new Dictionary<TKey, TValue>();

            reader.ReadByte();

            var count = CalroZo.Sdk.Extensions.ReadPackedInt(reader);

            for (var index = 0; index < count; ++index)
            {
                try
                {
                    var key = readKey();
                    var value = readValue();

                    list.Add(key, value);
                }
                catch //  Plain disregard for error
                {
                    return null;
                }
            }

            return list;
        }

        /// <summary>
        /// Ignores this instance and opens a new archive from the path.
        /// </summary>
        public IDatFile Load(string path)
        {
            return Open(path);
        }

        private void RemoveFile(global::콍.DatFileInfo entry)
        {
            // Only touches the list; fileIndex is rebuilt afterwards in ReadDirectory.
            files.Remove(entry);
        }
    }

    internal class DatEntryCache
    {
        private string datFilePath;
        private IDatFile datFile;

        /// <summary>
        /// Static and keyed only by file id, so every DatEntryCache instance shares these tables
        /// whatever archive it reads.
        /// </summary>
        private static readonly ConcurrentDictionary<uint, global::콍.StringTable> Tables = new ConcurrentDictionary<uint, global::콍.StringTable>();
        private static object SyncRoot = new object();

        /// <summary>
        /// Leaves the path unset, so GetEntry returns null until Open is called.
        /// </summary>
        public DatEntryCache()
        {
        }

        public DatEntryCache(IDatFile file)
        {
            datFile = file;
            datFilePath = file.DatFilePath;
        }

        public void Open(string path)
        {
            datFilePath = path;
            datFile = DatFile.Open(datFilePath);
        }

        /// <summary>
        /// Lookup of an entry by id is a linear search over the cached table's entries.
        /// </summary>
        public global::콍.StringEntry GetEntry(uint id, uint fileId)
        {
            if (string.IsNullOrWhiteSpace(datFilePath))
                return null;

            global::콍.StringTable table;

            // Lock-free fast path for tables that are already cached.
            if (Tables.TryGetValue(fileId, out table))
                return table.entries.FirstOrDefault(x => x.Id == id);

            lock (SyncRoot)
            {
                // Checked again under the lock because another thread may have loaded the table
                // while this one waited.
                if (Tables.TryGetValue(fileId, out table))
                    return table.entries.FirstOrDefault(x => x.Id == id);

                if (!string.IsNullOrWhiteSpace(datFilePath) && File.Exists(datFilePath))
                {
                    var chunk = datFile.GetFileContents(fileId);
                    var result = Parse(chunk);

                    // A table that fails to parse is not cached, so later calls retry the load.
                    if (result != null)
                    {
                        Tables[fileId] = result;
                        return result.entries.FirstOrDefault(x => x.Id == id);
                    }
                }
            }

            return default;
        }

        public string GetText(byte[] data)
        {
            // Always returns an empty string, whatever the input.
            return string.Empty;
        }

        public global::콍.StringTable Parse(byte[] data)
        {
            // Null or empty input returns null, as does any exception thrown by Unpack.
            if (data == null || data.Length == 0) return null;
            global::콍.StringTable table = null;
            using (Stream stream = new MemoryStream(data))
            using (var br = new BinaryReader(stream))
            {
                try
                {
                    table = new global::콍.StringTable();
                    table.Unpack(br);
                    return table;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        internal void Clear()
        {
            // Takes the same lock as the loading section, so a clear cannot fall between the
            // second check and the insert.
            lock (SyncRoot)
            {
                Tables.Clear();
            }
        }
    }
}
