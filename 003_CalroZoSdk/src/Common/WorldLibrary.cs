using System;
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;
using 콍;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// Represents a <see cref="Dat.IDatFile"/>'s game logic as a Turbine Core
    /// Script Machine module.
    /// </summary>
    public class WorldLibrary
    {
        private const uint chunk_bytecode = 0x00000001;
        private const uint chunk_stringTable = 0x00000002;
        private const uint chunk_packageTable = 0x00000010;
        private const uint chunk_syntheticPackages = 0x00000040;
        private const uint chunk_packageLayouts = 0x00000200;
        private const uint chunk_basePackages = 0x00000400;
        private const uint chunkHeader_packserial = 0xFEDC1234;
        /// <summary>
        /// The WorldLibrary version number for core-shrapnel.
        /// </summary>
        private const uint version_wslCoreShrapnel = 38;

        /// <summary>
        /// The file ID of this <see cref="WorldLibrary"/>.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public uint Id { get; private set; }

        /// <summary>
        /// When the loader reads a 32-bit word equal to this value in place of a chunk header, the stream has reached its end.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public uint StopCode { get; private set; }

        /// <summary>
        /// The wsl-version for core-shrapnel
        /// </summary>
        public uint Version { get; private set; }

        /// <summary>
        /// The checksum stored in the library header.
        /// </summary>
        public uint Checksum { get; private set; }

        /// <summary>
        /// The raw bytecode... binary that constitutes the Turbine Core Script Machine bytecode.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public byte[] Bytecode { get; private set; }

        /// <summary>
        /// The string table of this library.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public WorldLibraryStringTable StringLiterals { get; private set; }

        /// <summary>
        /// A dictionary of package descriptors, indexed by their packages.
        /// </summary>
        private IReadOnlyDictionary<ushort, WslPackageDescriptor> packageTable = new Dictionary<ushort, WslPackageDescriptor>();
        public IReadOnlyDictionary<ushort, WslPackageDescriptor> PackageTable { get { return this.packageTable; } private set { this.packageTable = value; } }

        /// <summary>
        /// An array of packages that are synthetic.
        /// </summary>
        public IReadOnlyList<uint> SyntheticPackages { get; private set; }

        /// <summary>
        /// Provides layout data for each package defined in this WorldLibrary.
        /// </summary>
        private IReadOnlyDictionary<uint, WslPackageLayout> packageLayouts = new Dictionary<uint, WslPackageLayout>();
        public IReadOnlyDictionary<uint, WslPackageLayout> PackageLayouts { get { return this.packageLayouts; } private set { this.packageLayouts = value; } }

        private IReadOnlyDictionary<ushort, ushort> basePackages = new Dictionary<ushort, ushort>();
        /// <summary>
        /// Maps package-def id's to base-package id's.
        /// </summary>
        public IReadOnlyDictionary<ushort, ushort> BasePackages { get { return this.basePackages; } private set { this.basePackages = value; } }

        /// <summary>
        /// Header layout is fixed: file ID, stop code, version, then checksum, each a little-endian
        /// 32-bit word read in that order. Only version 38 is accepted; any other value throws
        /// before the checksum or any chunk is read.
        /// </summary>
        internal WorldLibrary(BinaryReader dataReader)
        {
            this.Id = dataReader.ReadUInt32();
            this.StopCode = dataReader.ReadUInt32();
            this.Version = dataReader.ReadUInt32();
            if (this.Version != version_wslCoreShrapnel)
            {
                throw new InvalidDataException($"Unsupported WorldLibrary version {this.Version}, expected version {version_wslCoreShrapnel}.");
            }
            this.Checksum = dataReader.ReadUInt32();
            // Chunks repeat until the stream ends or the stop code appears where a chunk header is
            // expected. A chunk whose length runs past the end yields a short buffer instead of
            // throwing, so truncation shows up later as a read failure inside the chunk.
            while (!dataReader.AtEnd())
            {
                uint chunkType = dataReader.ReadUInt32();
                if(chunkType == StopCode)
                {
                    // One byte follows the stop code and is consumed before leaving the loop, so
                    // the reader ends positioned after the terminator.
                    dataReader.ReadByte();
                    break;
                }
                // Every chunk must open with the packserial marker; the error reports the offset
                // of that header, which is the current position minus the 4 bytes just read.
                if (chunkType != chunkHeader_packserial)
                {
                    throw new InvalidDataException($"Unexpected chunk header {chunkType:X8} at {dataReader.BaseStream.Position - 4:X8}.");
                }

                uint magic = dataReader.ReadUInt32();
                uint chunkLength = dataReader.ReadUInt32();
                // Each chunk is copied into its own stream, so a chunk parser that reads too
                // little or too much cannot shift the outer reader off the next chunk header. A
                // length of 0x80000000 or more turns negative when cast to int and makes ReadBytes
                // throw.
                using (var chunkReader = new BinaryReader(new MemoryStream(dataReader.ReadBytes((int)chunkLength))))
                {
                    this.ReadChunk(magic, chunkReader);
                }
            }
        }
        /// <summary>
        /// Unknown chunk types are silently skipped, because their bytes were already consumed by
        /// the caller. A repeated chunk type overwrites the earlier result, so the last one wins.
        /// </summary>
        private void ReadChunk(uint magic, BinaryReader br)
        {
            switch (magic)
            {
                case chunk_bytecode:
                    this.Bytecode = br.ReadBytes((int)br.ReadUInt32());
                    break;
                case chunk_stringTable:
                    this.StringLiterals = new WorldLibraryStringTable(br);
                    break;
                case chunk_packageTable:
                    this.PackageTable = ReadPackageTable(br);
                    break;
                case chunk_syntheticPackages:
                    this.SyntheticPackages = br.ReadList(br.ReadUInt32);
                    break;
                case chunk_packageLayouts:
                    this.PackageLayouts = br.ReadHashTable(br.ReadUInt32, reader => new WslPackageLayout(reader), true);
                    break;
                case chunk_basePackages:
                    this.BasePackages = ReadBasePackages(br);
                    break;
            }
        }

        /// <summary>
        /// Each entry starts with a presence byte; a zero means an empty slot with no descriptor
        /// data after it. Descriptors are keyed by their own PackageId, not by table position, so a
        /// duplicate ID keeps the later entry and a negative ID wraps, for example -1 becomes
        /// 0xFFFF.
        /// </summary>
        private static IReadOnlyDictionary<ushort, WslPackageDescriptor> ReadPackageTable(BinaryReader br)
        {
            var count = br.ReadPackedUInt();
            var lookup = new Dictionary<ushort, WslPackageDescriptor>((int)count);
            for (uint i = 0; i < count; i++)
            {
                if (br.ReadByte() == 0) continue;
                var node = new WslPackageDescriptor(br);
                lookup[(ushort)node.PackageId] = node;
            }
            return lookup;
        }

        /// <summary>
        /// Parse the base package table, mapping each array index to its base package id.
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        private static IReadOnlyDictionary<ushort, ushort> ReadBasePackages(BinaryReader br)
        {
            var temporarySwap = br.ReadList(br.ReadInt32);
            var result = new Dictionary<ushort, ushort>();
            // skip over empty descriptors
            for (int i = 0; i < temporarySwap.Count; i++)
            {
                var index = temporarySwap[i];
                // A negative entry marks a package with no base, so that index gets no key. For
                // example, [-1, 3, 3] maps 1 to 3 and 2 to 3 only.
                if (index < 0) continue;
                result[(ushort)i] = (ushort)index;
            }
            return result;
        }

        /// <summary>
        /// The default ID is the library's usual file ID in the data archive.
        /// </summary>
        public static WorldLibrary Load(IDatFile clientGameLogic, uint id = 0x56000000)
        {
            using (var ms = new MemoryStream(clientGameLogic.GetFileContents(id)))
            {
                using (var dr = new BinaryReader(ms))
                {
                    return new WorldLibrary(dr);
                }
            }
        }

        /// <summary>
        /// Finds and retrieves a completely deserialized WState by its DID from a DAT.
        /// </summary>
        /// <param name="propertyMaster">
        /// The IPropertyMaster instance used to populate porperty layouts within the WState data.
        /// </param>
        /// <inheritdoc cref="GetWState(byte[], IPropertyMaster)" />
        public static WStateData? GetWState(IDatFile clientGameLogic, IPropertyMaster propertyMaster, uint wstateDid)
        {
            if (clientGameLogic is null) throw new ArgumentNullException(nameof(clientGameLogic));
            // Only IDs in the 0x70000000 to 0x77FFFFFF range are accepted; anything outside throws
            // before the archive is read.
            if (wstateDid < 0x70000000 || wstateDid > 0x77FFFFFF)
            {
                throw new ArgumentException($"The DID {wstateDid:X8} is not a WState DID" + " (expected 0x70000000 to 0x77FFFFFF).", nameof(wstateDid));
            }
            var wstateData = clientGameLogic.GetFileContents(wstateDid);
            // A missing file gives null rather than an exception, which is why the return type is
            // nullable.
            if (wstateData is null) return null;
            return GetWState(wstateData, propertyMaster);
        }

        /// <summary>
        /// Parses a WState blob with the parser matching the given property master.
        /// </summary>
        /// <param name="wstateData">
        /// A decompressed WState blob. (May be longer than whats just the WState, this does not check for that.)
        /// </param>
        /// <param name="propertyMaster">An implementation of IPropertyMaster chosen by the game version.</param>
        /// <returns>A parsed WState</returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static WStateData GetWState(byte[] wstateData, IPropertyMaster propertyMaster)
        {
            // The parser's generic property-ID type must match the master's exactly, so a master
            // subclassed with another type argument falls through to the unsupported-type
            // exception.
            switch (propertyMaster)
            {
                case DdoPropertyMaster<DdoPropertyTypes> masterWithWeirdAssPropIds:
                    return new WStateParser<DdoPropertyTypes>(masterWithWeirdAssPropIds).Parse(wstateData);
                case DdoPropertyMaster<DdoPropertyId> masterWithNormalPropIds:
                    return new WStateParser<DdoPropertyId>(masterWithNormalPropIds).Parse(wstateData);
                case null: throw new ArgumentNullException(nameof(propertyMaster));
                default: throw new ArgumentException("Unsupported property master type: " + propertyMaster.GetType().Name, nameof(propertyMaster));
            }
        }
    }
}
