/*
 * Holds plain mutable records with no logic of their own. AreaIndex maps string keys to string
 * values under a scope. AreaSpawns owns a list of SpawnEntry, and each entry may own a list of
 * SpawnLocation. Every property just reads or writes its backing field, so no value is checked,
 * copied or normalized on the way in. The two lists created at construction start empty, and every
 * other field starts at its type default.
 */
namespace TowerMap
{
    internal sealed class AreaIndex
    {
        private string scope;

        public string Scope
        {
            get { return this.scope; }
            set { this.scope = value; }
        }

        public System.Collections.Generic.Dictionary<string, string> Areas
        {
            get { return areas; }
            set { areas = value; }
        }

        /// <summary>
        /// Starts as an empty dictionary so a new index can be filled at once. The setter stores
        /// whatever reference it is given, including null or a dictionary shared with other code.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> areas = new System.Collections.Generic.Dictionary<string, string>();
    }

    /// <summary>
    /// The three values are stored separately, and nothing here compares FetchedUtc plus
    /// MaxAgeSeconds with the current time. A new instance holds a null ETag, DateTime.MinValue and
    /// zero.
    /// </summary>
    internal sealed class CacheInfo
    {
        private string eTag;
        private System.DateTime fetchedUtc;
        private int maxAgeSeconds;

        public string ETag
        {
            get { return this.eTag; }
            set { this.eTag = value; }
        }

        /// <summary>
        /// The setter does not convert the value to UTC, so the DateTime keeps whatever Kind the
        /// caller passes in.
        /// </summary>
        public System.DateTime FetchedUtc
        {
            get { return fetchedUtc; }
            set { fetchedUtc = value; }
        }

        public int MaxAgeSeconds
        {
            get { return maxAgeSeconds; }
            set { maxAgeSeconds = value; }
        }
    }

    internal sealed class AreaSpawns
    {
        private uint areaDid;
        private string scope;
        private string version;

        public uint AreaDid
        {
            get { return this.areaDid; }
            set { this.areaDid = value; }
        }

        public string Scope
        {
            get { return scope; }
            set { scope = value; }
        }

        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public System.Collections.Generic.List<SpawnEntry> Spawns
        {
            get { return spawns; }
            set { spawns = value; }
        }

        /// <summary>
        /// Unlike SpawnEntry.Locations, this list is created up front, so Spawns is non-null on a
        /// new instance until a caller assigns null.
        /// </summary>
        private System.Collections.Generic.List<SpawnEntry> spawns = new System.Collections.Generic.List<SpawnEntry>();
    }

    internal sealed class SpawnEntry
    {
        private string type;
        private uint weenieId;
        private string name;
        private string nameZh;
        private uint region;
        private string payload;
        private uint questDid;
        private string tier;
        /// <summary>
        /// These five fields give the entry one inline position. They have the same shape as a
        /// SpawnLocation, and the class does not keep them in step with Locations.
        /// </summary>
        private uint landblockRaw;
        private uint cellId;
        private float posX;
        private float posY;
        private float posZ;
        /// <summary>
        /// Left null by default, so code that reads an entry should check for null before walking
        /// Locations.
        /// </summary>
        private System.Collections.Generic.List<SpawnLocation> locations;

        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public uint WeenieId
        {
            get { return weenieId; }
            set { weenieId = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string NameZh
        {
            get { return this.nameZh; }
            set { this.nameZh = value; }
        }

        public uint Region
        {
            get { return region; }
            set { region = value; }
        }

        public string Payload
        {
            get { return this.payload; }
            set { this.payload = value; }
        }

        public uint QuestDid
        {
            get { return questDid; }
            set { questDid = value; }
        }

        public string Tier
        {
            get { return this.tier; }
            set { this.tier = value; }
        }

        public uint LandblockRaw
        {
            get { return landblockRaw; }
            set { landblockRaw = value; }
        }

        public uint CellId
        {
            get { return cellId; }
            set { cellId = value; }
        }

        public float PosX
        {
            get { return posX; }
            set { posX = value; }
        }

        public float PosY
        {
            get { return posY; }
            set { posY = value; }
        }

        public float PosZ
        {
            get { return posZ; }
            set { posZ = value; }
        }

        public System.Collections.Generic.List<SpawnLocation> Locations
        {
            get { return locations; }
            set { locations = value; }
        }
    }

    /// <summary>
    /// Has the same landblock, cell and coordinate fields as a SpawnEntry's inline position, so
    /// either one can be copied field by field into the other.
    /// </summary>
    internal sealed class SpawnLocation
    {
        private uint landblockRaw;
        private uint cellId;
        private float posX;
        private float posY;
        private float posZ;

        public uint LandblockRaw
        {
            get { return this.landblockRaw; }
            set { this.landblockRaw = value; }
        }

        public uint CellId
        {
            get { return this.cellId; }
            set { this.cellId = value; }
        }

        public float PosX
        {
            get { return posX; }
            set { posX = value; }
        }

        public float PosY
        {
            get { return posY; }
            set { posY = value; }
        }

        public float PosZ
        {
            get { return this.posZ; }
            set { this.posZ = value; }
        }
    }
}
