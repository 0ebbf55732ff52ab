/*
 * Declares fixed numeric identifiers and one fixed-layout record. Two uint-backed enums give each
 * member a Description string equal to its own name. A struct of uint fields and nested uint
 * structs is laid out sequentially. A test enum gives each member other than Undef two attributes
 * that take types. The types have no behaviour and share no state, so the numbers and the order of
 * the fields carry all the meaning. Changing a value or moving a field changes what a reader sees.
 * Renaming a member changes its ToString text and leaves its Description unmatched.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Properties;

namespace 콍
{
    /// <summary>
    /// The EnumSource argument is an opaque number and is kept exactly as written. The members are
    /// declared in ascending value order, so Enum.GetValues returns them in declaration order,
    /// because it sorts by unsigned magnitude.
    /// </summary>
    [EnumSource(0x2300005E)]
    internal enum AdminCommand : uint
    {
        /// <summary>
        /// Every Description string in this enum equals its member name. A lookup by Description
        /// text and Enum.Parse on the name therefore find the same member, and a rename has to
        /// update both to keep that true.
        /// </summary>
        [Description("ReadOnlyGenerator")]
        ReadOnlyGenerator = 0x00010000,
        [Description("Generator")]
        Generator = 0x00010001,
        [Description("Generate")]
        Generate = 0x00010002,
        [Description("Lucky")]
        Lucky = 0x00010003,
        [Description("Create")]
        Create = 0x00010004,
        [Description("CreateInternal")]
        CreateInternal = 0x00010005,
        /// <summary>
        /// No member has the value 0x00010006, between CreateInternal and ReadOnlyLock. Casting
        /// that number gives an unnamed AdminCommand: Enum.IsDefined returns false and ToString
        /// prints 65542 instead of a name.
        /// </summary>
        [Description("ReadOnlyLock")]
        ReadOnlyLock = 0x00010007,
        [Description("Lock")]
        Lock = 0x00010008,
        [Description("Teleport")]
        Teleport = 0x00010009,
        [Description("Startmine")]
        Startmine = 0x0001000A,
        [Description("Stopmine")]
        Stopmine = 0x0001000B,
        [Description("Flushmine")]
        Flushmine = 0x0001000C,
        [Description("Dumpmine")]
        Dumpmine = 0x0001000D,
        [Description("Submitmine")]
        Submitmine = 0x0001000E,
        [Description("Querymine")]
        Querymine = 0x0001000F,
        [Description("Cloak")]
        Cloak = 0x00010010,
        [Description("AdminVis")]
        AdminVis = 0x00010011,
        [Description("DumpAI")]
        DumpAI = 0x00010012,
        [Description("Attackable")]
        Attackable = 0x00010013,
        [Description("Gag")]
        Gag = 0x00010014,
        [Description("Ungag")]
        Ungag = 0x00010015,
        [Description("Log")]
        Log = 0x00010016,
        [Description("Dump")]
        Dump = 0x00010017,
        [Description("Edit")]
        Edit = 0x00010018,
        [Description("Location")]
        Location = 0x00010019,
        [Description("Halt")]
        Halt = 0x0001001A,
        [Description("Unhalt")]
        Unhalt = 0x0001001B,
        [Description("Run")]
        Run = 0x0001001C,
        [Description("Home")]
        Home = 0x0001001D,
        [Description("Save")]
        Save = 0x0001001E,
        [Description("VM")]
        VM = 0x0001001F,
        [Description("SetNeverHousekeep")]
        SetNeverHousekeep = 0x00010020,
        [Description("AddEffect")]
        AddEffect = 0x00010021,
        [Description("Dispel")]
        Dispel = 0x00010022,
        [Description("DumpEffect")]
        DumpEffect = 0x00010023,
        [Description("ListEffect")]
        ListEffect = 0x00010024,
        [Description("Smite")]
        Smite = 0x00010025,
        [Description("Resurrect")]
        Resurrect = 0x00010026,
        [Description("ReadOnlyVitae")]
        ReadOnlyVitae = 0x00010027,
        [Description("Vitae")]
        Vitae = 0x00010028,
        [Description("Neversaydie")]
        Neversaydie = 0x00010029,
        [Description("ReadOnlyVitals")]
        ReadOnlyVitals = 0x0001002A,
        [Description("Vitals")]
        Vitals = 0x0001002B,
        [Description("Heal")]
        Heal = 0x0001002C,
        [Description("ReadOnlyDeathXP")]
        ReadOnlyDeathXP = 0x0001002D,
        [Description("DeathXP")]
        DeathXP = 0x0001002E,
        [Description("ReadOnlyXP")]
        ReadOnlyXP = 0x0001002F,
        [Description("XP")]
        XP = 0x00010030,
        [Description("ReadOnlyChalLvl")]
        ReadOnlyChalLvl = 0x00010031,
        [Description("ChalLvl")]
        ChalLvl = 0x00010032,
        [Description("Attack")]
        Attack = 0x00010033,
        [Description("Use")]
        Use = 0x00010034,
        [Description("Mutate")]
        Mutate = 0x00010035,
        [Description("Upkeep")]
        Upkeep = 0x00010036,
        [Description("FactionType")]
        FactionType = 0x00010037,
        [Description("ReadOnlyFactionOwnership")]
        ReadOnlyFactionOwnership = 0x00010038,
        [Description("FactionOwnership")]
        FactionOwnership = 0x00010039,
        [Description("Recipe")]
        Recipe = 0x0001003A,
        [Description("PKPerm")]
        PKPerm = 0x0001003B,
        [Description("PKOverride")]
        PKOverride = 0x0001003C,
        [Description("PKStatus")]
        PKStatus = 0x0001003D,
        [Description("PKRating")]
        PKRating = 0x0001003E,
        [Description("MoveItem")]
        MoveItem = 0x0001003F,
        [Description("Pickup")]
        Pickup = 0x00010040,
        [Description("Drop")]
        Drop = 0x00010041,
        [Description("Give")]
        Give = 0x00010042,
        [Description("OpenContainer")]
        OpenContainer = 0x00010043,
        [Description("CloseContainer")]
        CloseContainer = 0x00010044,
        [Description("ReadOnlyInventory")]
        ReadOnlyInventory = 0x00010045,
        [Description("Fumble")]
        Fumble = 0x00010046,
        [Description("PurgeInv")]
        PurgeInv = 0x00010047,
        [Description("SrvProps")]
        SrvProps = 0x00010048,
        [Description("Ethereality")]
        Ethereality = 0x00010049,
        [Description("Impulse")]
        Impulse = 0x0001004A,
        [Description("ReadOnlyQuest")]
        ReadOnlyQuest = 0x0001004B,
        [Description("Quest")]
        Quest = 0x0001004C,
        [Description("ReadOnlyStoryQuest")]
        ReadOnlyStoryQuest = 0x0001004D,
        [Description("StoryQuest")]
        StoryQuest = 0x0001004E,
        [Description("Test")]
        Test = 0x0001004F,
        [Description("StringTableTest")]
        StringTableTest = 0x00010050,
        [Description("Loadfile")]
        Loadfile = 0x00010051,
        [Description("ShowAvatar")]
        ShowAvatar = 0x00010052,
        /// <summary>
        /// No member has 0x00010053, and further down 0x00010058, 0x00010076 and 0x00010083 are
        /// also unused. A new member placed in one of these holes leaves every existing value
        /// alone. A member that reuses a taken number makes ToString return either name for it.
        /// </summary>
        [Description("SetInstanceCap")]
        SetInstanceCap = 0x00010054,
        [Description("Deaf")]
        Deaf = 0x00010055,
        [Description("LockQuest")]
        LockQuest = 0x00010056,
        [Description("DumpInventory")]
        DumpInventory = 0x00010057,
        [Description("DumpInstances")]
        DumpInstances = 0x00010059,
        [Description("TeleChar")]
        TeleChar = 0x0001005A,
        [Description("UnlockQuest")]
        UnlockQuest = 0x0001005B,
        [Description("LockDungeon")]
        LockDungeon = 0x0001005C,
        [Description("ReadOnlyAdvance")]
        ReadOnlyAdvance = 0x0001005D,
        [Description("UnlockDungeon")]
        UnlockDungeon = 0x0001005E,
        [Description("Advance")]
        Advance = 0x0001005F,
        [Description("TeleQuest")]
        TeleQuest = 0x00010060,
        [Description("AdminDialog")]
        AdminDialog = 0x00010061,
        [Description("Immortal")]
        Immortal = 0x00010062,
        [Description("TeleCharTo")]
        TeleCharTo = 0x00010063,
        [Description("Delete")]
        Delete = 0x00010064,
        [Description("Rest")]
        Rest = 0x00010065,
        [Description("GetXPScale")]
        GetXPScale = 0x00010066,
        [Description("SetXPScale")]
        SetXPScale = 0x00010067,
        [Description("ResetOptObj")]
        ResetOptObj = 0x00010068,
        [Description("ResetChest")]
        ResetChest = 0x00010069,
        [Description("Treasure")]
        Treasure = 0x0001006A,
        [Description("Bio")]
        Bio = 0x0001006B,
        [Description("Invis")]
        Invis = 0x0001006C,
        [Description("Ghost")]
        Ghost = 0x0001006D,
        [Description("Ethereal")]
        Ethereal = 0x0001006E,
        [Description("Ability")]
        Ability = 0x0001006F,
        [Description("Snoop")]
        Snoop = 0x00010070,
        [Description("Rename")]
        Rename = 0x00010071,
        [Description("BuildVersion")]
        BuildVersion = 0x00010072,
        [Description("RenameGuild")]
        RenameGuild = 0x00010073,
        [Description("LogChannel")]
        LogChannel = 0x00010074,
        [Description("DumpDice")]
        DumpDice = 0x00010075,
        [Description("DumpPatrons")]
        DumpPatrons = 0x00010077,
        [Description("Mail")]
        Mail = 0x00010078,
        [Description("ResetInvitations")]
        ResetInvitations = 0x00010079,
        [Description("FeatRespec")]
        FeatRespec = 0x0001007A,
        [Description("LocDMTextSound")]
        LocDMTextSound = 0x0001007B,
        [Description("Respec")]
        Respec = 0x0001007C,
        [Description("Appearance")]
        Appearance = 0x0001007D,
        [Description("ReadOnlyVM")]
        ReadOnlyVM = 0x0001007E,
        [Description("Repeat")]
        Repeat = 0x0001007F,
        [Description("WorldEvent")]
        WorldEvent = 0x00010080,
        [Description("Bank")]
        Bank = 0x00010081,
        [Description("BuyBack_RestoreItem")]
        BuyBack_RestoreItem = 0x00010082,
        [Description("WebStore")]
        WebStore = 0x00010084,
        [Description("Fly")]
        Fly = 0x00010085,
        /// <summary>
        /// From Favor onward the values move to a second block that starts at 0x10000001
        /// (268435457). Shifting right by 16 gives 1 for 0x00010001 and 0x1000 for 0x10000001. This
        /// block has no members at 0x10000004, 0x10000009, 0x1000000B to 0x1000000D or 0x10000011.
        /// </summary>
        [Description("Favor")]
        Favor = 0x10000001,
        [Description("GRS")]
        GRS = 0x10000002,
        [Description("InqValue")]
        InqValue = 0x10000003,
        [Description("LockInstance")]
        LockInstance = 0x10000005,
        [Description("Crafting")]
        Crafting = 0x10000006,
        [Description("Achievement")]
        Achievement = 0x10000007,
        [Description("RipCord_Modify")]
        RipCord_Modify = 0x10000008,
        [Description("PVEChallenge")]
        PVEChallenge = 0x1000000A,
        [Description("EpicDestinies")]
        EpicDestinies = 0x1000000E,
        [Description("StatsReset")]
        StatsReset = 0x1000000F,
        [Description("DailyReward")]
        DailyReward = 0x10000010,
        [Description("MTX")]
        MTX = 0x10000012,
        [Description("VIPRewards")]
        VIPRewards = 0x10000013,
        [Description("VIPRewards_Restricted")]
        VIPRewards_Restricted = 0x10000014,
        [Description("TSI")]
        TSI = 0x10000015,
        [Description("Reincarnation")]
        Reincarnation = 0x10000016,
        [Description("Crash")]
        Crash = 0x10000017,
        [Description("PermaDeath")]
        PermaDeath = 0x10000018,
        [Description("Subclass")]
        Subclass = 0x10000019,
        [Description("XServerData")]
        XServerData = 0x1000001A,
        [Description("Guild")]
        Guild = 0x1000001B,
    }

    /// <summary>
    /// Like AdminCommand, this enum is uint-backed and each Description equals its member name. Its
    /// values are sparse numbers spread over 0x70014E16 to 0x7003D836 rather than a counter. They
    /// cannot be worked out from a member's position and have to be copied exactly.
    /// </summary>
    [EnumSource(0x28000029)]
    internal enum WorldFeature : uint
    {
        /// <summary>
        /// Undef is zero, so default(WorldFeature), a new array of WorldFeature and any field that
        /// was never assigned all read as Undef rather than as a named feature.
        /// </summary>
        [Description("Undef")]
        Undef = 0,
        [Description("Webstore_BaseURL")]
        Webstore_BaseURL = 0x70014E16,
        [Description("HPAndSPScalingEffect")]
        HPAndSPScalingEffect = 0x70015484,
        [Description("WorldDynamicEntityMapnotesEnabled")]
        WorldDynamicEntityMapnotesEnabled = 0x700160A5,
        [Description("AchievementsEnabled")]
        AchievementsEnabled = 0x70016B5E,
        [Description("AIRework")]
        AIRework = 0x7001742B,
        [Description("RandomEncountersEnabled")]
        RandomEncountersEnabled = 0x700185E2,
        [Description("MoviePlayback_Disable_WorldRenderSuppression")]
        MoviePlayback_Disable_WorldRenderSuppression = 0x70018E60,
        [Description("AutoGroupingEnabled")]
        AutoGroupingEnabled = 0x7001A886,
        [Description("EnhancementsTwoEnabled")]
        EnhancementsTwoEnabled = 0x7001B52B,
        [Description("EpicDestinyEnabled")]
        EpicDestinyEnabled = 0x7001B5BF,
        [Description("MonsterManual_Disable")]
        MonsterManual_Disable = 0x7001B5C4,
        [Description("ReducePropertyRegistrationsEnabled")]
        ReducePropertyRegistrationsEnabled = 0x7001BF6C,
        [Description("BlackMarketAuctionHouseEnabled")]
        BlackMarketAuctionHouseEnabled = 0x7001CA9B,
        [Description("BlackMarketAuctionHouseSellBoundItemsEnabled")]
        BlackMarketAuctionHouseSellBoundItemsEnabled = 0x7001CA9C,
        [Description("ShardToTurbinePointRedemptionEnabled")]
        ShardToTurbinePointRedemptionEnabled = 0x7001CEFB,
        [Description("TitlesEnabled")]
        TitlesEnabled = 0x7001D076,
        [Description("RepairForShardsEnabled")]
        RepairForShardsEnabled = 0x7001EF41,
        [Description("ShardInventoryDisplayEnabled")]
        ShardInventoryDisplayEnabled = 0x7001F226,
        [Description("ShardVendorsEnabled")]
        ShardVendorsEnabled = 0x7001F248,
        [Description("DailyRewardsEnabled")]
        DailyRewardsEnabled = 0x70020615,
        [Description("VComQuestRewardsEnabled")]
        VComQuestRewardsEnabled = 0x70024FD4,
        [Description("VIPFreeERTokenEnabled")]
        VIPFreeERTokenEnabled = 0x70025153,
        [Description("LFMTeleportationEnabled")]
        LFMTeleportationEnabled = 0x7002543D,
        [Description("ReviveForShardsEnabled")]
        ReviveForShardsEnabled = 0x70025459,
        [Description("SingletonBank")]
        SingletonBank = 0x70025C05,
        [Description("AirshipShowroomEnabled")]
        AirshipShowroomEnabled = 0x70026471,
        [Description("HeartSeedQuestRewardsEnabled")]
        HeartSeedQuestRewardsEnabled = 0x700265DE,
        [Description("InventoryCosmeticWeaponSlotsEnabled")]
        InventoryCosmeticWeaponSlotsEnabled = 0x70026B5B,
        [Description("SingletonBagIsPriorityWindowEnabled")]
        SingletonBagIsPriorityWindowEnabled = 0x70026CA1,
        [Description("World_Webstore_DevEnv")]
        World_Webstore_DevEnv = 0x700283E6,
        [Description("World_Webstore_SiteDown")]
        World_Webstore_SiteDown = 0x700284C4,
        [Description("World_Webstore_SiteDownURL")]
        World_Webstore_SiteDownURL = 0x700284C5,
        [Description("CraftFromCraftingStorageEnabled")]
        CraftFromCraftingStorageEnabled = 0x700285A3,
        [Description("Webstore_SandboxEnv")]
        Webstore_SandboxEnv = 0x70028BF7,
        [Description("Webstore_SandboxURL")]
        Webstore_SandboxURL = 0x70028BF8,
        [Description("AugmentRevampEnabled")]
        AugmentRevampEnabled = 0x70029F5D,
        [Description("EnhancementUniversalAPDisplayEnabled")]
        EnhancementUniversalAPDisplayEnabled = 0x700319A7,
        [Description("CharacterERSBank")]
        CharacterERSBank = 0x70031E4C,
        [Description("NewEpicDestiny")]
        NewEpicDestiny = 0x70035D0C,
        [Description("OldFeatDirectoryPreFix")]
        OldFeatDirectoryPreFix = 0x700392E6,
        [Description("FeatPerformanceFix")]
        FeatPerformanceFix = 0x700392E7,
        [Description("PositionNullFailure")]
        PositionNullFailure = 0x700395F3,
        [Description("QuestSystemPerformance")]
        QuestSystemPerformance = 0x70039EE2,
        [Description("FeatRegistryBonusFix3")]
        FeatRegistryBonusFix3 = 0x7003A653,
        [Description("FeatRegistryBonusFix4")]
        FeatRegistryBonusFix4 = 0x7003A654,
        /// <summary>
        /// FeatRegistryBonusFix5 (0x7003A656) is declared before FeatRegistryBonusFix2
        /// (0x7003A657), and no member has 0x7003A655. Enum.GetValues and Enum.GetNames list
        /// members in value order, so they put Fix5 before Fix2 whatever the order in the source.
        /// </summary>
        [Description("FeatRegistryBonusFix5")]
        FeatRegistryBonusFix5 = 0x7003A656,
        [Description("FeatRegistryBonusFix2")]
        FeatRegistryBonusFix2 = 0x7003A657,
        [Description("FeatRegistryBonusFix6")]
        FeatRegistryBonusFix6 = 0x7003A658,
        [Description("FeatRegistryOnRestore")]
        FeatRegistryOnRestore = 0x7003A76C,
        [Description("ExploitSpellMissileFix")]
        ExploitSpellMissileFix = 0x7003AEF8,
        [Description("ExploitParentActionFix")]
        ExploitParentActionFix = 0x7003B183,
        [Description("TransferMemberImportFix")]
        TransferMemberImportFix = 0x7003D836,
    }

    /// <summary>
    /// Sequential layout places the fields in declaration order, so reordering or inserting a field
    /// moves the offset of every field after it. No field is a string or char, so CharSet.Auto
    /// changes nothing for these members.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DataBlock
    {
        /// <summary>
        /// Field0 to Field7 are eight consecutive uints, 32 bytes in all, at the start of the
        /// struct.
        /// </summary>
        public uint Field0;
        public uint Field1;
        public uint Field2;
        public uint Field3;
        public uint Field4;
        public uint Field5;
        public uint Field6;
        public uint Field7;
        /// <summary>
        /// Values holds a reference to an array, not inline data. Copying a DataBlock copies only
        /// the reference, so both copies share one array. In default(DataBlock), Values is null,
        /// and indexing it there throws NullReferenceException.
        /// </summary>
        public uint[] Values;
        /// <summary>
        /// Head is stored inline as a Prefix value of eight uints. Assigning Head, or assigning the
        /// whole DataBlock, copies all eight values; the copy shares nothing with the source.
        /// </summary>
        public Prefix Head;
        /// <summary>
        /// Tail is an inline Suffix of four uints, and it sits directly after Head in the
        /// sequential order.
        /// </summary>
        public Suffix Tail;
        /// <summary>
        /// Trailer is the last field, so its offset depends on the size of every field declared
        /// before it.
        /// </summary>
        public uint Trailer;
        /// <summary>
        /// Prefix holds only uints laid out in order. Marshal.SizeOf gives 32 bytes for it: 8
        /// values × 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct Prefix
        {
            public uint Value0;
            public uint Value1;
            public uint Value2;
            public uint Value3;
            public uint Value4;
            public uint Value5;
            public uint Value6;
            public uint Value7;
        }

        /// <summary>
        /// Suffix has the same shape as Prefix with half the fields, 4 values × 4 bytes = 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct Suffix
        {
            public uint Value0;
            public uint Value1;
            public uint Value2;
            public uint Value3;
        }

    }

    /// <summary>
    /// Unlike the enums above, this enum has no EnumSource and no Description attributes. Its
    /// values run from 1 to 0x16 with no holes. The 콀 and 콩 attributes on each member can be read
    /// back only by reflection on that member's enum field.
    /// </summary>
    internal enum TestProperty : uint
    {
        /// <summary>
        /// Undef has neither attribute, so a reflection lookup of 콀 or 콩 on it finds nothing and
        /// returns null or an empty result.
        /// </summary>
        Undef = 0,
        /// <summary>
        /// One 콧 type can sit on several members. 콪 appears on TestTwo, EnumProperty,
        /// BytePropertyTest and AbilityPropertyTest, together with three different interfaces. The
        /// 콀 type alone therefore does not identify a member.
        /// </summary>
        [콀(typeof(global::콧.켳))]
        [콩(typeof(IStringProperty))]
        Test = 0x1,
        [콀(typeof(global::콧.콪))]
        [콩(typeof(IInt32Property))]
        TestTwo = 0x2,
        [콀(typeof(global::콧.콯))]
        [콩(typeof(IWaveFormProperty))]
        WaveFormProperty = 0x3,
        [콀(typeof(global::콧.콱))]
        [콩(typeof(IDoubleProperty))]
        DoubleProperty = 0x4,
        /// <summary>
        /// StringProperty is tagged with IUInt32Property, not IStringProperty. The attribute, not
        /// the member name, tells which interface is paired with it.
        /// </summary>
        [콀(typeof(global::콧.켮))]
        [콩(typeof(IUInt32Property))]
        StringProperty = 0x5,
        [콀(typeof(global::콧.켆))]
        [콩(typeof(IVectorProperty))]
        VectorPropertyTest = 0x6,
        [콀(typeof(global::콧.콄))]
        [콩(typeof(IInt64Property))]
        Int64PropertyTest = 0x7,
        [콀(typeof(global::콧.콪))]
        [콩(typeof(IEnumProperty))]
        EnumProperty = 0x8,
        [콀(typeof(global::콧.콞))]
        [콩(typeof(IFloatProperty))]
        FloatPropertyTest = 0x9,
        [콀(typeof(global::콧.켓))]
        [콩(typeof(IUInt32Property))]
        UInt32PropertyTest = 0xA,
        /// <summary>
        /// DataIDPropertyTest and InstanceIDPropertyTest both take IArrayProperty but different 콧
        /// types. The 콩 interface alone does not tell these two members apart.
        /// </summary>
        [콀(typeof(global::콧.콒))]
        [콩(typeof(IArrayProperty))]
        DataIDPropertyTest = 0xB,
        [콀(typeof(global::콧.켗))]
        [콩(typeof(IArrayProperty))]
        InstanceIDPropertyTest = 0xC,
        [콀(typeof(global::콧.콭))]
        [콩(typeof(IStringInfoProperty))]
        StringInfoPropertyTest = 0xD,
        [콀(typeof(global::콧.콄))]
        [콩(typeof(IBitFieldProperty))]
        BitFieldPropertyTest = 0xE,
        [콀(typeof(global::콧.콪))]
        [콩(typeof(IByteProperty))]
        BytePropertyTest = 0xF,
        /// <summary>
        /// CharDataPropertyTest carries the same pair as UInt32PropertyTest: 켓 with
        /// IUInt32Property. Only the values, 0x10 and 0xA, tell these two members apart.
        /// </summary>
        [콀(typeof(global::콧.켓))]
        [콩(typeof(IUInt32Property))]
        CharDataPropertyTest = 0x10,
        [콀(typeof(global::콧.콜))]
        [콩(typeof(IPositionProperty))]
        PositionPropertyTest = 0x11,
        [콀(typeof(global::콧.켓))]
        [콩(typeof(IBitFieldProperty))]
        SkillAdvancementClassPropertyTest = 0x12,
        /// <summary>
        /// DataIDTypeTest repeats the pair on Int64PropertyTest: 콄 with IInt64Property. A search by
        /// attribute pair matches both 0x7 and 0x13. BitFieldPropertyTest also uses 콄, but with
        /// IBitFieldProperty.
        /// </summary>
        [콀(typeof(global::콧.콄))]
        [콩(typeof(IInt64Property))]
        DataIDTypeTest = 0x13,
        [콀(typeof(global::콧.콪))]
        [콩(typeof(IByteProperty))]
        AbilityPropertyTest = 0x14,
        /// <summary>
        /// SpellComponentsPropertyTest uses 켮, the same 콧 type as StringProperty, but with
        /// IByteProperty instead of IUInt32Property.
        /// </summary>
        [콀(typeof(global::콧.켮))]
        [콩(typeof(IByteProperty))]
        SpellComponentsPropertyTest = 0x15,
        [콀(typeof(global::콧.콾))]
        [콩(typeof(IBitFieldProperty))]
        SlayerCategoryPropertyTest = 0x16,
    }
}
