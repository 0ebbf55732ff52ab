#pragma warning disable CS1591
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// MapNoteType has no member for 0, so default(MapNoteType) holds a value with no name. That is
    /// the value of an unset field or a cast from zero, and for it ToString gives "0" and
    /// Enum.IsDefined returns false. Every uint from 5 through 46 has exactly one member carrying a
    /// Description, so a value in that range always resolves to a described name. Values outside it
    /// do not.
    /// </summary>
    [EnumSource(587202676u)] // 0x23000074
    public enum MapNoteType : uint
    {
        /// <summary>
        /// Each Description text repeats its member name exactly, so reading the field's
        /// DescriptionAttribute returns the same string as nameof. If the name and the text are
        /// edited separately, the two lookups start to disagree.
        /// </summary>
        [System.ComponentModel.Description("Quest_Underway")]
        Quest_Underway = 5u, // 0x00000005
        [System.ComponentModel.Description("Quest_Bestowed")]
        Quest_Bestowed = 6u, // 0x00000006
        /// <summary>
        /// Quest_Underway, Quest_Bestowed and Quest_Repeat sit at 5, 6 and 7. Quest_Completed sits
        /// far away at 34, so a range test over 5 to 7 does not cover every Quest_ member.
        /// </summary>
        [System.ComponentModel.Description("Quest_Repeat")]
        Quest_Repeat = 7u, // 0x00000007
        /// <summary>
        /// Value 8 is also reached through the alias Blacksmith further down.
        /// MapNoteType.Blacksmith == MapNoteType.Quest_Location is true because both are 8u, and no
        /// comparison can tell which name produced a value.
        /// </summary>
        [System.ComponentModel.Description("Quest_Location")]
        Quest_Location = 8u, // 0x00000008
        [System.ComponentModel.Description("Quest_Location_Active")]
        Quest_Location_Active = 9u, // 0x00000009
        /// <summary>
        /// POI (10) is shared with the alias Bank. A switch may not list both as separate case
        /// labels, because they are the same constant and the compiler rejects duplicate cases.
        /// </summary>
        [System.ComponentModel.Description("POI")]
        POI = 10u, // 0x0000000A
        [System.ComponentModel.Description("Fellow")]
        Fellow = 11u, // 0x0000000B
        [System.ComponentModel.Description("Vendor")]
        Vendor = 12u, // 0x0000000C
        /// <summary>
        /// Values 12 through 27 form one unbroken run. Several of them, 13, 16, 17, 18, 19, 20, 21,
        /// 22, 24, 25, 26 and 27, are also targets of aliases. Parsing either name of such a pair
        /// yields the same number.
        /// </summary>
        [System.ComponentModel.Description("Trainer")]
        Trainer = 13u, // 0x0000000D
        [System.ComponentModel.Description("Tavern")]
        Tavern = 14u, // 0x0000000E
        [System.ComponentModel.Description("Collector")]
        Collector = 15u, // 0x0000000F
        [System.ComponentModel.Description("DangerZone")]
        DangerZone = 16u, // 0x00000010
        [System.ComponentModel.Description("AdventureArea")]
        AdventureArea = 17u, // 0x00000011
        [System.ComponentModel.Description("Raid")]
        Raid = 18u, // 0x00000012
        [System.ComponentModel.Description("Pawn")]
        Pawn = 19u, // 0x00000013
        [System.ComponentModel.Description("Mailbox")]
        Mailbox = 20u, // 0x00000014
        [System.ComponentModel.Description("Patron")]
        Patron = 21u, // 0x00000015
        [System.ComponentModel.Description("Auction")]
        Auction = 22u, // 0x00000016
        [System.ComponentModel.Description("Henchmen_Vendor")]
        Henchmen_Vendor = 23u, // 0x00000017
        /// <summary>
        /// Chest (24) shares its value with the alias Dye. The alias field has no Description, so
        /// any lookup path that lands on the Dye name finds no attribute.
        /// </summary>
        [System.ComponentModel.Description("Chest")]
        Chest = 24u, // 0x00000018
        [System.ComponentModel.Description("Shrine")]
        Shrine = 25u, // 0x00000019
        /// <summary>
        /// Travel is 26, the same value as the alias LudariSkyefarer. Enum.Parse accepts either
        /// spelling and returns 26 for both.
        /// </summary>
        [System.ComponentModel.Description("Travel")]
        Travel = 26u, // 0x0000001A
        [System.ComponentModel.Description("Banker")]
        Banker = 27u, // 0x0000001B
        [System.ComponentModel.Description("AirshipWaypoint")]
        AirshipWaypoint = 28u, // 0x0000001C
        [System.ComponentModel.Description("DynamicEntity")]
        DynamicEntity = 29u, // 0x0000001D
        /// <summary>
        /// The EStore_Unpurchased_ members sit at 30, 31, 32, 33, 35 and 38. Quest_Completed (34)
        /// and ChallengeQuest_Location (37) fall between them, so a numeric test such as 30 &lt;= v
        /// &amp;&amp; v &lt;= 38 also catches non-EStore members. That family can only be picked
        /// out value by value.
        /// </summary>
        [System.ComponentModel.Description("EStore_Unpurchased_NPC")]
        EStore_Unpurchased_NPC = 30u, // 0x0000001E
        [System.ComponentModel.Description("EStore_Unpurchased_AdventureArea")]
        EStore_Unpurchased_AdventureArea = 31u, // 0x0000001F
        [System.ComponentModel.Description("EStore_Unpurchased_QuestEntrance")]
        EStore_Unpurchased_QuestEntrance = 32u, // 0x00000020
        [System.ComponentModel.Description("EStore_Unpurchased_Travel")]
        EStore_Unpurchased_Travel = 33u, // 0x00000021
        /// <summary>
        /// Quest_Completed at 34 breaks the EStore_Unpurchased run of 30 to 33. Its number does not
        /// follow from its position among the other Quest_ members.
        /// </summary>
        [System.ComponentModel.Description("Quest_Completed")]
        Quest_Completed = 34u, // 0x00000022
        [System.ComponentModel.Description("EStore_Unpurchased_Raid")]
        EStore_Unpurchased_Raid = 35u, // 0x00000023
        [System.ComponentModel.Description("Pet")]
        Pet = 36u, // 0x00000024
        /// <summary>
        /// ChallengeQuest_Location (37), ChallengeQuest_Underlevel (39) and ChallengeQuest_Repeat
        /// (40) are split by EStore_Unpurchased_ChallengeQuestEntrance at 38. A range over 37 to 40
        /// therefore mixes the two families.
        /// </summary>
        [System.ComponentModel.Description("ChallengeQuest_Location")]
        ChallengeQuest_Location = 37u, // 0x00000025
        [System.ComponentModel.Description("EStore_Unpurchased_ChallengeQuestEntrance")]
        EStore_Unpurchased_ChallengeQuestEntrance = 38u, // 0x00000026
        [System.ComponentModel.Description("ChallengeQuest_Underlevel")]
        ChallengeQuest_Underlevel = 39u, // 0x00000027
        [System.ComponentModel.Description("ChallengeQuest_Repeat")]
        ChallengeQuest_Repeat = 40u, // 0x00000028
        /// <summary>
        /// SagaQuest through SagaQuest_Completed occupy exactly 41 to 45 with nothing else between.
        /// Unlike the Quest_ and ChallengeQuest_ groups, a range test 41 &lt;= v &amp;&amp; v &lt;=
        /// 45 selects precisely these five.
        /// </summary>
        [System.ComponentModel.Description("SagaQuest")]
        SagaQuest = 41u, // 0x00000029
        [System.ComponentModel.Description("SagaQuest_Underway")]
        SagaQuest_Underway = 42u, // 0x0000002A
        [System.ComponentModel.Description("SagaQuest_Bestowed")]
        SagaQuest_Bestowed = 43u, // 0x0000002B
        [System.ComponentModel.Description("SagaQuest_Repeat")]
        SagaQuest_Repeat = 44u, // 0x0000002C
        [System.ComponentModel.Description("SagaQuest_Completed")]
        SagaQuest_Completed = 45u, // 0x0000002D
        /// <summary>
        /// Fellow_Hireling (46) is the highest value in MapNoteType. The aliases below reuse
        /// existing values and add none, so 46 stays the upper bound of named values.
        /// </summary>
        [System.ComponentModel.Description("Fellow_Hireling")]
        Fellow_Hireling = 46u, // 0x0000002E

        // Names the map plugin uses for the kinds above (MapNoteFlags maps each to its kind).
        Blacksmith = Quest_Location,
        /// <summary>
        /// Each line here gives a second name to an existing value rather than a new value:
        /// Cartography is 6 because Quest_Bestowed is 6. When one value has two names, Enum.GetName
        /// and ToString return one of them with no guarantee which. Code that turns these values
        /// back into text should not rely on a particular spelling.
        /// </summary>
        Cartography = Quest_Bestowed,
        /// <summary>
        /// The alias fields have no DescriptionAttribute. Reflecting on the Dye field finds none,
        /// while the Chest field yields "Chest", even though both hold 24.
        /// </summary>
        Dye = Chest,
        /// <summary>
        /// Bank resolves to 10 through POI. Enum.GetNames lists aliases as separate entries, giving
        /// 57 names (42 primary plus 15 aliases) for 42 distinct values. Code that builds a
        /// dictionary keyed by value from GetNames must expect duplicate keys.
        /// </summary>
        Bank = POI,
        /// <summary>
        /// Every alias initializer is an explicit member reference, so moving these lines or adding
        /// members above them keeps their values. An alias written without an initializer would
        /// instead take the previous member's value plus one.
        /// </summary>
        LudariSkyefarer = Travel,
        /// <summary>
        /// FishAbyss is 20 through Mailbox, and FishPower, Fish, FishLake and FishScenic resolve to
        /// 21, 16, 22 and 28. Those five numbers are not contiguous, so no range test selects the
        /// Fish names as a group.
        /// </summary>
        FishAbyss = Mailbox,
        FishPower = Patron,
        Fish = DangerZone,
        FishLake = Auction,
        FishScenic = AirshipWaypoint,
        /// <summary>
        /// NodeTreasure is 18, the value of Raid. A value read as 18 compares equal to both, and
        /// nothing in the number records which name was meant.
        /// </summary>
        NodeTreasure = Raid,
        /// <summary>
        /// DungeonCrucible is 17 through AdventureArea, and ClothingMaker below is 13 through
        /// Trainer. Each alias targets a different member, so no value carries more than two names.
        /// </summary>
        DungeonCrucible = AdventureArea,
        ClothingMaker = Trainer,
        /// <summary>
        /// Mastery resolves to 25 through Shrine, and Notes below resolves to 27 through Banker.
        /// These are the last two of the fifteen aliases.
        /// </summary>
        Mastery = Shrine,
        Notes = Banker,
    }

    /// <summary>
    /// Map_SubRegion names only Undef = 0, which is also default(Map_SubRegion). Any other uint can
    /// still be cast in, but it prints as a plain number and fails Enum.IsDefined.
    /// </summary>
    [EnumSource(587202931u)] // 0x23000173
    public enum Map_SubRegion : uint
    {
        [System.ComponentModel.Description("Undef")]
        Undef = 0u, // 0x00000000
    }

    /// <summary>
    /// Marker values run from 0 to 50 with no members at 15, 26, 38, 39, 44 or 47 through 49. A
    /// Marker cast from one of those numbers has no name, so a switch over Marker falls to its
    /// default branch for it.
    /// </summary>
    [EnumSource(587202902u)] // 0x23000156
    public enum Marker : uint
    {
        /// <summary>
        /// Undef = 0 is what a new or unset Marker holds, so it is the value a check for an
        /// unassigned marker compares against.
        /// </summary>
        [System.ComponentModel.Description("Undef")]
        Undef = 0u, // 0x00000000
        [System.ComponentModel.Description("Emote")]
        Emote = 1u, // 0x00000001
        [System.ComponentModel.Description("Item")]
        Item = 2u, // 0x00000002
        [System.ComponentModel.Description("Voice")]
        Voice = 3u, // 0x00000003
        [System.ComponentModel.Description("Alias")]
        Alias = 4u, // 0x00000004
        [System.ComponentModel.Description("Feat")]
        Feat = 5u, // 0x00000005
        [System.ComponentModel.Description("Spell")]
        Spell = 6u, // 0x00000006
        [System.ComponentModel.Description("Skill")]
        Skill = 7u, // 0x00000007
        [System.ComponentModel.Description("Alert")]
        Alert = 8u, // 0x00000008
        [System.ComponentModel.Description("Quest")]
        Quest = 9u, // 0x00000009
        [System.ComponentModel.Description("Class")]
        Class = 10u, // 0x0000000A
        [System.ComponentModel.Description("Property")]
        Property = 11u, // 0x0000000B
        [System.ComponentModel.Description("Examination")]
        Examination = 12u, // 0x0000000C
        [System.ComponentModel.Description("Effect")]
        Effect = 13u, // 0x0000000D
        [System.ComponentModel.Description("Ability")]
        Ability = 14u, // 0x0000000E
        /// <summary>
        /// Compass is 16 because 15 has no member, right after Ability at 14. From here on, a value
        /// cannot be inferred by counting members.
        /// </summary>
        [System.ComponentModel.Description("Compass")]
        Compass = 16u, // 0x00000010
        [System.ComponentModel.Description("Chat")]
        Chat = 17u, // 0x00000011
        [System.ComponentModel.Description("WeaponSet")]
        WeaponSet = 18u, // 0x00000012
        [System.ComponentModel.Description("Auction")]
        Auction = 19u, // 0x00000013
        [System.ComponentModel.Description("SpellSelectorItem")]
        SpellSelectorItem = 20u, // 0x00000014
        [System.ComponentModel.Description("HenchmanControl")]
        HenchmanControl = 21u, // 0x00000015
        /// <summary>
        /// ChatMarker (22) and Chat (17) are distinct values despite the shared prefix, so testing
        /// one never matches the other.
        /// </summary>
        [System.ComponentModel.Description("ChatMarker")]
        ChatMarker = 22u, // 0x00000016
        [System.ComponentModel.Description("Recipe")]
        Recipe = 23u, // 0x00000017
        [System.ComponentModel.Description("SingletonItem")]
        SingletonItem = 24u, // 0x00000018
        [System.ComponentModel.Description("EmptyItem")]
        EmptyItem = 25u, // 0x00000019
        /// <summary>
        /// CosmeticPet, CosmeticPetGear and CosmeticPetTrick occupy 27 to 29 as one run. 26 before
        /// them has no member.
        /// </summary>
        [System.ComponentModel.Description("CosmeticPet")]
        CosmeticPet = 27u, // 0x0000001B
        [System.ComponentModel.Description("CosmeticPetGear")]
        CosmeticPetGear = 28u, // 0x0000001C
        [System.ComponentModel.Description("CosmeticPetTrick")]
        CosmeticPetTrick = 29u, // 0x0000001D
        [System.ComponentModel.Description("BuyNow")]
        BuyNow = 30u, // 0x0000001E
        [System.ComponentModel.Description("EnhancementCell")]
        EnhancementCell = 31u, // 0x0000001F
        [System.ComponentModel.Description("StartMenu")]
        StartMenu = 32u, // 0x00000020
        [System.ComponentModel.Description("Achievement")]
        Achievement = 33u, // 0x00000021
        [System.ComponentModel.Description("TwistOfFate")]
        TwistOfFate = 34u, // 0x00000022
        [System.ComponentModel.Description("MonsterManualVolume")]
        MonsterManualVolume = 35u, // 0x00000023
        [System.ComponentModel.Description("DailyReward")]
        DailyReward = 36u, // 0x00000024
        [System.ComponentModel.Description("Amenity")]
        Amenity = 37u, // 0x00000025
        /// <summary>
        /// SentientTab is 40 after the gap at 38 and 39. ImageReward and ImageRewardSeries follow
        /// at 41 and 42.
        /// </summary>
        [System.ComponentModel.Description("SentientTab")]
        SentientTab = 40u, // 0x00000028
        [System.ComponentModel.Description("ImageReward")]
        ImageReward = 41u, // 0x00000029
        [System.ComponentModel.Description("ImageRewardSeries")]
        ImageRewardSeries = 42u, // 0x0000002A
        [System.ComponentModel.Description("Airship")]
        Airship = 43u, // 0x0000002B
        [System.ComponentModel.Description("EnhancementTree")]
        EnhancementTree = 45u, // 0x0000002D
        [System.ComponentModel.Description("HenchmanAction")]
        HenchmanAction = 46u, // 0x0000002E
        /// <summary>
        /// Mount (50) is the highest named Marker, and the values 47 to 49 before it have no
        /// member.
        /// </summary>
        [System.ComponentModel.Description("Mount")]
        Mount = 50u, // 0x00000032
    }

    /// <summary>
    /// MaterialPropID groups its members in numeric bands. 1000 to 1207 hold scale, translate,
    /// rotate and other scalar names. 2000 to 2014 hold names ending in Color. 3000 to 3079 hold
    /// map and texture names. 4000 to 4007 hold depth, alpha and wrap settings. Each band has gaps,
    /// so a value's band follows from its thousands digit, but its existence does not.
    /// </summary>
    [EnumSource(587202783u)] // 0x230000DF
    public enum MaterialPropID : uint
    {
        /// <summary>
        /// Invalid = 0 is the default, so a MaterialPropID left unset compares equal to Invalid.
        /// </summary>
        [System.ComponentModel.Description("Invalid")]
        Invalid = 0u, // 0x00000000
        [System.ComponentModel.Description("SpecularPower")]
        SpecularPower = 1000u, // 0x000003E8
        /// <summary>
        /// UScaleN is 1001 + 2*(N-1) and VScaleN is one more. For example, UScale5 = 1001 + 8 =
        /// 1009 and VScale5 = 1010, and the series ends at VScale8 = 1016. The first pair, UScale
        /// and VScale, is N = 1.
        /// </summary>
        [System.ComponentModel.Description("UScale")]
        UScale = 1001u, // 0x000003E9
        [System.ComponentModel.Description("VScale")]
        VScale = 1002u, // 0x000003EA
        [System.ComponentModel.Description("UScale2")]
        UScale2 = 1003u, // 0x000003EB
        [System.ComponentModel.Description("VScale2")]
        VScale2 = 1004u, // 0x000003EC
        [System.ComponentModel.Description("UScale3")]
        UScale3 = 1005u, // 0x000003ED
        [System.ComponentModel.Description("VScale3")]
        VScale3 = 1006u, // 0x000003EE
        [System.ComponentModel.Description("UScale4")]
        UScale4 = 1007u, // 0x000003EF
        [System.ComponentModel.Description("VScale4")]
        VScale4 = 1008u, // 0x000003F0
        [System.ComponentModel.Description("UScale5")]
        UScale5 = 1009u, // 0x000003F1
        [System.ComponentModel.Description("VScale5")]
        VScale5 = 1010u, // 0x000003F2
        [System.ComponentModel.Description("UScale6")]
        UScale6 = 1011u, // 0x000003F3
        [System.ComponentModel.Description("VScale6")]
        VScale6 = 1012u, // 0x000003F4
        [System.ComponentModel.Description("UScale7")]
        UScale7 = 1013u, // 0x000003F5
        [System.ComponentModel.Description("VScale7")]
        VScale7 = 1014u, // 0x000003F6
        [System.ComponentModel.Description("UScale8")]
        UScale8 = 1015u, // 0x000003F7
        [System.ComponentModel.Description("VScale8")]
        VScale8 = 1016u, // 0x000003F8
        /// <summary>
        /// UTranslateN is 1017 + 2*(N-1) and VTranslateN is one more. For example, UTranslate4 =
        /// 1017 + 6 = 1023 and VTranslate4 = 1024, and the series ends at VTranslate8 = 1032.
        /// </summary>
        [System.ComponentModel.Description("UTranslate")]
        UTranslate = 1017u, // 0x000003F9
        [System.ComponentModel.Description("VTranslate")]
        VTranslate = 1018u, // 0x000003FA
        [System.ComponentModel.Description("UTranslate2")]
        UTranslate2 = 1019u, // 0x000003FB
        [System.ComponentModel.Description("VTranslate2")]
        VTranslate2 = 1020u, // 0x000003FC
        [System.ComponentModel.Description("UTranslate3")]
        UTranslate3 = 1021u, // 0x000003FD
        [System.ComponentModel.Description("VTranslate3")]
        VTranslate3 = 1022u, // 0x000003FE
        [System.ComponentModel.Description("UTranslate4")]
        UTranslate4 = 1023u, // 0x000003FF
        [System.ComponentModel.Description("VTranslate4")]
        VTranslate4 = 1024u, // 0x00000400
        [System.ComponentModel.Description("UTranslate5")]
        UTranslate5 = 1025u, // 0x00000401
        [System.ComponentModel.Description("VTranslate5")]
        VTranslate5 = 1026u, // 0x00000402
        [System.ComponentModel.Description("UTranslate6")]
        UTranslate6 = 1027u, // 0x00000403
        [System.ComponentModel.Description("VTranslate6")]
        VTranslate6 = 1028u, // 0x00000404
        [System.ComponentModel.Description("UTranslate7")]
        UTranslate7 = 1029u, // 0x00000405
        [System.ComponentModel.Description("VTranslate7")]
        VTranslate7 = 1030u, // 0x00000406
        [System.ComponentModel.Description("UTranslate8")]
        UTranslate8 = 1031u, // 0x00000407
        [System.ComponentModel.Description("VTranslate8")]
        VTranslate8 = 1032u, // 0x00000408
        /// <summary>
        /// UVRotateN is 1032 + N. For example, UVRotate3 = 1035, and UVRotate8 = 1040 closes the
        /// run that began at UScale.
        /// </summary>
        [System.ComponentModel.Description("UVRotate")]
        UVRotate = 1033u, // 0x00000409
        [System.ComponentModel.Description("UVRotate2")]
        UVRotate2 = 1034u, // 0x0000040A
        [System.ComponentModel.Description("UVRotate3")]
        UVRotate3 = 1035u, // 0x0000040B
        [System.ComponentModel.Description("UVRotate4")]
        UVRotate4 = 1036u, // 0x0000040C
        [System.ComponentModel.Description("UVRotate5")]
        UVRotate5 = 1037u, // 0x0000040D
        [System.ComponentModel.Description("UVRotate6")]
        UVRotate6 = 1038u, // 0x0000040E
        [System.ComponentModel.Description("UVRotate7")]
        UVRotate7 = 1039u, // 0x0000040F
        [System.ComponentModel.Description("UVRotate8")]
        UVRotate8 = 1040u, // 0x00000410
        [System.ComponentModel.Description("DetailMapUScale")]
        DetailMapUScale = 1041u, // 0x00000411
        [System.ComponentModel.Description("DetailMapVScale")]
        DetailMapVScale = 1042u, // 0x00000412
        [System.ComponentModel.Description("AlphaTestRef")]
        AlphaTestRef = 1043u, // 0x00000413
        /// <summary>
        /// The c_ prefix does not mark a separate range. c_WaterWaveSpeed at 1044 directly follows
        /// AlphaTestRef at 1043 in the same band, and unprefixed DyeDarkenAmount later sits at 1191
        /// among c_ members.
        /// </summary>
        [System.ComponentModel.Description("c_WaterWaveSpeed")]
        c_WaterWaveSpeed = 1044u, // 0x00000414
        [System.ComponentModel.Description("c_WaterWaveFrequency")]
        c_WaterWaveFrequency = 1045u, // 0x00000415
        [System.ComponentModel.Description("c_WaterWaveAmplitude")]
        c_WaterWaveAmplitude = 1046u, // 0x00000416
        [System.ComponentModel.Description("c_WaterReflectionBumpDistortionAmount")]
        c_WaterReflectionBumpDistortionAmount = 1047u, // 0x00000417
        [System.ComponentModel.Description("c_WaterRefractionBumpDistortionAmount")]
        c_WaterRefractionBumpDistortionAmount = 1048u, // 0x00000418
        [System.ComponentModel.Description("c_WaterFresnelBumpAmount")]
        c_WaterFresnelBumpAmount = 1049u, // 0x00000419
        [System.ComponentModel.Description("c_WaterFresnelBias")]
        c_WaterFresnelBias = 1050u, // 0x0000041A
        [System.ComponentModel.Description("c_WaterFresnelExponent")]
        c_WaterFresnelExponent = 1051u, // 0x0000041B
        [System.ComponentModel.Description("c_WaterReflectionAmount")]
        c_WaterReflectionAmount = 1052u, // 0x0000041C
        [System.ComponentModel.Description("c_WaterRefractionAmount")]
        c_WaterRefractionAmount = 1053u, // 0x0000041D
        [System.ComponentModel.Description("c_WaterSpecularPower")]
        c_WaterSpecularPower = 1054u, // 0x0000041E
        [System.ComponentModel.Description("c_WaterBumpTextureScale")]
        c_WaterBumpTextureScale = 1055u, // 0x0000041F
        [System.ComponentModel.Description("c_WaterBumpSpeed")]
        c_WaterBumpSpeed = 1056u, // 0x00000420
        [System.ComponentModel.Description("c_WaterNormal0SpeedU")]
        c_WaterNormal0SpeedU = 1057u, // 0x00000421
        [System.ComponentModel.Description("c_WaterNormal0SpeedV")]
        c_WaterNormal0SpeedV = 1058u, // 0x00000422
        [System.ComponentModel.Description("c_WaterNormal1SpeedU")]
        c_WaterNormal1SpeedU = 1059u, // 0x00000423
        [System.ComponentModel.Description("c_WaterNormal1SpeedV")]
        c_WaterNormal1SpeedV = 1060u, // 0x00000424
        [System.ComponentModel.Description("c_WaterNormal2SpeedU")]
        c_WaterNormal2SpeedU = 1061u, // 0x00000425
        [System.ComponentModel.Description("c_WaterNormal2SpeedV")]
        c_WaterNormal2SpeedV = 1062u, // 0x00000426
        [System.ComponentModel.Description("c_WaterNormal0Scale")]
        c_WaterNormal0Scale = 1063u, // 0x00000427
        [System.ComponentModel.Description("c_WaterNormal1Scale")]
        c_WaterNormal1Scale = 1064u, // 0x00000428
        [System.ComponentModel.Description("c_WaterNormal2Scale")]
        c_WaterNormal2Scale = 1065u, // 0x00000429
        [System.ComponentModel.Description("c_WaterOverbrightAmount")]
        c_WaterOverbrightAmount = 1066u, // 0x0000042A
        [System.ComponentModel.Description("c_WaterFakeSpecularThreshold")]
        c_WaterFakeSpecularThreshold = 1067u, // 0x0000042B
        [System.ComponentModel.Description("c_WaterFogAmount")]
        c_WaterFogAmount = 1068u, // 0x0000042C
        [System.ComponentModel.Description("c_WaterEnvironmentBlendFactor")]
        c_WaterEnvironmentBlendFactor = 1069u, // 0x0000042D
        /// <summary>
        /// UTranslateEarlyN is 1070 + 2*(N-1) and VTranslateEarlyN is one more. For example,
        /// UTranslateEarly3 = 1070 + 4 = 1074 and VTranslateEarly3 = 1075. The series ends at 1085,
        /// and 1086 to 1099 have no member.
        /// </summary>
        [System.ComponentModel.Description("UTranslateEarly")]
        UTranslateEarly = 1070u, // 0x0000042E
        [System.ComponentModel.Description("VTranslateEarly")]
        VTranslateEarly = 1071u, // 0x0000042F
        [System.ComponentModel.Description("UTranslateEarly2")]
        UTranslateEarly2 = 1072u, // 0x00000430
        [System.ComponentModel.Description("VTranslateEarly2")]
        VTranslateEarly2 = 1073u, // 0x00000431
        [System.ComponentModel.Description("UTranslateEarly3")]
        UTranslateEarly3 = 1074u, // 0x00000432
        [System.ComponentModel.Description("VTranslateEarly3")]
        VTranslateEarly3 = 1075u, // 0x00000433
        [System.ComponentModel.Description("UTranslateEarly4")]
        UTranslateEarly4 = 1076u, // 0x00000434
        [System.ComponentModel.Description("VTranslateEarly4")]
        VTranslateEarly4 = 1077u, // 0x00000435
        [System.ComponentModel.Description("UTranslateEarly5")]
        UTranslateEarly5 = 1078u, // 0x00000436
        [System.ComponentModel.Description("VTranslateEarly5")]
        VTranslateEarly5 = 1079u, // 0x00000437
        [System.ComponentModel.Description("UTranslateEarly6")]
        UTranslateEarly6 = 1080u, // 0x00000438
        [System.ComponentModel.Description("VTranslateEarly6")]
        VTranslateEarly6 = 1081u, // 0x00000439
        [System.ComponentModel.Description("UTranslateEarly7")]
        UTranslateEarly7 = 1082u, // 0x0000043A
        [System.ComponentModel.Description("VTranslateEarly7")]
        VTranslateEarly7 = 1083u, // 0x0000043B
        [System.ComponentModel.Description("UTranslateEarly8")]
        UTranslateEarly8 = 1084u, // 0x0000043C
        [System.ComponentModel.Description("VTranslateEarly8")]
        VTranslateEarly8 = 1085u, // 0x0000043D
        /// <summary>
        /// The c_Mirror members fill 1100 to 1106, and 1107 to 1118 are unnamed before
        /// c_VtxDisp_X_Amplitude at 1119.
        /// </summary>
        [System.ComponentModel.Description("c_MirrorReflectionBumpDistortionAmount")]
        c_MirrorReflectionBumpDistortionAmount = 1100u, // 0x0000044C
        [System.ComponentModel.Description("c_MirrorFresnelExponent")]
        c_MirrorFresnelExponent = 1101u, // 0x0000044D
        [System.ComponentModel.Description("c_MirrorFresnelBias")]
        c_MirrorFresnelBias = 1102u, // 0x0000044E
        [System.ComponentModel.Description("c_MirrorNormalTextureScale")]
        c_MirrorNormalTextureScale = 1103u, // 0x0000044F
        [System.ComponentModel.Description("c_MirrorNormalSpeedU")]
        c_MirrorNormalSpeedU = 1104u, // 0x00000450
        [System.ComponentModel.Description("c_MirrorNormalSpeedV")]
        c_MirrorNormalSpeedV = 1105u, // 0x00000451
        [System.ComponentModel.Description("c_MirrorFresnelBumpAmount")]
        c_MirrorFresnelBumpAmount = 1106u, // 0x00000452
        /// <summary>
        /// c_VtxDisp_X_Amplitude is 1119, apart from its siblings: the X frequency and speed and
        /// the Y and Z entries sit at 1192 to 1199. The vertex displacement ids therefore do not
        /// form one block.
        /// </summary>
        [System.ComponentModel.Description("c_VtxDisp_X_Amplitude")]
        c_VtxDisp_X_Amplitude = 1119u, // 0x0000045F
        /// <summary>
        /// The c_Window members take 1120 to 1127, and 1128 to 1139 are unnamed before the
        /// c_AEDistortion block.
        /// </summary>
        [System.ComponentModel.Description("c_WindowRefractionBumpDistortionAmount")]
        c_WindowRefractionBumpDistortionAmount = 1120u, // 0x00000460
        [System.ComponentModel.Description("c_WindowFresnelExponent")]
        c_WindowFresnelExponent = 1121u, // 0x00000461
        [System.ComponentModel.Description("c_WindowFresnelBias")]
        c_WindowFresnelBias = 1122u, // 0x00000462
        [System.ComponentModel.Description("c_WindowNormalTextureScale")]
        c_WindowNormalTextureScale = 1123u, // 0x00000463
        [System.ComponentModel.Description("c_WindowNormalSpeedU")]
        c_WindowNormalSpeedU = 1124u, // 0x00000464
        [System.ComponentModel.Description("c_WindowNormalSpeedV")]
        c_WindowNormalSpeedV = 1125u, // 0x00000465
        [System.ComponentModel.Description("c_WindowFresnelBumpAmount")]
        c_WindowFresnelBumpAmount = 1126u, // 0x00000466
        [System.ComponentModel.Description("c_WindowRefractionColorScale")]
        c_WindowRefractionColorScale = 1127u, // 0x00000467
        /// <summary>
        /// c_AEDistortion members occupy 1140 to 1149 without gaps. The scales run 1140 to 1142,
        /// the U/V speed pairs 1143 to 1148, and the amount 1149.
        /// </summary>
        [System.ComponentModel.Description("c_AEDistortionNormalScale0")]
        c_AEDistortionNormalScale0 = 1140u, // 0x00000474
        [System.ComponentModel.Description("c_AEDistortionNormalScale1")]
        c_AEDistortionNormalScale1 = 1141u, // 0x00000475
        [System.ComponentModel.Description("c_AEDistortionNormalScale2")]
        c_AEDistortionNormalScale2 = 1142u, // 0x00000476
        [System.ComponentModel.Description("c_AEDistortionNormalUSpeed0")]
        c_AEDistortionNormalUSpeed0 = 1143u, // 0x00000477
        [System.ComponentModel.Description("c_AEDistortionNormalVSpeed0")]
        c_AEDistortionNormalVSpeed0 = 1144u, // 0x00000478
        [System.ComponentModel.Description("c_AEDistortionNormalUSpeed1")]
        c_AEDistortionNormalUSpeed1 = 1145u, // 0x00000479
        [System.ComponentModel.Description("c_AEDistortionNormalVSpeed1")]
        c_AEDistortionNormalVSpeed1 = 1146u, // 0x0000047A
        [System.ComponentModel.Description("c_AEDistortionNormalUSpeed2")]
        c_AEDistortionNormalUSpeed2 = 1147u, // 0x0000047B
        [System.ComponentModel.Description("c_AEDistortionNormalVSpeed2")]
        c_AEDistortionNormalVSpeed2 = 1148u, // 0x0000047C
        [System.ComponentModel.Description("c_AEDistortionAmount")]
        c_AEDistortionAmount = 1149u, // 0x0000047D
        /// <summary>
        /// c_HeatDistortionAmount stands alone at 1160, with 1150 to 1159 and 1161 to 1169 unnamed
        /// around it.
        /// </summary>
        [System.ComponentModel.Description("c_HeatDistortionAmount")]
        c_HeatDistortionAmount = 1160u, // 0x00000488
        [System.ComponentModel.Description("c_WaterShorelineMaxDepth")]
        c_WaterShorelineMaxDepth = 1170u, // 0x00000492
        [System.ComponentModel.Description("c_WaterFogMinDepth")]
        c_WaterFogMinDepth = 1171u, // 0x00000493
        /// <summary>
        /// c_WaterFogDepthFactor is 1173 because 1172 has no member, after c_WaterFogMinDepth at
        /// 1171.
        /// </summary>
        [System.ComponentModel.Description("c_WaterFogDepthFactor")]
        c_WaterFogDepthFactor = 1173u, // 0x00000495
        [System.ComponentModel.Description("c_DepthBlendFactor")]
        c_DepthBlendFactor = 1174u, // 0x00000496
        [System.ComponentModel.Description("c_TieDye_Power")]
        c_TieDye_Power = 1175u, // 0x00000497
        [System.ComponentModel.Description("c_TieDye_Offset")]
        c_TieDye_Offset = 1176u, // 0x00000498
        [System.ComponentModel.Description("c_TieDye_Whiteness")]
        c_TieDye_Whiteness = 1177u, // 0x00000499
        [System.ComponentModel.Description("c_Wind_MaxDisplacement")]
        c_Wind_MaxDisplacement = 1178u, // 0x0000049A
        [System.ComponentModel.Description("c_Wind_VerticalMotion")]
        c_Wind_VerticalMotion = 1179u, // 0x0000049B
        [System.ComponentModel.Description("c_Wind_Phase")]
        c_Wind_Phase = 1180u, // 0x0000049C
        /// <summary>
        /// c_WaterFoamOffsetU starts at 1182, leaving 1181 unnamed between c_Wind_Phase and the
        /// foam entries.
        /// </summary>
        [System.ComponentModel.Description("c_WaterFoamOffsetU")]
        c_WaterFoamOffsetU = 1182u, // 0x0000049E
        [System.ComponentModel.Description("c_WaterFoamOffsetV")]
        c_WaterFoamOffsetV = 1183u, // 0x0000049F
        [System.ComponentModel.Description("c_WaterFoamTileU")]
        c_WaterFoamTileU = 1184u, // 0x000004A0
        [System.ComponentModel.Description("c_WaterFoamTileV")]
        c_WaterFoamTileV = 1185u, // 0x000004A1
        [System.ComponentModel.Description("c_WaterDepthOffsetU")]
        c_WaterDepthOffsetU = 1186u, // 0x000004A2
        [System.ComponentModel.Description("c_WaterDepthOffsetV")]
        c_WaterDepthOffsetV = 1187u, // 0x000004A3
        [System.ComponentModel.Description("c_NormalWaveRotation")]
        c_NormalWaveRotation = 1188u, // 0x000004A4
        [System.ComponentModel.Description("c_DepthBasedOpacityOffset")]
        c_DepthBasedOpacityOffset = 1189u, // 0x000004A5
        [System.ComponentModel.Description("c_FoamAlphaFadeFactor")]
        c_FoamAlphaFadeFactor = 1190u, // 0x000004A6
        [System.ComponentModel.Description("DyeDarkenAmount")]
        DyeDarkenAmount = 1191u, // 0x000004A7
        [System.ComponentModel.Description("c_VtxDisp_X_Frequency")]
        c_VtxDisp_X_Frequency = 1192u, // 0x000004A8
        [System.ComponentModel.Description("c_VtxDisp_X_Speed")]
        c_VtxDisp_X_Speed = 1193u, // 0x000004A9
        [System.ComponentModel.Description("c_VtxDisp_Y_Amplitude")]
        c_VtxDisp_Y_Amplitude = 1194u, // 0x000004AA
        [System.ComponentModel.Description("c_VtxDisp_Y_Frequency")]
        c_VtxDisp_Y_Frequency = 1195u, // 0x000004AB
        [System.ComponentModel.Description("c_VtxDisp_Y_Speed")]
        c_VtxDisp_Y_Speed = 1196u, // 0x000004AC
        [System.ComponentModel.Description("c_VtxDisp_Z_Amplitude")]
        c_VtxDisp_Z_Amplitude = 1197u, // 0x000004AD
        [System.ComponentModel.Description("c_VtxDisp_Z_Frequency")]
        c_VtxDisp_Z_Frequency = 1198u, // 0x000004AE
        [System.ComponentModel.Description("c_VtxDisp_Z_Speed")]
        c_VtxDisp_Z_Speed = 1199u, // 0x000004AF
        [System.ComponentModel.Description("c_TriplanarTextureScale")]
        c_TriplanarTextureScale = 1200u, // 0x000004B0
        [System.ComponentModel.Description("c_SnowBlendingEdgeFactor")]
        c_SnowBlendingEdgeFactor = 1201u, // 0x000004B1
        [System.ComponentModel.Description("c_SnowBlendingOpacity")]
        c_SnowBlendingOpacity = 1202u, // 0x000004B2
        [System.ComponentModel.Description("c_AlphaBlendMax")]
        c_AlphaBlendMax = 1203u, // 0x000004B3
        /// <summary>
        /// The four anisotropic specular entries fill 1204 to 1207, and 1207 is the last value in
        /// the thousand band.
        /// </summary>
        [System.ComponentModel.Description("c_SpecularPower_AnisoLobe1_Height")]
        c_SpecularPower_AnisoLobe1_Height = 1204u, // 0x000004B4
        [System.ComponentModel.Description("c_SpecularPower_AnisoLobe2_Height")]
        c_SpecularPower_AnisoLobe2_Height = 1205u, // 0x000004B5
        [System.ComponentModel.Description("c_SpecularPower_AnisoLobe1_Width")]
        c_SpecularPower_AnisoLobe1_Width = 1206u, // 0x000004B6
        [System.ComponentModel.Description("c_SpecularPower_AnisoLobe2_Width")]
        c_SpecularPower_AnisoLobe2_Width = 1207u, // 0x000004B7
        /// <summary>
        /// The 2000 band starts here and runs to GlowColor at 2014.
        /// </summary>
        [System.ComponentModel.Description("DiffuseColor")]
        DiffuseColor = 2000u, // 0x000007D0
        [System.ComponentModel.Description("SpecularColor")]
        SpecularColor = 2001u, // 0x000007D1
        [System.ComponentModel.Description("ReflectionColor")]
        ReflectionColor = 2002u, // 0x000007D2
        [System.ComponentModel.Description("DyeColor")]
        DyeColor = 2003u, // 0x000007D3
        [System.ComponentModel.Description("c_WaterDeepColor")]
        c_WaterDeepColor = 2004u, // 0x000007D4
        [System.ComponentModel.Description("c_WaterShallowColor")]
        c_WaterShallowColor = 2005u, // 0x000007D5
        [System.ComponentModel.Description("c_WaterSpecularColor")]
        c_WaterSpecularColor = 2006u, // 0x000007D6
        [System.ComponentModel.Description("c_WaterNearColor")]
        c_WaterNearColor = 2007u, // 0x000007D7
        [System.ComponentModel.Description("c_WaterFarColor")]
        c_WaterFarColor = 2008u, // 0x000007D8
        [System.ComponentModel.Description("c_WaterColor")]
        c_WaterColor = 2009u, // 0x000007D9
        [System.ComponentModel.Description("c_WaterFogColor")]
        c_WaterFogColor = 2010u, // 0x000007DA
        [System.ComponentModel.Description("c_WaterShorelineColor")]
        c_WaterShorelineColor = 2011u, // 0x000007DB
        /// <summary>
        /// c_MaterialDyeColor2 is 2013, leaving 2012 unnamed after c_WaterShorelineColor at 2011.
        /// </summary>
        [System.ComponentModel.Description("c_MaterialDyeColor2")]
        c_MaterialDyeColor2 = 2013u, // 0x000007DD
        [System.ComponentModel.Description("GlowColor")]
        GlowColor = 2014u, // 0x000007DE
        /// <summary>
        /// DiffuseMapN is 3000 + (N-1). For example, DiffuseMap5 = 3004, and DiffuseMap8 = 3007
        /// ends the run before DetailMap at 3010.
        /// </summary>
        [System.ComponentModel.Description("DiffuseMap")]
        DiffuseMap = 3000u, // 0x00000BB8
        [System.ComponentModel.Description("DiffuseMap2")]
        DiffuseMap2 = 3001u, // 0x00000BB9
        [System.ComponentModel.Description("DiffuseMap3")]
        DiffuseMap3 = 3002u, // 0x00000BBA
        [System.ComponentModel.Description("DiffuseMap4")]
        DiffuseMap4 = 3003u, // 0x00000BBB
        [System.ComponentModel.Description("DiffuseMap5")]
        DiffuseMap5 = 3004u, // 0x00000BBC
        [System.ComponentModel.Description("DiffuseMap6")]
        DiffuseMap6 = 3005u, // 0x00000BBD
        [System.ComponentModel.Description("DiffuseMap7")]
        DiffuseMap7 = 3006u, // 0x00000BBE
        [System.ComponentModel.Description("DiffuseMap8")]
        DiffuseMap8 = 3007u, // 0x00000BBF
        [System.ComponentModel.Description("DetailMap")]
        DetailMap = 3010u, // 0x00000BC2
        [System.ComponentModel.Description("NormalMap")]
        NormalMap = 3011u, // 0x00000BC3
        /// <summary>
        /// GlowMap is 3013, so 3012 between NormalMap and GlowMap has no member. 3023 and 3025 are
        /// likewise skipped further on.
        /// </summary>
        [System.ComponentModel.Description("GlowMap")]
        GlowMap = 3013u, // 0x00000BC5
        [System.ComponentModel.Description("DetailNormalMap")]
        DetailNormalMap = 3014u, // 0x00000BC6
        [System.ComponentModel.Description("EnvironmentMap")]
        EnvironmentMap = 3015u, // 0x00000BC7
        [System.ComponentModel.Description("FakeSpecularEnvMap")]
        FakeSpecularEnvMap = 3016u, // 0x00000BC8
        [System.ComponentModel.Description("VerticalPaletteMap")]
        VerticalPaletteMap = 3017u, // 0x00000BC9
        [System.ComponentModel.Description("EmissiveMap")]
        EmissiveMap = 3018u, // 0x00000BCA
        [System.ComponentModel.Description("BakedLightingMap")]
        BakedLightingMap = 3019u, // 0x00000BCB
        [System.ComponentModel.Description("OpacityAlphaMap")]
        OpacityAlphaMap = 3020u, // 0x00000BCC
        [System.ComponentModel.Description("GlossAlphaMap")]
        GlossAlphaMap = 3021u, // 0x00000BCD
        [System.ComponentModel.Description("TerrainMaskTexture")]
        TerrainMaskTexture = 3022u, // 0x00000BCE
        [System.ComponentModel.Description("DyeAlphaMap")]
        DyeAlphaMap = 3024u, // 0x00000BD0
        [System.ComponentModel.Description("DistortionMap")]
        DistortionMap = 3026u, // 0x00000BD2
        /// <summary>
        /// WaterFlowMap jumps to 3075, so 3027 to 3074 carry no names in this band.
        /// </summary>
        [System.ComponentModel.Description("WaterFlowMap")]
        WaterFlowMap = 3075u, // 0x00000C03
        [System.ComponentModel.Description("TieDyeColorMap")]
        TieDyeColorMap = 3076u, // 0x00000C04
        [System.ComponentModel.Description("SphereMap")]
        SphereMap = 3077u, // 0x00000C05
        [System.ComponentModel.Description("NormalMap2")]
        NormalMap2 = 3078u, // 0x00000C06
        [System.ComponentModel.Description("WaterFoamMap")]
        WaterFoamMap = 3079u, // 0x00000C07
        /// <summary>
        /// Obsolete0 is still a defined member at 4000. Enum.Parse and Enum.IsDefined accept it
        /// like any other value.
        /// </summary>
        [System.ComponentModel.Description("Obsolete0")]
        Obsolete0 = 4000u, // 0x00000FA0
        [System.ComponentModel.Description("DepthTest")]
        DepthTest = 4001u, // 0x00000FA1
        [System.ComponentModel.Description("DepthWrite")]
        DepthWrite = 4002u, // 0x00000FA2
        [System.ComponentModel.Description("DoubleSided")]
        DoubleSided = 4003u, // 0x00000FA3
        [System.ComponentModel.Description("AlphaTest")]
        AlphaTest = 4004u, // 0x00000FA4
        [System.ComponentModel.Description("DiffuseMapWrapU")]
        DiffuseMapWrapU = 4005u, // 0x00000FA5
        [System.ComponentModel.Description("DiffuseMapWrapV")]
        DiffuseMapWrapV = 4006u, // 0x00000FA6
        /// <summary>
        /// AlphaBlendPass (4007) is the highest MaterialPropID. Any larger value cast in has no
        /// name and prints as a plain number.
        /// </summary>
        [System.ComponentModel.Description("AlphaBlendPass")]
        AlphaBlendPass = 4007u, // 0x00000FA7
    }
}
#pragma warning restore CS1591
