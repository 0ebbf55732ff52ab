using System.Collections.Generic;
using System.IO;

namespace CalroZo.Sdk.Common
{
    public class WslMember
    {
        private uint nameHash;
        /// <summary>
        /// Identifies the variable by a hash of its name.
        /// </summary>
        public uint NameHash { get { return this.nameHash; } private set { this.nameHash = value; } }

        private ushort slotIndex;
        /// <summary>
        /// Internal reference used by the Core Script Machine bytecode.
        /// </summary>
        public ushort SlotIndex { get { return this.slotIndex; } private set { this.slotIndex = value; } }

        private WorldLibraryVariableType type;
        public WorldLibraryVariableType Type { get { return this.type; } private set { this.type = value; } }

        /// <summary>
        /// Record is 7 bytes: a 32-bit hash, a 16-bit slot index, then one byte for the type.
        /// </summary>
        internal WslMember(BinaryReader br)
        {
            this.NameHash = br.ReadUInt32();
            this.SlotIndex = br.ReadUInt16();
            this.Type = (WorldLibraryVariableType)br.ReadByte();
        }
    }

    public class WslPackageDescriptor
    {
        private short packageId;
        /// <summary>
        /// Identifies the package this package-layout describes.
        /// </summary>
        public short PackageId { get { return this.packageId; } private set { this.packageId = value; } }
        private short numSlots;

        /// <summary>
        /// Reports the datasize of this <see cref="WslPackageDescriptor"/>.
        /// </summary>
        public short NumSlots { get { return this.numSlots; } private set { this.numSlots = value; } }

        private byte[] defaultFrame;
        /// <summary>
        /// A default blob of the variable space this <see cref="WslPackageDescriptor"/> consumes (<see cref="NumSlots"/>).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public byte[] DefaultFrame { get { return this.defaultFrame; } private set { this.defaultFrame = value; } }

        /// <summary>
        /// For each reference member within this package, its member index.
        /// </summary>
        private IReadOnlyList<short> referenceMemberIndices;
        public IReadOnlyList<short> ReferenceMemberIndices { get { return this.referenceMemberIndices; } private set { this.referenceMemberIndices = value; } }

        /// <summary>
        /// An array of method-start codeptr's.
        /// </summary>
        private IReadOnlyList<int> virtualFunctionTable;
        public IReadOnlyList<int> VTable { get { return this.virtualFunctionTable; } private set { this.virtualFunctionTable = value; } }

        private readonly Dictionary<ushort, int> rawMethodOffsets = new();

        /// <summary>
        /// Map method ids to codeptr's taken from the <see cref="VTable"/> array.
        /// </summary>
        private readonly IReadOnlyDictionary<ushort, int> methodOffsets;
        public IReadOnlyDictionary<ushort, int> MethodOffsets { get => this.methodOffsets; }

        /// <summary>
        /// Fields are read in fixed order: ID, slot count, a length-prefixed default frame,
        /// reference member indices, the vtable, then the method-to-vtable index table.
        /// </summary>
        internal WslPackageDescriptor(BinaryReader br)
        {
            this.PackageId = br.ReadInt16();
            this.NumSlots = br.ReadInt16();
            uint defaultsSize = br.ReadUInt32();
            this.DefaultFrame = br.ReadBytes((int)defaultsSize);
            this.ReferenceMemberIndices = br.ReadList(br.ReadInt16, true);
            this.VTable = br.ReadList(br.ReadInt32, true);
            var functionTable = br.ReadList(br.ReadInt16, true);
            for(int i = 0; i < functionTable.Count; i++)
            {
                var functionIndex = functionTable[i];
                // Negative indices mark methods with no entry and are skipped, so the method ID is
                // the position in the function table.
                if (functionIndex < 0) continue;
                this.rawMethodOffsets[(ushort)i] = functionIndex;
            }

            var hashTable = new Dictionary<ushort, int>(this.rawMethodOffsets.Count);

            foreach (var raw in this.rawMethodOffsets)
            {
                var index = raw.Value;
                // Method IDs whose vtable index is out of range or whose vtable entry is negative
                // are dropped, so MethodOffsets can hold fewer entries than rawMethodOffsets. For
                // example, with VTable [10, -1], indices 0, 1 and 5 keep only the first entry,
                // which maps to 10.
                if (index >= this.VTable.Count || this.VTable[index] < 0) continue;
                hashTable[raw.Key] = this.VTable[index];
            }

            this.methodOffsets = hashTable;
        }
    }

    public class WslPackageLayout
    {
        private IReadOnlyList<WslMember> members;
        public IReadOnlyList<WslMember> Members { get { return this.members; } private set { this.members = value; } }

        internal WslPackageLayout(BinaryReader br)
        {
            // A leading byte is skipped before the packed member count.
            br.ReadByte();
            uint count = br.ReadPackedUInt();
            var memberList = new List<WslMember>((int)count);
            for (uint i = 0; i < count; i++)
            {
                memberList.Add(new WslMember(br));
            }
            this.Members = memberList;
        }
    }
}
