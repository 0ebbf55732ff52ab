/*
 * Reads landblock records from the game's DAT files into objects. A landblock is addressed by a
 * 32-bit DID: region in bits 16-19, X in bits 8-15 and Y in bits 0-7, with the record kind in the
 * upper bits (0x800 for terrain data, 0x802 for info). Landblock.GetLandblock builds that DID,
 * derives the info DID and fills only the parts requested. The bulk methods scan every
 * client_cell_*.dat file, filter file ids by their top 12 bits and either parse each record or
 * return its raw bytes. Each parser reads fields strictly in stream order from a BinaryReader over
 * an in-memory copy of one DAT entry.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// Holds whichever parts of one landblock were requested; parts that were not loaded stay null.
    /// </summary>
    public class Landblock
    {
        public LandblockData Data { get; private set; }

        public LandblockBlockMap BlockMap { get; private set; }

        public LandblockInfo Info { get; private set; }

        public LandblockProperties Properties { get; private set; }

        internal Landblock()
        {
        }

        /// <summary>
        /// Packs region, X and Y into a data DID by formatting them as hex digits and parsing the
        /// result. For example, region 3, x 0x1A and y 0x05 give "31A05", so the DID is 0x80031A05.
        /// Region must fit in one hex digit, which is why values above 15 are rejected before
        /// formatting.
        /// </summary>
        public static Landblock GetLandblock(string installPath, byte region, byte x, byte y, LandblockParts parts = LandblockParts.Everything)
        {
            if (region > 15)
                throw new ArgumentOutOfRangeException(nameof(region), "Landblock region must be between 0 and 15");

            var did = 0x80000000 | Convert.ToUInt32($"{region:X}{x:X2}{y:X2}", 16);
            return GetLandblock(installPath, did, parts);
        }

        /// <summary>
        /// Only the Info part is loaded here, so Data, BlockMap and Properties stay null whatever
        /// flags are passed in parts.
        /// </summary>
        public static Landblock GetLandblock(string installPath, uint did, LandblockParts parts = LandblockParts.Everything)
        {
            // Landblock region can only be 0-15, so the 4 bits above the region are always cleared
            did = did & 0xFF0FFFFF;

            // Construct the Landblock Info DID
            uint infoDid = did | 0x200000;
            // Region picks which client_highres file to open. For DID 0x80031A05 the region is 3,
            // the file is client_highres_3.dat, and the info DID is 0x80231A05.
            var region = (did & 0x000F0000) >> 16;
            string mapFileName = $"client_highres_{region}.dat";
            string mapDatFile = Path.Combine(installPath, mapFileName);
            // The check is on the region's map file, not on the directory, so an existing install
            // path still throws if that region's file is absent.
            if (!File.Exists(mapDatFile))
                throw new ArgumentException("Provided install path does not exist");

            // The property master is built from the install path before the DAT is loaded, and it
            // is handed to the info parser to decode property blocks.
            var propertyMaster = PropertyMasterFactory.GetPropertyMaster(installPath);

            var mapDat = IDatFile.Load(mapDatFile);

            Landblock landblock = new Landblock();

            // HasFlag tests bits, so Everything loads Info only if its value includes the Info
            // bit.
            if (parts.HasFlag(LandblockParts.Info))
                landblock.Info = LandblockInfo.Load(mapDat, propertyMaster, infoDid);

            return landblock;
        }
    }

    /// <summary>
    /// Placeholder part of a landblock; its constructor receives the reader but consumes nothing
    /// from it.
    /// </summary>
    public class LandblockBlockMap
    {
        internal LandblockBlockMap(BinaryReader reader, IPropertyMaster propertyMaster)
        {
        }

        /// <summary>
        /// Loads a LandblockMap from a DAT file, based on the DID/Id
        /// </summary>
        /// <param name="mapDat"></param>
        /// <param name="did"></param>
        /// <returns></returns>
        public static LandblockBlockMap Load(IDatFile mapDat, IPropertyMaster propertyMaster, uint did)
        {
            // The reader wraps an in-memory copy of the entry and is disposed once the constructor
            // returns, so the constructor must read everything it needs before returning.
            using (var reader = new BinaryReader(new MemoryStream(mapDat.GetFileContents(did))))
                return new LandblockBlockMap(reader, propertyMaster);
        }
    }

    /// <summary>
    /// Terrain data for one landblock, stored under DIDs whose top 12 bits are 0x800. Region, X and
    /// Y are decoded from Did with the same bit layout that GetLandblock packs.
    /// </summary>
    public class LandblockData
    {
        /// <summary>
        /// DID of the Landblock Data file
        /// </summary>
        [JsonConverter(typeof(HexStringConverter))]
        public uint Did { get; private set; }

        /// <summary>
        /// Region for a Landblock this data belongs to
        /// </summary>
        [JsonIgnore]
        public uint Region => (Did & 0x000F0000) >> 16;
        /// <summary>
        /// X for a Landblock this data belongs to
        /// </summary>
        [JsonIgnore]
        public uint X => (Did & 0x0000FF00) >> 8;
        /// <summary>
        /// Y for a Landblock this data belongs to
        /// </summary>
        [JsonIgnore]
        public uint Y => Did & 0x000000FF;

        /// <summary>
        /// ID of the Landblock Info file
        /// </summary>
        public uint InfoDid { get; private set; }
        /// <summary>
        /// ID of the PathMap
        /// </summary>
        public uint PathmapDid { get; private set; }

        /// <summary>
        /// Null, not empty, when the stream's count is zero. The same applies to the other
        /// count-prefixed lists here.
        /// </summary>
        public List<ushort> FloorHeightMap { get; private set; }

        public List<byte> ShadowMap { get; private set; }

        public List<uint> TerrainMap { get; private set; }

        /// <summary>
        /// Landblock mesh is used for rendering the landscape
        /// </summary>
        public LandblockMesh LandblockMesh { get; private set; }

        /// <summary>
        /// Ceiling mesh is used for sound and shadows
        /// </summary>
        public LandblockMesh CeilingMesh { get; private set; }

        public List<ushort> CeilingHeightMap { get; private set; }

        /// <summary>
        /// Allows for collision detection in caves and stuff when you're looking upwards
        /// </summary>
        public MoppData CeilingMopp { get; private set; }

        /// <summary>
        /// LightMap is used for multi-colored lights in the landscape
        /// </summary>
        public LightMap LightMap { get; private set; }

        /// <summary>
        /// Mopp is Havok speak for ... collision. Collision optimized plane
        /// Without this Landblock data, you'd just fall through the ground.
        /// </summary>
        public MoppData FloorMopp { get; private set; }

        /// <summary>
        /// Fields must be read in exactly this order because the stream has no tags. The order is
        /// three DIDs, count-prefixed floor heights (2 bytes each), ceiling heights, an optional
        /// ceiling Mopp behind a bool, shadow bytes, terrain uint32s, the mesh, an optional floor
        /// Mopp, then the light map. Reading one field with the wrong width shifts every later
        /// field.
        /// </summary>
        internal LandblockData(BinaryReader reader, IPropertyMaster propertyMaster)
        {
            Did = reader.ReadUInt32();
            InfoDid = reader.ReadUInt32();
            PathmapDid = reader.ReadUInt32();
            var numFloorHeight = reader.ReadUInt32();
            // When numFloorHeight is 0 the list stays null, so callers must check for null rather
            // than for an empty list.
            if (numFloorHeight > 0)
            {
                FloorHeightMap = [];
                for (var i = 0; i < numFloorHeight; i++)
                {
                    FloorHeightMap.Add(reader.ReadUInt16());
                }
            }
            var numCeilingHeight = reader.ReadUInt32();
            if (numCeilingHeight > 0)
            {
                CeilingHeightMap = [];
                for (var i = 0; i < numCeilingHeight; i++)
                {
                    CeilingHeightMap.Add(reader.ReadUInt16());
                }
            }
            // ReadBoolean consumes a single byte; any nonzero byte counts as true.
            var hasCeilingMopp = reader.ReadBoolean();
            if (hasCeilingMopp)
            {
                CeilingMopp = new MoppData(reader, true);
            }
            var numShadowMap = reader.ReadUInt32();
            if (numShadowMap > 0)
            {
                ShadowMap = [];
                for (var i = 0; i < numShadowMap; i++)
                {
                    ShadowMap.Add(reader.ReadByte());
                }
            }
            var numTerrainMap = reader.ReadUInt32();
            if (numTerrainMap > 0)
            {
                TerrainMap = [];
                for (var i = 0; i < numTerrainMap; i++)
                {
                    TerrainMap.Add(reader.ReadUInt32());
                }
            }

            // The mesh constructor is handed the reader at this point, so whatever it consumes
            // sits between the terrain map and the floor Mopp flag.
            LandblockMesh = new LandblockMesh(reader);

            var hasFloorMopp = reader.ReadBoolean();
            if (hasFloorMopp)
            {
                FloorMopp = new MoppData(reader, true);
            }

            LightMap = new LightMap(reader);
        }

        /// <summary>
        /// Parses every terrain data record from all cell DATs into one list. Records that throw
        /// during parsing are logged and skipped, so the result can be shorter than the number of
        /// entries.
        /// </summary>
        public static List<LandblockData> GetLandblockData(string installPath)
        {
            if (!Directory.Exists(installPath))
                throw new ArgumentException("Provided install path does not exist");

            List<LandblockData> landblockData = new List<LandblockData>();

            var propertyMaster = PropertyMasterFactory.GetPropertyMaster(installPath);

            // Directory.GetFiles returns files in no guaranteed order, so the order of the
            // returned list follows the file system.
            var mapDatFiles = Directory.GetFiles(installPath, @"client_cell_*.dat");
            foreach (var mapFile in mapDatFiles)
            {
                var mapDat = IDatFile.Load(mapFile);

                // Masking with 0xFFF00000 keeps bits 20-31. Data DIDs such as 0x80031A05 match,
                // while info DIDs such as 0x80231A05 (top bits 0x802) are excluded.
                var files = mapDat.FileList.Where((a) => (a.Id & 0xFFF00000) == 0x80000000).ToList();
                int currentFile = 0;
                int totalFiles = files.Count;
                // "client_cell_" is 12 characters long, so index 12 is the first character after
                // the prefix. For "client_cell_3.dat" this gives 3. int.Parse throws if that
                // character is not a digit.
                int currentPercent = int.Parse(Path.GetFileName(mapFile).Substring(12, 1));

                foreach (var file in files)
                {
                    currentFile++;

                    // Blanks the whole console line with spaces and returns to its start, so the
                    // progress text overwrites itself in place.
                    Console.Write("\r" + new string(' ', Console.WindowWidth) + $"\rLoading Landblock Data {file.Id:X8} {currentFile} / {totalFiles} -- DAT: {currentPercent}");

                    // The using declaration disposes the reader at the end of each loop pass.
                    // GetFileContents runs outside the try, so a failure while fetching the entry
                    // is not caught and ends the whole call.
                    using var reader = new BinaryReader(new MemoryStream(mapDat.GetFileContents(file.Id)));
                    // Only the constructor is guarded, and any exception type is caught. The
                    // record is dropped and the loop moves on to the next file id.
                    try
                    {
                        var data = new LandblockData(reader, propertyMaster);
                        landblockData.Add(data);
                    }
                    catch (Exception)
                    {
                        Console.WriteLine($"Failed to read Landblock Data: 0x{file.Id:X8}");
                        continue;
                    }
                }
            }
            return landblockData;
        }

        /// <summary>
        /// Returns each terrain data entry's id with its unparsed bytes, using the same file scan
        /// and id filter as GetLandblockData. It builds no property master and parses nothing.
        /// </summary>
        public static List<KeyValuePair<uint, byte[]>> GetLandblockDataRaw(string installPath)
        {
            if (!Directory.Exists(installPath))
                throw new ArgumentException("Provided install path does not exist");

            List<KeyValuePair<uint, byte[]>> landblockData = new List<KeyValuePair<uint, byte[]>>();

            var mapDatFiles = Directory.GetFiles(installPath, @"client_cell_*.dat");
            foreach (var mapFile in mapDatFiles)
            {
                var mapDat = IDatFile.Load(mapFile);

                var files = mapDat.FileList.Where((a) => (a.Id & 0xFFF00000) == 0x80000000).ToList();

                foreach (var file in files)
                {
                    var data = mapDat.GetFileContents(file.Id);
                    landblockData.Add(new KeyValuePair<uint, byte[]>(file.Id, data));
                }
            }
            return landblockData;
        }

        /// <summary>
        /// Same single-entry pattern as the other Load methods: the whole entry is copied into
        /// memory and parsed once.
        /// </summary>
        public static LandblockData Load(IDatFile cellDat, IPropertyMaster propertyMaster, uint did)
        {
            using (var reader = new BinaryReader(new MemoryStream(cellDat.GetFileContents(did))))
                return new LandblockData(reader, propertyMaster);
        }
    }

    /// <summary>
    /// Placement and metadata for one landblock, stored under DIDs with top bits 0x802. Empty
    /// collections are replaced by null after parsing, so the Ignore null handling leaves them out
    /// of JSON output.
    /// </summary>
    public class LandblockInfo
    {
        /// <summary>
        /// DID of the Landblock Info file
        /// </summary>
        [JsonConverter(typeof(HexStringConverter))]
        public uint Did { get; private set; }

        [JsonIgnore]
        public uint Region => (Did & 0x000F0000) >> 16;

        [JsonIgnore]
        public uint X => (Did & 0x0000FF00) >> 8;

        [JsonIgnore]
        public uint Y => Did & 0x000000FF;

        /// <summary>
        /// Formats the region as decimal and X and Y as two hex digits each. DID 0x80231A05 gives
        /// "3:1A05".
        /// </summary>
        [JsonProperty("Location", NullValueHandling = NullValueHandling.Ignore)]
        public string Location => $"{Region}:{X:X2}{Y:X2}";

        [JsonIgnore]
        public uint Flags { get; private set; }

        [JsonIgnore]
        public uint SizeHint { get; private set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<KeyValuePair<uint, BlockLink>> BlockLinks { get; private set; } = [];

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<uint, Cell> Cells { get; private set; } = [];

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<EntityDesc> Entities { get; private set; } = [];

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<EntityLinkDesc> Links { get; private set; } = [];

        public IPropertyCollection Properties { get; private set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<LandblockWeenie> Weenies { get; private set; } = [];

        /// <summary>
        /// Same scan as GetLandblockDataRaw, but the filter keeps info ids (0x802 in the top 12
        /// bits) instead of data ids.
        /// </summary>
        public static List<KeyValuePair<uint, byte[]>> GetLandblockInfoRaw(string installPath)
        {
            if (!Directory.Exists(installPath))
                throw new ArgumentException("Provided install path does not exist");

            List<KeyValuePair<uint, byte[]>> landblockInfo = new List<KeyValuePair<uint, byte[]>>();

            var mapDatFiles = Directory.GetFiles(installPath, @"client_cell_*.dat");
            foreach (var mapFile in mapDatFiles)
            {
                var mapDat = IDatFile.Load(mapFile);

                var files = mapDat.FileList.Where((a) => (a.Id & 0xFFF00000) == 0x80200000).ToList();

                foreach (var file in files)
                {
                    var data = mapDat.GetFileContents(file.Id);
                    landblockInfo.Add(new KeyValuePair<uint, byte[]>(file.Id, data));
                }
            }
            return landblockInfo;
        }


        /// <summary>
        /// Unlike GetLandblockData, there is no try/catch around the parse here. The first record
        /// that throws aborts the whole call and no partial list is returned.
        /// </summary>
        public static List<LandblockInfo> GetLandblockInfo(string installPath)
        {
            if (!Directory.Exists(installPath))
                throw new ArgumentException("Provided install path does not exist");

            List<LandblockInfo> landblockData = new List<LandblockInfo>();

            var propertyMaster = PropertyMasterFactory.GetPropertyMaster(installPath);

            var mapDatFiles = Directory.GetFiles(installPath, @"client_cell_*.dat");
            foreach (var mapFile in mapDatFiles)
            {
                var mapDat = IDatFile.Load(mapFile);

                var files = mapDat.FileList.Where((a) => (a.Id & 0xFFF00000) == 0x80200000).ToList();
                int currentFile = 0;
                int totalFiles = files.Count;
                int currentPercent = int.Parse(Path.GetFileName(mapFile).Substring(12, 1));

                foreach (var file in files)
                {
                    currentFile++;

                    Console.Write("\r" + new string(' ', Console.WindowWidth) + $"\rLoading Landblock info {file.Id:X8} {currentFile} / {totalFiles} -- DAT: {currentPercent}");

                    using var reader = new BinaryReader(new MemoryStream(mapDat.GetFileContents(file.Id)));
                    var data = new LandblockInfo(reader, propertyMaster);
                    landblockData.Add(data);
                }
            }
            return landblockData;
        }

        /// <summary>
        /// Loads a LandblockInfo from a DAT file, based on the DID/Id
        /// </summary>
        /// <param name="cellDat"></param>
        /// <param name="did"></param>
        /// <returns></returns>
        public static LandblockInfo Load(IDatFile cellDat, IPropertyMaster propertyMaster, uint did)
        {
            using (var reader = new BinaryReader(new MemoryStream(cellDat.GetFileContents(did))))
                return new LandblockInfo(reader, propertyMaster);
        }

        /// <summary>
        /// Parsing depends on field order. The fields are the DID, flags, an optional size hint,
        /// optional block links, cells, entities, entity links, a property block, a skipped span,
        /// and weenies.
        /// </summary>
        internal LandblockInfo(BinaryReader reader, IPropertyMaster propertyMaster)
        {
            // The as cast yields null when propertyMaster is not a DatObjectMaster, and that null
            // is what Cell, EntityLinkDesc and ReadProperties then receive.
            DatObjectMaster datObjectMaster = propertyMaster as DatObjectMaster;

            Did = reader.ReadUInt32();
            Flags = reader.ReadUInt32();
            // Flag bit 0x1 says a 4-byte size hint follows; without it nothing is read and
            // SizeHint stays 0.
            if ((Flags & 1u) > 0u)
                SizeHint = reader.ReadUInt32();

            // Flag bit 0x2 gates the block link section. It is a single byte, then a packed count,
            // then a uint32 key and a BlockLink for each entry.
            if ((Flags & 2u) > 0u)
            {
                var something = reader.ReadByte();
                var count = reader.ReadPackedUInt();

                for (int i = 0; i < count; i++)
                {
                    var key = reader.ReadUInt32();
                    var link = new BlockLink(reader);
                    BlockLinks.Add(new KeyValuePair<uint, BlockLink>(key, link));
                }
            }

            // This runs even when flag 0x2 was clear, so BlockLinks is null whenever no links were
            // read.
            if (BlockLinks.Count == 0)
                BlockLinks = null;

            var something2 = reader.ReadByte();

            var count2 = reader.ReadPackedUInt();

            // Each cell is preceded by a 2-byte value that is read and discarded to keep the
            // stream aligned.
            for (int i = 0; i < count2; i++)
            {
                reader.ReadUInt16();
                var cell = new Cell(reader, datObjectMaster);
                // Cells are keyed by their position's cell id. Dictionary.Add throws if two cells
                // share an id, which aborts the parse of the whole record.
                Cells.Add(cell.Position.Cell.Value, cell);
            }

            if (Cells.Count == 0)
                Cells = null;

            var something3 = reader.ReadUInt32();

            // The entity count here is a plain 4-byte uint32, while the cell and weenie counts use
            // the packed encoding.
            var count3 = reader.ReadUInt32();

            for (int i = 0; i < count3; i++)
            {
                Entities.Add(EntityDesc.LoadFromStream(reader, propertyMaster));
            }

            if (Entities.Count == 0)
                Entities = null;

            var count4 = reader.ReadUInt32();
            for (int i = 0; i < count4; i++)
            {
                Links.Add(new EntityLinkDesc(reader, datObjectMaster));
            }

            if (Links.Count == 0)
                Links = null;

            Properties = datObjectMaster.ReadProperties(reader);

            // Reads a uint32 count and skips that many 2-byte items. For example, a count of 3
            // consumes 6 bytes, and none of it is kept.
            var something4 = reader.ReadUInt32();

            var something5 = reader.ReadBytes((int)(something4 * 2));

            var something6 = reader.ReadByte();

            // count3 is reused here to hold a fresh packed count for the weenie list.
            count3 = reader.ReadPackedUInt();
            for (int i = 0; i < count3; i++)
            {
                Weenies.Add(new LandblockWeenie(reader, datObjectMaster));
            }

            if (Weenies.Count == 0)
                Weenies = null;
        }
    }

    public class LandblockMesh
    {
        internal LandblockMesh(BinaryReader reader)
        {
        }
    }

    public class LandblockProperties
    {
        internal LandblockProperties(BinaryReader reader, IPropertyMaster propertyMaster)
        {
        }

        /// <summary>
        /// Loads a LandblockProperties from a DAT file, based on the Id
        /// </summary>
        /// <param name="cellDat"></param>
        /// <param name="propertyMaster"></param>
        /// <param name="did"></param>
        /// <returns></returns>
        public static LandblockProperties Load(IDatFile cellDat, IPropertyMaster propertyMaster, uint did)
        {
            using (var reader = new BinaryReader(new MemoryStream(cellDat.GetFileContents(did))))
                return new LandblockProperties(reader, propertyMaster);
        }
    }

    /// <summary>
    /// A 64-bit entity id followed by its property block. Both are read in that order from the info
    /// record's trailing section.
    /// </summary>
    public class LandblockWeenie
    {
        [JsonConverter(typeof(HexStringConverter))]
        public ulong EntityId { get; private set; }

        public IPropertyCollection Properties { get; private set; }

        internal LandblockWeenie(BinaryReader reader, DatObjectMaster datObjectMaster)
        {
            EntityId = reader.ReadUInt64();
            Properties = datObjectMaster.ReadProperties(reader);
        }
    }
}
