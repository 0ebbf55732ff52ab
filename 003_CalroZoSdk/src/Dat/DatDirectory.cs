/*
 * Reads binary records from DAT archives into objects: string tables, directory records with
 * nested index and node files, and several animation and appearance structures. DatObject's
 * constructor takes the first four bytes as the id and passes the rest of the stream to the
 * virtual Read, which DirectoryData, DirectoryNode and DirectoryIndex override. DirectoryFile.Load
 * parses a directory blob and looks up one named entry. If that entry exists, its file is loaded
 * as a DirectoryIndex, which in turn loads a DirectoryNode for each entry with a nonzero file id.
 * The Common types read their fields from a BinaryReader in a fixed order, so the reader must sit
 * at the start of the matching record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using Newtonsoft.Json;
using CalroZo.Sdk;

namespace 콍
{
/// <summary>
/// Unpack fills this object from one reader. The JSON Order attributes emit colorTableID, size and
/// nEntries before entries.
/// </summary>
internal class StringTable : 콠
{
    private int colorTableIDValue;
    private int sizeValue;
    private int nEntriesValue;
    
    [JsonPropertyAttribute(Order = 1)]
    public int colorTableID
    {
        get => this.colorTableIDValue;
        set => this.colorTableIDValue = value;
    }
    
    [JsonPropertyAttribute(Order = 2)]
    public int size
    {
        get => this.sizeValue;
        set => this.sizeValue = value;
    }
    
    [JsonPropertyAttribute(Order = 3)]
    public int nEntries
    {
        get => this.nEntriesValue;
        set => this.nEntriesValue = value;
    }

    public void Unpack(BinaryReader reader)
    {
        // size is the length of the whole stream, not of the bytes left, so it counts the header
        // read below.
        this.size = (int) reader.BaseStream.Length;
        this.colorTableID = reader.ReadInt32();
        // An int32 and a byte after the table id are read and discarded to keep the stream
        // aligned.
        reader.ReadInt32();
        reader.ReadByte();
        // The count has a one- or two-byte form. With the high bit clear, the byte is the count.
        // With it set, the low seven bits become the high byte of a 15-bit value: 0x81 0x02 gives
        // (0x01 << 8) | 0x02 = 258.
        this.nEntries = reader.ReadByte();
        if ((this.nEntries & 128) != 0)
            this.nEntries = (short) ((this.nEntries ^ 128) << 8 | reader.ReadByte());

        for (int index = 0; this.nEntries > index; ++index)
        {
            // Iteration records the entry's position in the table, starting at zero.
            var entry = new 켻()
            {
                Id = reader.ReadInt32(),
                Iteration = index
            };
            reader.ReadInt32();

            // Each entry's text arrives in parts that are joined into Value. Between consecutive
            // parts, a marker built from two f.bs strings around the part's index is inserted, and
            // none follows the last part.
            int partCount = reader.ReadInt32();
            for (int part = 0; part < partCount; ++part)
            {
                short length = reader.ReadByte();
                if ((length & 128) != 0)
                    length = (short) ((length ^ 128) << 8 | reader.ReadByte());
                // The length counts UTF-16 code units, so a length of 258 reads 516 bytes, decoded
                // as little-endian Unicode.
                var bytes = reader.ReadBytes(length * 2);
                var text = Encoding.Unicode.GetString(bytes);
                // Each occurrence of one f.bs string in the part is replaced with another before
                // the part is appended.
                text = text.Replace(f.bs.켧(), f.bs.콝콪());
                entry.Value += text;
                if (part < partCount - 1)
                    entry.Value += f.bs.콧콰() + part.ToString() + f.bs.콧콤();
            }

            // Placeholder ids go into entry.콍 in stream order. When there is at least one, Value
            // gets one f.bs string before the ids and another after them; an entry with zero
            // placeholders gets neither.
            entry.PlaceHolderCount = reader.ReadInt32();
            if (entry.PlaceHolderCount > 0)
            {
                entry.Value += f.bs.콝콄();
                for (int placeHolder = 0; placeHolder < entry.PlaceHolderCount; ++placeHolder)
                {
                    int placeHolderId = reader.ReadInt32();
                    entry.콍.Add(placeHolderId);
                }
                entry.Value += f.bs.콠콠();
            }

            // Each of the setCount sets carries its own count, followed by that many UTF-16
            // strings with the same packed length as above. Strings from every set go into entry.콧
            // in order.
            byte setCount = reader.ReadByte();
            for (int set = 0; set < setCount; ++set)
            {
                entry.ReplacementCount = reader.ReadInt32();
                for (int replacement = 0; replacement < entry.ReplacementCount; ++replacement)
                {
                    short nameLength = reader.ReadByte();
                    if ((nameLength & 128) != 0)
                        nameLength = (short) ((nameLength ^ 128) << 8 | reader.ReadByte());
                    var bytes = reader.ReadBytes(nameLength * 2);
                    var sName = Encoding.Unicode.GetString(bytes);
                    entry.콧.Add(sName);
                }
            }

            // Entries are appended rather than replaced, so a second Unpack on the same object
            // adds to the first call's entries.
            this.entries.Add(entry);
        }
    }
    
    [JsonPropertyAttribute(Order = 4)]
    public List<켻> entries = new List<켻>();
}
/// <summary>
/// Base for records whose first four bytes are the id. Null contents leave id zero and data null,
/// and Read is skipped entirely.
/// </summary>
internal class DatObject
{
    protected uint id;
    protected byte[] data;

    public DatObject(byte[] contents)
    {
        if (contents == null)
            return;
        // data keeps the whole blob, id bytes included.
        this.data = contents;
        using (BinaryReader reader = new BinaryReader(new MemoryStream(contents)))
        {
            this.id = reader.ReadUInt32();
            // Read is virtual and runs from this constructor, before any derived constructor body.
            // Derived field initializers have already run, but fields assigned in a derived
            // constructor body are still unset, which is why DirectoryNode and DirectoryIndex pass
            // null and parse for themselves.
            this.Read(reader);
        }
    }

    public uint GetId()
    {
        return this.id;
    }

    public byte[] GetData()
    {
        return this.data;
    }

    /// <summary>
    /// The default reads nothing past the id.
    /// </summary>
    protected virtual void Read(BinaryReader reader)
    {
    }
}
/// <summary>
/// Pairs a parsed directory blob with an optional DirectoryIndex. Instances come only from Load,
/// which sets id and name after the constructor has parsed the contents.
/// </summary>
internal class DirectoryFile
{
    public uint GetId()
    {
        return this.id;
    }

    private void SetId(uint value)
    {
        this.id = value;
    }

    public string GetName()
    {
        return this.name;
    }

    private void SetName(string value)
    {
        this.name = value;
    }

    public CalroZo.Sdk.Dat.IDatFile GetDat()
    {
        return this.dat;
    }

    private void SetDat(CalroZo.Sdk.Dat.IDatFile value)
    {
        this.dat = value;
    }

    public DirectoryData GetDirectory()
    {
        return this.directory;
    }

    private void SetDirectory(DirectoryData value)
    {
        this.directory = value;
    }

    public global::콧.DirectoryIndex GetIndex()
    {
        return this.index;
    }

    private void SetIndex(global::콧.DirectoryIndex value)
    {
        this.index = value;
    }

    private DirectoryFile(CalroZo.Sdk.Dat.IDatFile datFile, byte[] contents)
    {
        this.SetDat(datFile);
        this.SetDirectory(new DirectoryData(contents));
        // The index entry is found by an exact match on a fixed f.bs name, and the first match
        // wins. With no match, GetIndex returns null.
        DirectoryEntry entry = this.GetDirectory().GetEntries().FirstOrDefault(x => x.GetName() == f.bs.콝켣());
        if (entry == null)
            return;
        byte[] fileContents = datFile.GetFileContents(entry.GetFileId());
        this.SetIndex(new global::콧.DirectoryIndex(datFile, fileContents));
    }

    public static List<DirectoryFile> LoadAll(CalroZo.Sdk.Dat.IDatFile datFile)
    {
        // Keeps only ids from 0x28000000 to 0x28FFFFFF, that is, ids whose top byte is 0x28, and
        // loads each one in FileList order.
        List<CalroZo.Sdk.Dat.IDatFileInfo> list = datFile.FileList
            .Where(x => x.Id >= 0x28000000U && x.Id <= 0x28FFFFFFU).ToList();
        List<DirectoryFile> files = new List<DirectoryFile>();
        foreach (CalroZo.Sdk.Dat.IDatFileInfo datFileInfo in list)
        {
            DirectoryFile file = DirectoryFile.Load(datFile, datFileInfo.Id);
            files.Add(file);
        }
        return files;
    }

    public static DirectoryFile Get(CalroZo.Sdk.Dat.IDatFile datFile, uint fileId)
    {
        // Behaves the same as Load.
        return DirectoryFile.Load(datFile, fileId);
    }

    public static DirectoryFile Load(CalroZo.Sdk.Dat.IDatFile datFile, uint fileId)
    {
        byte[] fileContents = datFile.GetFileContents(fileId);
        DirectoryFile file = new DirectoryFile(datFile, fileContents);
        file.SetId(fileId);
        // The id 0x28000000 gets a fixed f.bs name. Every other id gets an f.bs prefix followed by
        // the id formatted with the f.bs.콘 format string.
        if (fileId == 0x28000000U)
            file.SetName(f.bs.콠콝());
        else
            file.SetName(f.bs.콠콀() + fileId.ToString(f.bs.콘()));
        return file;
    }

    private uint id;
    private string name;
    private CalroZo.Sdk.Dat.IDatFile dat;
    private DirectoryData directory;
    private global::콧.DirectoryIndex index;
}
}
namespace 콧
{
/// <summary>
/// A directory node that either lists entries itself or redirects to another file whose entries and
/// id it copies.
/// </summary>
internal class DirectoryNode : global::콍.DirectoryData
{
    private CalroZo.Sdk.Dat.IDatFile dat;
    private uint? targetId;

    public DirectoryNode(CalroZo.Sdk.Dat.IDatFile datFile, uint fileId)
        : this(datFile, datFile.GetFileContents(fileId))
    {
    }

    /// <summary>
    /// Passes null to the base so DatObject skips parsing. Read uses both dat and data, so they are
    /// set first and parsing happens here instead.
    /// </summary>
    public DirectoryNode(CalroZo.Sdk.Dat.IDatFile datFile, byte[] contents)
        : base(null)
    {
        this.dat = datFile;
        this.data = contents;
        using (BinaryReader reader = new BinaryReader(new MemoryStream(contents)))
        {
            this.id = reader.ReadUInt32();
            this.Read(reader);
        }
    }

    public uint? GetTargetId()
    {
        return this.targetId;
    }

    public void SetTargetId(uint? value)
    {
        this.targetId = value;
    }

    protected override void Read(BinaryReader reader)
    {
        this.SetTargetId(reader.ReadUInt32());
        uint? target = this.GetTargetId();
        // A 12-byte blob with a nonzero target is a redirect. The id and target fill 8 of those
        // bytes, and the last four are not read. The target is loaded as a DirectoryNode, which
        // may redirect again, and its entries and id replace this node's, while targetId keeps the
        // redirect's value.
        if (target != 0U && this.data.Length == 12)
        {
            byte[] fileContents = this.dat.GetFileContents(this.GetTargetId().Value);
            DirectoryNode node = new DirectoryNode(this.dat, fileContents);
            this.entries = node.GetEntries();
            this.id = node.GetId();
            return;
        }

        // Otherwise the node lists its own entries: a kind byte, a packed count, then for each
        // entry an id and an ASCII name with a length byte. The id serves as both the entry id and
        // the file id.
        this.kind = (global::콍.켾) reader.ReadByte();
        ushort nameCount = reader.ReadPackedUShort();
        for (int index = 0; index < nameCount; ++index)
        {
            uint id = reader.ReadUInt32();
            byte count = reader.ReadByte();
            byte[] bytes = reader.ReadBytes(count);
            string str = Encoding.ASCII.GetString(bytes);
            this.entries.Add(new global::콍.DirectoryEntry(id, id, str));
        }

        // Only nodes of kind 켾.켌 carry a detail section, and only when the next byte is 2.
        if (this.GetKind() != global::콍.켾.켌)
            return;

        if (reader.ReadByte() == 2)
        {
            ushort detailCount = reader.ReadPackedUShort();
            for (int index = 0; index < detailCount; ++index)
            {
                var fileId = reader.ReadUInt32();

                // Details whose file id matches no entry have their flag, values and padding
                // consumed without being stored, so the stream stays aligned.
                var entry = this.entries.FirstOrDefault(x => x.GetId() == fileId);
                if (entry == null) { reader.ReadBytes(12); continue; }

                // A matched detail spans 16 bytes: the file id, a flag byte, two uint32 values and
                // three unread bytes. The unmatched branch skips the same 12 bytes after the id.
                // If several entries share the id, only the first is updated.
                entry.SetFlag(reader.ReadByte());
                entry.SetFirstValue(reader.ReadUInt32());
                entry.SetSecondValue(reader.ReadUInt32());
                reader.ReadBytes(3);
            }
        }
    }
}
/// <summary>
/// Parses an index blob with DirectoryData's two-section layout, then loads a DirectoryNode for
/// each entry, keyed by entry name.
/// </summary>
internal class DirectoryIndex : global::콍.DirectoryData
{
    private CalroZo.Sdk.Dat.IDatFile dat;

    public Dictionary<string, DirectoryNode> GetNodes()
    {
        return this.nodes;
    }

    private Dictionary<string, DirectoryNode> nodes = new Dictionary<string, DirectoryNode>();

    /// <summary>
    /// Like DirectoryNode, this passes null to the base so that dat is set before Read runs. data
    /// is never assigned here, so GetData returns null.
    /// </summary>
    public DirectoryIndex(CalroZo.Sdk.Dat.IDatFile datFile, byte[] contents)
        : base(null)
    {
        this.dat = datFile;
        using (BinaryReader reader = new BinaryReader(new MemoryStream(contents)))
        {
            this.id = reader.ReadUInt32();
            this.Read(reader);
        }
    }

    protected override void Read(BinaryReader reader)
    {
        // With no archive there is nothing to load nodes from, so the blob is left unparsed.
        if (this.dat == null)
            return;
        base.Read(reader);
        foreach (global::콍.DirectoryEntry entry in this.GetEntries())
        {
            // Entries with file id zero get no node.
            if (entry.GetFileId() != 0U)
            {
                try
                {
                    byte[] fileContents = this.dat.GetFileContents(entry.GetFileId());
                    // Dictionary.Add throws ArgumentException on a repeated name. That exception,
                    // and any other ArgumentException raised in this block, is caught, so the
                    // first node per name is kept and the remaining entries still load.
                    this.nodes.Add(entry.GetName(), new DirectoryNode(this.dat, fileContents));
                }
                catch (ArgumentException)
                {
                }
            }
        }
    }
}
}

namespace 콍
{
    /// <summary>
    /// Parses the two-section id and name tables shared by directory blobs and indexes into one
    /// list of DirectoryEntry.
    /// </summary>
    internal class DirectoryData : DatObject
    {
        private int idCount;
        internal 켾 kind;
        private byte nameFlag;
        private int nameCount;

        public 켾 GetKind()
        {
            return this.kind;
        }

        protected List<DirectoryEntry> entries = new List<DirectoryEntry>();

        public DirectoryData(byte[] contents)
            : base(contents)
        {
        }

        protected override void Read(BinaryReader reader)
        {
            this.entries = new List<DirectoryEntry>();
            // The blob holds two consecutive sections with the same layout, and entries from both
            // end up in one list. kind, idCount, nameFlag and nameCount keep the second section's
            // values.
            for (int pass = 0; pass < 2; ++pass)
            {
                this.kind = (켾) reader.ReadByte();
                this.idCount = reader.ReadPackedUShort();
                Dictionary<uint, uint> fileIds = new Dictionary<uint, uint>();
                Dictionary<uint, string> names = new Dictionary<uint, string>();
                // Each id record holds a key and a file id. A repeated key is logged to the
                // console and its later file id is dropped.
                for (int index = 0; index < this.idCount; ++index)
                {
                    uint key = reader.ReadUInt32();
                    uint fileId = reader.ReadUInt32();
                    if (fileIds.ContainsKey(key))
                        Console.WriteLine($"{f.bs.콝켩()}{key}{f.bs.콝켖()}");
                    else
                        fileIds.Add(key, fileId);
                }

                // The name table follows: a flag byte, a packed count, then keys with ASCII names
                // that have a length byte. A repeated key is logged and the first name is kept.
                this.nameFlag = reader.ReadByte();
                this.nameCount = reader.ReadPackedUShort();
                for (int index = 0; index < this.nameCount; ++index)
                {
                    uint key = reader.ReadUInt32();
                    byte count = reader.ReadByte();
                    byte[] bytes = reader.ReadBytes(count);
                    string str = Encoding.ASCII.GetString(bytes);
                    if (names.ContainsKey(key))
                        Console.WriteLine($"{f.bs.콝콭()}{key}{f.bs.콝켖()}");
                    else
                        names.Add(key, str);
                }

                // One entry is made per key in the id table. A key with no name gets an f.bs
                // prefix plus the key formatted with f.bs.콘. Names whose key has no id produce no
                // entry.
                foreach (uint key in fileIds.Keys)
                {
                    if (names.ContainsKey(key))
                    {
                        this.entries.Add(new DirectoryEntry(key, fileIds[key], names[key]));
                    }
                    else
                    {
                        this.entries.Add(new DirectoryEntry(key, fileIds[key], f.bs.콝켳() + key.ToString(f.bs.콘())));
                    }
                }
            }
        }

        public List<DirectoryEntry> GetEntries()
        {
            return this.entries;
        }
    }

    /// <summary>
    /// id, file id and name are fixed at construction. flag and the two values stay null unless
    /// DirectoryNode's detail section matches the entry.
    /// </summary>
    internal class DirectoryEntry
    {
        private readonly uint id;
        private readonly uint fileId;
        private readonly string name;
        private byte? flag;
        private uint? firstValue;
        private uint? secondValue;

        public DirectoryEntry(uint id, uint fileId, string name)
        {
            this.id = id;
            this.fileId = fileId;
            this.name = name;
        }

        public uint GetId()
        {
            return this.id;
        }

        public uint GetFileId()
        {
            return this.fileId;
        }

        public string GetName()
        {
            return this.name;
        }

        public byte? GetFlag()
        {
            return this.flag;
        }

        public void SetFlag(byte? value)
        {
            this.flag = value;
        }

        public uint? GetFirstValue()
        {
            return this.firstValue;
        }

        public void SetFirstValue(uint? value)
        {
            this.firstValue = value;
        }

        public uint? GetSecondValue()
        {
            return this.secondValue;
        }

        public void SetSecondValue(uint? value)
        {
            this.secondValue = value;
        }
    }
}
namespace CalroZo.Sdk.Common
{
    public class Animator
    {
        private uint id;
        private float duration;
        private int boneCount;
        private CalroZo.Sdk.Common.Havok.Chunk? havokChunk;

        public uint Id
        {
            get => this.id;
            private set => this.id = value;
        }

        public float Duration
        {
            get => this.duration;
            private set => this.duration = value;
        }

        public int BoneCount
        {
            get => this.boneCount;
            private set => this.boneCount = value;
        }

        public CalroZo.Sdk.Common.Havok.Chunk? HavokChunk
        {
            get => this.havokChunk;
            private set => this.havokChunk = value;
        }

        public List<float> Opacities
        {
            get => this.opacities;
            private set => this.opacities = value;
        }

        private List<float> opacities = new List<float>();

        public static Animator? Load(CalroZo.Sdk.Dat.IDatFile clientAnimDat, uint id)
        {
            // Returns null unless byte 3 of the id is 5. On a little-endian machine BitConverter
            // puts the most significant byte there, so 0x05000012 passes and 0x06000012 does not.
            if (BitConverter.GetBytes(id)[3] != 5)
                return null;
            using (MemoryStream memoryStream = new MemoryStream(clientAnimDat.GetFileContents(id)))
            {
                using (BinaryReader reader = new BinaryReader(memoryStream))
                {
                    Animator animator = Animator.Read(reader);
                    // Id comes from the argument; Read takes nothing from the blob for it.
                    animator.Id = id;
                    return animator;
                }
            }
        }

        internal static Animator Read(BinaryReader reader)
        {
            Animator animator = new Animator();
            animator.Duration = reader.ReadSingle();
            animator.BoneCount = reader.ReadInt32();
            // A boolean byte gates the optional Havok chunk. When it is false, HavokChunk stays
            // null.
            if (reader.ReadBoolean())
                animator.HavokChunk = CalroZo.Sdk.Common.Havok.Chunk.콍(reader);
            // A packed int between the chunk and the opacity list is read and discarded.
            reader.ReadPackedInt();
            animator.Opacities = reader.ReadList<float>(new System.Func<float>(reader.ReadSingle));
            return animator;
        }
    }
}
namespace CalroZo.Sdk.Common
{
    public class AppearanceInfo
    {
        private uint? setupDid;
        private uint? appearanceDid;
        private Dictionary<uint, float>? setupPairs;

        [JsonPropertyAttribute(NullValueHandling = NullValueHandling.Ignore)]
        public uint? SetupDid
        {
            get => this.setupDid;
            private set => this.setupDid = value;
        }

        [JsonPropertyAttribute(NullValueHandling = NullValueHandling.Ignore)]
        public uint? AppearanceDid
        {
            get => this.appearanceDid;
            private set => this.appearanceDid = value;
        }

        [JsonPropertyAttribute(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<uint, float>? SetupPairs
        {
            get => this.setupPairs;
            private set => this.setupPairs = value;
        }

        internal AppearanceInfo(BinaryReader reader)
            : this(reader, true)
        {
        }

        /// <summary>
        /// The header uint32 is skipped when readHeader is true. Flag bits 1, 2 and 4 each gate one
        /// skipped uint32, and bit 8 gates SetupDid, in that order. Without bit 32, reading stops
        /// here, and AppearanceDid and SetupPairs stay null, which the JSON attributes omit. For
        /// example, flags 0x29 (1 + 8 + 32) skip one uint32, read SetupDid, then read the bit-32
        /// block.
        /// </summary>
        internal AppearanceInfo(BinaryReader reader, bool readHeader = true)
        {
            if (readHeader)
                reader.ReadUInt32();
            uint flags = reader.ReadUInt32();
            if ((flags & 1U) != 0)
                reader.ReadUInt32();
            if ((flags & 2U) != 0)
                reader.ReadUInt32();
            if ((flags & 4U) != 0)
                reader.ReadUInt32();
            if ((flags & 8U) != 0)
                this.SetupDid = reader.ReadUInt32();
            if ((flags & 32U) == 0)
                return;
            // The bit-32 block starts with a skipped uint32, then AppearanceDid, then a table from
            // uint keys to float values.
            reader.ReadUInt32();
            this.AppearanceDid = reader.ReadUInt32();
            this.SetupPairs = reader.ReadHashTable<uint, float>(new System.Func<uint>(reader.ReadUInt32), new System.Func<float>(reader.ReadSingle));
        }
    }
}
namespace CalroZo.Sdk.Common
{
    public class AppearanceMod
    {
        private List<AppearancePart> parts;

        internal AppearanceMod(BinaryReader reader)
        {
            // Parts are read through 켐.켌 and exposed as a read-only view of the same list.
            this.parts = global::콍.켐.켌<AppearancePart>(reader);
        }

        public IReadOnlyCollection<AppearancePart> Parts
        {
            get => this.parts;
        }
    }
}
namespace CalroZo.Sdk.Common
{
    public class AppearancePart
    {
        private List<MaterialMod> materialMods;
        private List<MeshReplacement> meshReplacements;
        private List<SetupReplacement> setupReplacements;
        private float intensity;

        internal AppearancePart(BinaryReader reader)
        {
            // Stream order is intensity, material mods, a skipped uint32, mesh replacements, setup
            // replacements and a trailing skipped uint32, so the reader ends past the whole part.
            this.Intensity = reader.ReadSingle();
            this.materialMods = global::콍.켐.켌<MaterialMod>(reader);
            reader.ReadUInt32();
            this.meshReplacements = global::콍.켐.켌<MeshReplacement>(reader);
            this.setupReplacements = global::콍.켐.켌<SetupReplacement>(reader);
            reader.ReadUInt32();
        }

        public float Intensity
        {
            get => this.intensity;
            private set => this.intensity = value;
        }

        public IReadOnlyCollection<MaterialMod> MaterialMods
        {
            get => this.materialMods;
        }

        public IReadOnlyCollection<MeshReplacement> MeshReplacements
        {
            get => this.meshReplacements;
        }

        public IReadOnlyCollection<SetupReplacement> SetupReplacements
        {
            get => this.setupReplacements;
        }
    }
}
namespace CalroZo.Sdk.Common
{
    public class AppearanceTable
    {
        private Dictionary<int, AppearanceMod> modifications;
        private Dictionary<int, int> hashMap;
        private uint did;

        public static AppearanceTable? Load(CalroZo.Sdk.Dat.IDatFile clientGeneral, uint id)
        {
            // Accepts only ids whose byte 3, the most significant byte on little-endian machines,
            // is 32 (0x20). Any other id returns null without reading, and accepted ids are loaded
            // through 켐.콍.
            if (BitConverter.GetBytes(id)[3] != 32)
                return null;
            return global::콍.켐.콍<AppearanceTable>(clientGeneral, id, null);
        }

        internal AppearanceTable(BinaryReader reader)
        {
            // Did is written to JSON through HexStringConverter. The uint32 after it is discarded,
            // followed by the modification map keyed by int32 and then an int32-to-int32 hash map.
            this.Did = reader.ReadUInt32();
            reader.ReadUInt32();
            this.modifications = global::콍.켐.콍<int, AppearanceMod>(reader, new System.Func<int>(reader.ReadInt32));
            this.hashMap = global::콍.켐.콍<int, int>(reader, new System.Func<int>(reader.ReadInt32), new System.Func<int>(reader.ReadInt32));
        }

        [JsonConverterAttribute(typeof (HexStringConverter))]
        public uint Did
        {
            get => this.did;
            private set => this.did = value;
        }

        [JsonPropertyAttribute(NullValueHandling = NullValueHandling.Ignore)]
        public IReadOnlyDictionary<int, AppearanceMod> Modifications
        {
            get => this.modifications.AsReadOnly<int, AppearanceMod>();
        }

        [JsonPropertyAttribute(NullValueHandling = NullValueHandling.Ignore)]
        public IReadOnlyDictionary<int, int> HashMap
        {
            get => this.hashMap.AsReadOnly<int, int>();
        }
    }
}
namespace CalroZo.Sdk.Common
{
    public class BlockLink
    {
        private uint fromLandblockId;
        private uint toLandblockId;
        private uint entityLinkType;
        private ulong? entityId;

        [JsonConverterAttribute(typeof (HexStringConverter))]
        public uint FromLandblockId
        {
            get => this.fromLandblockId;
            private set => this.fromLandblockId = value;
        }

        [JsonConverterAttribute(typeof (HexStringConverter))]
        public uint ToLandblockId
        {
            get => this.toLandblockId;
            private set => this.toLandblockId = value;
        }

        [JsonConverterAttribute(typeof (HexStringConverter))]
        public uint EntityLinkType
        {
            get => this.entityLinkType;
            private set => this.entityLinkType = value;
        }

        [JsonConverterAttribute(typeof (HexStringConverter))]
        public ulong? EntityId
        {
            get => this.entityId;
            private set => this.entityId = value;
        }

        /// <summary>
        /// Reads a fixed 20-byte record of three uint32 values and then a uint64. EntityId is
        /// therefore set by this constructor even though it is nullable.
        /// </summary>
        internal BlockLink(BinaryReader reader)
        {
            this.FromLandblockId = reader.ReadUInt32();
            this.ToLandblockId = reader.ReadUInt32();
            this.EntityLinkType = reader.ReadUInt32();
            this.EntityId = reader.ReadUInt64();
        }
    }
}
namespace CalroZo.Sdk.Common
{
    public class BoundingBox
    {
        private Vector3 min;
        private Vector3 max;

        public Vector3 Min
        {
            get => this.min;
            private set => this.min = value;
        }

        public Vector3 Max
        {
            get => this.max;
            private set => this.max = value;
        }

        public BoundingBox(BinaryReader reader)
        {
            // Min is read before Max, and the reader ends past both vectors.
            this.Min = reader.ReadVector();
            this.Max = reader.ReadVector();
        }
    }
}
