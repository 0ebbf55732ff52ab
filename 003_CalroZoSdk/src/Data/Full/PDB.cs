/*
 * Declares the shapes used to read PDB data. An interface lets each table handler unpack itself
 * from a BinaryReader, and another interface reads properties from one. Enums name table
 * directories, file kinds and a few value sets. Fixed-layout structs mirror binary headers and
 * descriptors. No method bodies or shared state exist here, so behaviour comes from whatever
 * implements the two interfaces. Every enum carries an EnumSource attribute and a Description on
 * each member, and most structs pin field positions with explicit offsets so the runtime cannot
 * reorder them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Data.Full;

/// <summary>
/// Contract for a table handler that fills itself from a stream. Callers need only a BinaryReader,
/// so the handler decides how many bytes it consumes and where the reader is left afterwards.
/// </summary>
internal interface IPDBTableHandler
{
    /// <summary>
    /// Reads from the reader's current position. The interface sets no rule on how far the reader
    /// must advance or what happens on short input, so a caller reading several tables back to back
    /// depends on each handler stopping at its own end.
    /// </summary>
    void Unpack(BinaryReader reader);
}

/// <summary>
/// Members are uint identifiers listed in ascending numeric order. Almost all fall in one
/// 0x2301xxxx band; the last six sit in a separate 0x28xxxxxx band. Each Description repeats its
/// member name exactly.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(0x28000001)]
internal enum PDBTableDirectory : uint
{
    /// <summary>
    /// Zero is the only named value a default-initialised PDBTableDirectory can take, so an unset
    /// field reads as Undef rather than as an unnamed number.
    /// </summary>
    [Description("Undef")] Undef = 0x00000000,

    [Description("InventoryLoad")] InventoryLoad = 0x23010205,

    [Description("EffectCategory")] EffectCategory = 0x23010207,

    [Description("AbilityType")] AbilityType = 0x23010209,

    [Description("RaceType")] RaceType = 0x2301020A,

    [Description("WeaponType")] WeaponType = 0x2301020D,

    [Description("WeaponProficiencyType")] WeaponProficiencyType = 0x2301020E,

    [Description("SchoolType")] SchoolType = 0x2301020F,

    [Description("SexType")] SexType = 0x23010210,

    [Description("QuestStatus")] QuestStatus = 0x23010211,

    [Description("SceneID")] SceneID = 0x23010212,

    [Description("ChatFont")] ChatFont = 0x23010214,

    [Description("ChatFontColor")] ChatFontColor = 0x23010215,

    [Description("DamageType")] DamageType = 0x23010216,

    [Description("Alert")] Alert = 0x2301021A,

    [Description("Util")] Util = 0x2301021C,

    [Description("ScriptCallbackErrorType")] ScriptCallbackErrorType = 0x2301021D,

    [Description("DBOType")] DBOType = 0x2301021E,

    [Description("DBCategory")] DBCategory = 0x2301021F,

    [Description("SoundEnv")] SoundEnv = 0x23010220,

    [Description("SoundClass")] SoundClass = 0x23010221,

    [Description("RegionEnum")] RegionEnum = 0x23010225,

    [Description("ConnectionPoint")] ConnectionPoint = 0x23010226,

    [Description("PartGroupKey")] PartGroupKey = 0x23010227,

    [Description("Orientation")] Orientation = 0x23010228,

    [Description("HoldingLocation")] HoldingLocation = 0x23010229,

    [Description("SnapPoint")] SnapPoint = 0x2301022A,

    [Description("BoneType")] BoneType = 0x2301022B,

    [Description("MaterialPropID")] MaterialPropID = 0x2301022C,

    [Description("MaterialTypeID")] MaterialTypeID = 0x2301022D,

    [Description("MeshTypeID")] MeshTypeID = 0x2301022E,

    [Description("AppearanceKey")] AppearanceKey = 0x2301022F,

    [Description("AppearanceLayer")] AppearanceLayer = 0x23010230,

    [Description("IconLayer")] IconLayer = 0x23010231,

    [Description("RenderLODClass")] RenderLODClass = 0x23010232,

    [Description("PropertyType")] PropertyType = 0x23010233,

    [Description("PropertyGroup")] PropertyGroup = 0x23010234,

    [Description("PropertyProvider")] PropertyProvider = 0x23010235,

    [Description("EntityType")] EntityType = 0x23010236,

    [Description("Elements")] Elements = 0x23010237,

    [Description("Modes")] Modes = 0x23010238,

    [Description("Terrain")] Terrain = 0x23010239,

    [Description("TerrainModifiers")] TerrainModifiers = 0x2301023A,

    [Description("BlockMapLayer")] BlockMapLayer = 0x2301023B,

    [Description("MonitorNames")] MonitorNames = 0x2301023C,

    [Description("FX")] FX = 0x2301023D,

    [Description("FXChannels")] FXChannels = 0x2301023E,

    [Description("FXGore")] FXGore = 0x2301023F,

    [Description("FXBloodColor")] FXBloodColor = 0x23010240,

    [Description("ScriptChannels")] ScriptChannels = 0x23010241,

    [Description("ScriptQueuingType")] ScriptQueuingType = 0x23010242,

    [Description("ScriptNodeType")] ScriptNodeType = 0x23010243,

    [Description("ScriptTargetType")] ScriptTargetType = 0x23010244,

    [Description("ScriptEventType")] ScriptEventType = 0x23010245,

    [Description("ScriptPortType")] ScriptPortType = 0x23010246,

    [Description("WhenScriptNodeOperator")] WhenScriptNodeOperator = 0x23010247,

    [Description("ParticleControllerType")] ParticleControllerType = 0x23010248,

    [Description("ParticleEmitterShape")] ParticleEmitterShape = 0x23010249,

    [Description("ParticleShape")] ParticleShape = 0x2301024A,

    [Description("ParticleScaleType")] ParticleScaleType = 0x2301024B,

    [Description("InputActions")] InputActions = 0x2301024C,

    [Description("InputMap")] InputMap = 0x2301024D,

    [Description("Languages")] Languages = 0x2301024E,

    [Description("PortalConnections")] PortalConnections = 0x2301024F,

    [Description("LogType")] LogType = 0x23010250,

    [Description("LogUpdate")] LogUpdate = 0x23010251,

    [Description("LockType")] LockType = 0x23010252,

    [Description("LockStatus")] LockStatus = 0x23010253,

    [Description("UISceneEntity")] UISceneEntity = 0x23010254,

    [Description("AnimHookType")] AnimHookType = 0x23010255,

    [Description("AttackType")] AttackType = 0x23010256,

    [Description("InteractionType")] InteractionType = 0x23010257,

    [Description("EntityLinkType")] EntityLinkType = 0x23010258,

    [Description("ErrorType")] ErrorType = 0x23010259,

    [Description("AudienceType")] AudienceType = 0x2301025C,

    [Description("NameRejectionType")] NameRejectionType = 0x2301025D,

    [Description("AdminCommand")] AdminCommand = 0x2301025E,

    [Description("AdminGroup")] AdminGroup = 0x2301025F,

    [Description("WeenieType")] WeenieType = 0x23010265,

    [Description("TextTagType")] TextTagType = 0x23010266,

    [Description("MediaType")] MediaType = 0x23010268,

    [Description("EdgeAttachmentType")] EdgeAttachmentType = 0x23010269,

    [Description("DrawModeType")] DrawModeType = 0x2301026A,

    [Description("UIGlobalMessage")] UIGlobalMessage = 0x2301026B,

    [Description("UIElementMessage")] UIElementMessage = 0x2301026C,

    [Description("UIElementID")] UIElementID = 0x2301026D,

    [Description("UIStateID")] UIStateID = 0x2301026E,

    [Description("DialogType")] DialogType = 0x23010270,

    [Description("CameraController")] CameraController = 0x23010271,

    [Description("MapLevel")] MapLevel = 0x23010273,

    [Description("MapNoteType")] MapNoteType = 0x23010274,

    [Description("EngineLOD")] EngineLOD = 0x23010275,

    [Description("FarSceneEnum")] FarSceneEnum = 0x23010276,

    [Description("AfterEffectType")] AfterEffectType = 0x23010277,

    [Description("AfterEffectOverlayBlendType")] AfterEffectOverlayBlendType = 0x23010278,

    [Description("WeaponImbueType")] WeaponImbueType = 0x2301027F,

    [Description("ArmorType")] ArmorType = 0x230102A0,

    [Description("ShieldType")] ShieldType = 0x230102A1,

    [Description("PropertyOp")] PropertyOp = 0x230102A6,

    [Description("CreatureGenus")] CreatureGenus = 0x230102A7,

    [Description("ChatChannelType")] ChatChannelType = 0x230102AC,

    [Description("SecondaryChatChannelType")] SecondaryChatChannelType = 0x230102AE,

    [Description("TargetType")] TargetType = 0x230102AF,

    [Description("SpellComponentType")] SpellComponentType = 0x230102B0,

    [Description("SaveType")] SaveType = 0x230102B2,

    [Description("SaveResult")] SaveResult = 0x230102B3,

    [Description("CreatureTrait")] CreatureTrait = 0x230102B5,

    [Description("EntityCreationType")] EntityCreationType = 0x230102C0,

    [Description("EtherealType")] EtherealType = 0x230102C2,

    [Description("KeyID")] KeyID = 0x23010302,

    [Description("BonusType")] BonusType = 0x23010307,

    [Description("EffectChannel")] EffectChannel = 0x23010308,

    [Description("ScriptFitnessOperator")] ScriptFitnessOperator = 0x2301030B,

    [Description("ScriptCombinationTargetOperator")] ScriptCombinationTargetOperator = 0x2301030E,

    [Description("DungeonEvent")] DungeonEvent = 0x23010329,

    [Description("PatchFlags")] PatchFlags = 0x2301032D,

    [Description("UIElementType")] UIElementType = 0x2301032E,

    [Description("AnimationLayerType")] AnimationLayerType = 0x2301032F,

    [Description("MessagingGroupType")] MessagingGroupType = 0x23010330,

    [Description("EntityVFXType")] EntityVFXType = 0x23010331,

    [Description("EntityVFXCombiner")] EntityVFXCombiner = 0x23010332,

    [Description("PreprocToolNames")] PreprocToolNames = 0x23010337,

    [Description("CombatMode")] CombatMode = 0x2301033E,

    [Description("CombatStyle")] CombatStyle = 0x2301033F,

    [Description("GuildPermissionType")] GuildPermissionType = 0x23010344,

    [Description("ScriptNodeCategoryType")] ScriptNodeCategoryType = 0x23010347,

    [Description("ScriptTargetCategoryType")] ScriptTargetCategoryType = 0x23010348,

    [Description("Society")] Society = 0x2301034C,

    [Description("SocietyRank")] SocietyRank = 0x2301034D,

    [Description("TreasureTrait")] TreasureTrait = 0x23010353,

    [Description("AdvancementStageType")] AdvancementStageType = 0x23010354,

    [Description("Marker")] Marker = 0x23010356,

    [Description("TextureCompositorNames")] TextureCompositorNames = 0x2301035B,

    [Description("ImageCompositorLayerNames")] ImageCompositorLayerNames = 0x2301035C,

    [Description("ImageCompositorColorNames")] ImageCompositorColorNames = 0x2301035D,

    [Description("ReticleState")] ReticleState = 0x23010366,

    [Description("ScriptResultType")] ScriptResultType = 0x23010371,

    [Description("MoveToState")] MoveToState = 0x23010375,

    [Description("DifficultyType")] DifficultyType = 0x23010381,

    [Description("BenefitChannel")] BenefitChannel = 0x23010386,

    [Description("GroupSizeType")] GroupSizeType = 0x23010387,

    [Description("MetamagicFlags")] MetamagicFlags = 0x2301038A,

    [Description("UITargetType")] UITargetType = 0x2301038C,

    [Description("CharGenAdviceType")] CharGenAdviceType = 0x2301038D,

    [Description("TerrainTextureProjectionAxis")] TerrainTextureProjectionAxis = 0x23010390,

    [Description("SwitchScriptNodeOperator")] SwitchScriptNodeOperator = 0x23010397,

    [Description("MathScriptNodeOperator")] MathScriptNodeOperator = 0x230103A5,

    /// <summary>
    /// BillingToken and BillingGroup share the value 0x230103A6. Casting that uint back gives one
    /// enum value, and Enum.ToString or GetName returns only one of the two names, so code that
    /// maps numbers to names cannot tell them apart.
    /// </summary>
    [Description("BillingToken")] BillingToken = 0x230103A6,

    [Description("BillingGroup")] BillingGroup = 0x230103A6,

    [Description("NameRules")] NameRules = 0x230103AB,

    [Description("RewardType")] RewardType = 0x230103B0,

    [Description("EntityVFXRotationAxis")] EntityVFXRotationAxis = 0x230103B1,

    [Description("SceneRenderPhase")] SceneRenderPhase = 0x230103B4,

    [Description("ScriptEntityScaleSource")] ScriptEntityScaleSource = 0x230103B5,

    [Description("RenderImposterNames")] RenderImposterNames = 0x230103B6,

    [Description("DayType")] DayType = 0x230103B7,

    [Description("SkyLocalName")] SkyLocalName = 0x230103B8,

    [Description("SkyGroupFollow")] SkyGroupFollow = 0x230103B9,

    [Description("DayGroup")] DayGroup = 0x230103BA,

    [Description("EffectCategoryExtended")] EffectCategoryExtended = 0x230103C1,

    [Description("VersionNumber")] VersionNumber = 0x230103C7,

    [Description("KynMapType")] KynMapType = 0x230103C9,

    [Description("GeneratorStatus")] GeneratorStatus = 0x230103CD,

    /// <summary>
    /// ContainerSlot and gmContainerSlot are aliases of one value, as are the EventEnumMapperID,
    /// MessageEnumMapperID, NoticeEnumMapperID and ChatTextType pairs and ResourceSets/ResourceSet
    /// further down. A switch on this enum cannot list both names of a pair as separate cases.
    /// </summary>
    [Description("ContainerSlot")] ContainerSlot = 0x230103CF,

    [Description("gmContainerSlot")] gmContainerSlot = 0x230103CF,

    [Description("ScriptLogType")] ScriptLogType = 0x230103D3,

    [Description("BlockAllocationRegion")] BlockAllocationRegion = 0x230103D4,

    [Description("ImpulseType")] ImpulseType = 0x230103D6,

    [Description("AIMovementRange")] AIMovementRange = 0x230103D7,

    [Description("TransactionType")] TransactionType = 0x230103D8,

    [Description("CharGenCharacterType")] CharGenCharacterType = 0x230103DE,

    /// <summary>
    /// The gm-prefixed member just below repeats this value. Comparing either name against a value
    /// read as uint gives the same result.
    /// </summary>
    [Description("EventEnumMapperID")] EventEnumMapperID = 0x230103E5,

    [Description("gmEventEnumMapperID")] gmEventEnumMapperID = 0x230103E5,

    [Description("MessageEnumMapperID")] MessageEnumMapperID = 0x230103E6,

    [Description("gmMessageEnumMapperID")] gmMessageEnumMapperID = 0x230103E6,

    [Description("NoticeEnumMapperID")] NoticeEnumMapperID = 0x230103E7,

    [Description("gmNoticeEnumMapperID")] gmNoticeEnumMapperID = 0x230103E7,

    [Description("ArtAssetID")] ArtAssetID = 0x230103EF,

    [Description("DiscoverableMapNotes")] DiscoverableMapNotes = 0x230103F1,

    [Description("IngredientType")] IngredientType = 0x23010400,

    [Description("RareEncounterCategory")] RareEncounterCategory = 0x23010402,

    [Description("PetID")] PetID = 0x23010404,

    [Description("TokenPurchase")] TokenPurchase = 0x23010406,

    [Description("ResourceSets")] ResourceSets = 0x2301040E,

    [Description("ResourceSet")] ResourceSet = 0x2301040E,

    [Description("UnitDownloadState")] UnitDownloadState = 0x2301040F,

    [Description("ShaderConstantIDType")] ShaderConstantIDType = 0x23010410,

    [Description("GCMessageCategory")] GCMessageCategory = 0x23010411,

    [Description("GCMessageSeverity")] GCMessageSeverity = 0x23010412,

    [Description("VMDataKey")] VMDataKey = 0x23010413,

    [Description("DepthBiasType")] DepthBiasType = 0x23010418,

    [Description("CharGenPlayStyle")] CharGenPlayStyle = 0x2301041A,

    [Description("PartyRestriction")] PartyRestriction = 0x2301041B,

    [Description("AIActionGroupID")] AIActionGroupID = 0x2301041D,

    [Description("AIHint")] AIHint = 0x2301041E,

    [Description("AICooldownChannel")] AICooldownChannel = 0x23010421,

    [Description("AITargetEvaluatorType")] AITargetEvaluatorType = 0x23010422,

    [Description("AIMsgType")] AIMsgType = 0x23010424,

    [Description("AITargetFlag")] AITargetFlag = 0x23010425,

    [Description("GoalType")] GoalType = 0x23010426,

    [Description("GoalFlag")] GoalFlag = 0x23010427,

    [Description("SMTransition")] SMTransition = 0x23010428,

    [Description("AIActionSequenceID")] AIActionSequenceID = 0x23010429,

    [Description("AIEventType")] AIEventType = 0x2301042A,

    [Description("AIBehaviorType")] AIBehaviorType = 0x2301042B,

    [Description("AIMode")] AIMode = 0x2301042C,

    [Description("BillingAccountType")] BillingAccountType = 0x2301042D,

    [Description("BankType")] BankType = 0x23010433,

    [Description("ReincarnationType")] ReincarnationType = 0x23010444,

    [Description("HousingAmenityType")] HousingAmenityType = 0x23010450,

    [Description("HousingPermissionGroup")] HousingPermissionGroup = 0x23010451,

    [Description("HousingPermissionType")] HousingPermissionType = 0x23010452,

    /// <summary>
    /// Here the gm-prefixed name comes before its unprefixed alias. Their order does not change the
    /// shared value, but it does not settle which name ToString reports either.
    /// </summary>
    [Description("gmChatTextType")] gmChatTextType = 0x23010453,

    [Description("ChatTextType")] ChatTextType = 0x23010453,

    [Description("HousingAmenityHookID")] HousingAmenityHookID = 0x23010456,

    [Description("AirshipType")] AirshipType = 0x2301045D,

    [Description("HousingColor")] HousingColor = 0x2301045E,

    [Description("HookPointSize")] HookPointSize = 0x2301045F,

    [Description("AIExtendedHint")] AIExtendedHint = 0x23010462,

    [Description("AIElementalHint")] AIElementalHint = 0x23010463,

    [Description("CraftingSchool")] CraftingSchool = 0x2301046A,

    /// <summary>
    /// RipCordCategories has the same number that the RipCordCategory enum below carries in its
    /// EnumSource attribute, 0x23010472.
    /// </summary>
    [Description("RipCordCategories")] RipCordCategories = 0x23010472,

    [Description("EntityReplicationType")] EntityReplicationType = 0x23010484,

    [Description("AITargetClassType")] AITargetClassType = 0x2301049F,

    [Description("EncounterID")] EncounterID = 0x230104A3,

    [Description("CustomLightingClass")] CustomLightingClass = 0x230104AB,

    [Description("ShapeshiftType")] ShapeshiftType = 0x230104AF,

    [Description("SoundChannel")] SoundChannel = 0x230104B1,

    [Description("EpicDestinyGroup")] EpicDestinyGroup = 0x230104B3,

    [Description("ClaimType")] ClaimType = 0x230104B8,

    [Description("ColorBlendOp")] ColorBlendOp = 0x230104BA,

    [Description("MonsterManualCategory")] MonsterManualCategory = 0x230104BE,

    [Description("MonsterManualEntry")] MonsterManualEntry = 0x230104BF,

    [Description("MonsterManualVolume")] MonsterManualVolume = 0x230104C2,

    [Description("CachedStatType")] CachedStatType = 0x230104C3,

    [Description("MonsterManualPageUnlockID")] MonsterManualPageUnlockID = 0x230104C4,

    [Description("GraphicsQualityLevel")] GraphicsQualityLevel = 0x230104C9,

    [Description("AuctionType")] AuctionType = 0x230104CE,

    [Description("DailyRewardTableType")] DailyRewardTableType = 0x230104D9,

    [Description("CastleType")] CastleType = 0x230104E8,

    [Description("ImageRewardSeriesType")] ImageRewardSeriesType = 0x230104EF,

    [Description("ValueDriverLocation")] ValueDriverLocation = 0x2301050B,

    [Description("MeshFXScaleType")] MeshFXScaleType = 0x2301050D,

    [Description("AugmentType")] AugmentType = 0x23010510,

    [Description("SentientPersonalityID")] SentientPersonalityID = 0x2301051C,

    [Description("SentientActionID")] SentientActionID = 0x2301051D,

    [Description("SentientFiligreeType")] SentientFiligreeType = 0x2301051E,

    [Description("ItemVersionNumber")] ItemVersionNumber = 0x2301051F,

    [Description("CharGenSort")] CharGenSort = 0x23010522,

    [Description("DestinyTome")] DestinyTome = 0x2301052E,

    [Description("MSTeamsCategory")] MSTeamsCategory = 0x23010534,

    [Description("FeatDisplayCategory")] FeatDisplayCategory = 0x23010538,

    [Description("UniversalTome")] UniversalTome = 0x23010539,

    [Description("BankSpecialOfferType")] BankSpecialOfferType = 0x2301053A,

    [Description("WebStoreMode")] WebStoreMode = 0x2301053B,

    [Description("SubscriptionStatus")] SubscriptionStatus = 0x23010544,

    [Description("GuildDisbandReason")] GuildDisbandReason = 0x23010549,

    /// <summary>
    /// From here on the values leave the 0x2301 band. Anything that checks only that band would
    /// skip these six members.
    /// </summary>
    [Description("PlayerPhysicsController")] PlayerPhysicsController = 0x28000006,

    [Description("ScriptCallback")] ScriptCallback = 0x28000007,

    [Description("RegionID")] RegionID = 0x28000008,

    [Description("CompressionDictionaries")] CompressionDictionaries = 0x28000018,

    [Description("ContentLayer")] ContentLayer = 0x2800001E,

    [Description("ToolsPathType")] ToolsPathType = 0x28000027,
}

/// <summary>
/// Four one-byte fields in default sequential layout, so First sits at the lowest address and the
/// struct takes 4 bytes. Unlike the other structs here, its fields are writable.
/// </summary>
internal struct PDBFourCC
{
    public byte First;
    public byte Second;
    public byte Third;
    public byte Fourth;
}

/// <summary>
/// Five 4-byte uint fields laid end to end fill exactly the declared 0x14 bytes, 5 × 4 = 20,
/// leaving no padding and no overlap.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x14)]
internal struct PDBInfo
{
    /// <summary>
    /// All fields are readonly and no constructor is declared, so a new PDBInfo has every field
    /// zero and none can be assigned afterwards.
    /// </summary>
    [FieldOffset(0x0)] public readonly uint _tableID;

    [FieldOffset(0x4)] public readonly uint _toAssociatedID;

    [FieldOffset(0x8)] public readonly uint _userID;

    [FieldOffset(0xc)] public readonly uint _pdbtype;

    [FieldOffset(0x10)] public readonly uint _reserved;
}

/// <summary>
/// Sequential layout with nuint members, so size and offsets depend on process bitness. On 64-bit,
/// offset takes 8 bytes, objectType 4, then 4 bytes of padding align lengthID at 16, for 24 bytes
/// in all. On 32-bit, each nuint is 4 bytes and the total is 12.
/// </summary>
[System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential)]
internal struct PDBFieldDesc
{
    /// <summary>
    /// nuint here means a pointer-sized unsigned value. The struct carries it as a number and does
    /// not dereference it.
    /// </summary>
    public readonly nuint offset;
    public readonly uint objectType;
    /// <summary>
    /// The alignment padding before this field exists only on 64-bit, so code that computes field
    /// positions by hand must allow for the 4-byte gap there.
    /// </summary>
    public readonly nuint lengthID;
}

/// <summary>
/// Explicit layout fixes the size at 0x20. Eight 4-byte fields fill it with no gaps, so reading the
/// header consumes exactly 32 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x20)]
internal struct PDBHeader
{
    [FieldOffset(0x00)] public readonly uint headerLength;
    /// <summary>
    /// Declared int rather than uint, like the other two unknownValue fields. A stored 0xFFFFFFFF
    /// reads as -1 here but as 4294967295 in the uint fields.
    /// </summary>
    [FieldOffset(0x04)] public readonly int unknownValue1;
    /// <summary>
    /// elementCount and elementSize, then recordCount and recordLength, are plain uints. Nothing in
    /// this struct checks or multiplies them, so any bound derived from them has to be checked by
    /// the reader that uses it.
    /// </summary>
    [FieldOffset(0x08)] public readonly uint elementCount;
    [FieldOffset(0x0C)] public readonly uint elementSize;
    [FieldOffset(0x10)] public readonly uint recordCount;
    [FieldOffset(0x14)] public readonly uint recordLength;
    [FieldOffset(0x18)] public readonly int unknownValue2;
    [FieldOffset(0x1C)] public readonly int unknownValue3;
}

/// <summary>
/// Only three named values exist. Any other uint cast to PDBFileKind is still a legal value, but it
/// has no name and no Description.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(0x2800000D)]
internal enum PDBFileKind : uint
{
    /// <summary>
    /// Zero maps to Undef, so a default PDBFileKind reports Undef.
    /// </summary>
    [Description("Undef")] Undef = 0x00000000,

    [Description("Client")] Client = 0x56000000,

    [Description("ClientPDB")] ClientPDB = 0x5600001A,
}

/// <summary>
/// Values skip 5, 6, 9 and 10. Casting one of those numbers still yields a RipCordCategory, but
/// ToString prints the digits and no Description attribute is found for it.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(0x23010472)]
internal enum RipCordCategory : uint
{
    /// <summary>
    /// Zero is named Undef, so an unset category has a readable name, unlike in ScriptTargetSource
    /// below.
    /// </summary>
    [Description("Undef")] Undef = 0,

    [Description("General")] General = 1,

    [Description("Webstore")] Webstore = 2,

    [Description("Map")] Map = 3,

    [Description("Achievements")] Achievements = 4,

    /// <summary>
    /// Movies jumps from 4 to 7, so numbering these members by position would give wrong values.
    /// </summary>
    [Description("Movies")] Movies = 7,

    [Description("MonsterManual")] MonsterManual = 8,

    [Description("AuctionHouse")] AuctionHouse = 11,

    [Description("AstralShardCurrency")] AstralShardCurrency = 12,

    [Description("DailyRewards")] DailyRewards = 13,

    [Description("Events")] Events = 14,

    [Description("AI")] AI = 15,

    [Description("Exploits")] Exploits = 16,

    [Description("Performance")] Performance = 17,
}

/// <summary>
/// Explicit layout with no declared Size. The size follows from the last field, 72 plus the width
/// of a nuint, and the offsets are spaced for 8-byte nuint values. Bytes 32 to 47 are covered by no
/// field.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct PDBTableEntry
{
    [FieldOffset(0)] public readonly nuint Base;
    /// <summary>
    /// Kind has the type PDBNodeRef and begins 8 bytes after Base. Data starts at 16, so any change
    /// to PDBNodeRef's size or the offsets here shifts how the bytes overlap.
    /// </summary>
    [FieldOffset(8)] public readonly PDBNodeRef Kind;
    [FieldOffset(16)] public readonly nuint Data;
    /// <summary>
    /// Count and Flags together fill one 8-byte slot, at 24 and 28, directly after Data.
    /// </summary>
    [FieldOffset(24)] public readonly uint Count;
    [FieldOffset(28)] public readonly uint Flags;
    /// <summary>
    /// Keys and Values are pointer-width fields, and KeyCount and ValueCount follow at 64 and 68.
    /// The struct keeps each count beside its pointer but does not tie them together.
    /// </summary>
    [FieldOffset(48)] public readonly nuint Keys;
    [FieldOffset(56)] public readonly nuint Values;
    [FieldOffset(64)] public readonly uint KeyCount;
    [FieldOffset(68)] public readonly uint ValueCount;
    /// <summary>
    /// Next sits at 72, the highest offset. Adding a field after it changes the struct's size,
    /// because no Size is set.
    /// </summary>
    [FieldOffset(72)] public readonly nuint Next;
}

/// <summary>
/// Fields are placed by explicit offset. Id and Type are two uints sharing the 8-byte slot at 8 and
/// 12, between the pointer-width Base and Data.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal struct PDBRecordDesc
{
    [FieldOffset(0)] public readonly nuint Base;
    [FieldOffset(8)] public readonly uint Id;
    [FieldOffset(12)] public readonly uint Type;
    [FieldOffset(16)] public readonly nuint Data;
    /// <summary>
    /// Keys, Values and Next follow in 8-byte steps at 24, 32 and 40. Count and Flags come after
    /// them at 48 and 52, unlike PDBTableEntry, where Count and Flags precede the key and value
    /// fields.
    /// </summary>
    [FieldOffset(24)] public readonly nuint Keys;
    [FieldOffset(32)] public readonly nuint Values;
    [FieldOffset(40)] public readonly nuint Next;
    [FieldOffset(48)] public readonly uint Count;
    [FieldOffset(52)] public readonly uint Flags;
}

/// <summary>
/// No member has the value 0, so default(ScriptTargetSource) has no name and its ToString is "0".
/// Values jump from 2 to 4, so 3 also has no name.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(0x230102D8)]
internal enum ScriptTargetSource : uint
{
    /// <summary>
    /// Child, Link and Initiator are 1, 2 and 4, yet the members after them run 5, 6, 7 and on. The
    /// values are plain numbers, not flags meant to be combined.
    /// </summary>
    [Description("Child")] Child = 1,

    [Description("Link")] Link = 2,

    [Description("Initiator")] Initiator = 4,

    [Description("Property")] Property = 5,

    [Description("This")] This = 6,

    [Description("Monitor")] Monitor = 7,

    [Description("Filter")] Filter = 8,

    [Description("Random")] Random = 9,

    [Description("Fit")] Fit = 10,

    [Description("Sequence")] Sequence = 11,

    [Description("Combination")] Combination = 12,

    [Description("DistanceFit")] DistanceFit = 13,

    [Description("ThePlayer")] ThePlayer = 14,

    [Description("Parameter")] Parameter = 15,
}

/// <summary>
/// Extends IPropertyMaster with methods that build properties from a BinaryReader or from an id.
/// Every Read method takes the reader first, so an implementation consumes input from the reader's
/// current position.
/// </summary>
internal interface IPDBPropertyMaster : IPropertyMaster
{
    /// <summary>
    /// The caller supplies the property id here, while the overload below has no id parameter. That
    /// one must get whatever id it needs from the reader or elsewhere.
    /// </summary>
    IProperty ReadProperty(BinaryReader reader, uint propertyId);
    IProperty ReadProperty(BinaryReader reader);
    /// <summary>
    /// Returns IProperty like ReadProperty, but has a separate name and takes no id. Callers choose
    /// it by name rather than by overload resolution.
    /// </summary>
    IProperty ReadTypedProperty(BinaryReader reader);
    /// <summary>
    /// Returns the narrower IStringInfoProperty type, so callers get that interface without casting
    /// an IProperty.
    /// </summary>
    IStringInfoProperty ReadStringInfoProperty(BinaryReader reader);
    /// <summary>
    /// Takes an explicit property id, like the first ReadProperty, and returns the narrower
    /// IBitFieldProperty.
    /// </summary>
    IBitFieldProperty ReadBitFieldProperty(BinaryReader reader, uint propertyId);
    /// <summary>
    /// Reads nothing from a stream. It takes an id and a collection, so any description it builds
    /// can depend on other properties in that collection.
    /// </summary>
    string DescribeProperty(uint propertyId, IPropertyCollection properties);
    /// <summary>
    /// Returns the IPropertyCollection type that DescribeProperty accepts, so one collection read
    /// here can be passed straight into DescribeProperty.
    /// </summary>
    IPropertyCollection ReadPropertyCollection(BinaryReader reader);
    /// <summary>
    /// Returns a List of IProperty rather than an IPropertyCollection, so the caller gets a
    /// mutable, ordered list.
    /// </summary>
    List<IProperty> ReadPropertyList(BinaryReader reader);
    /// <summary>
    /// Builds a property from an id without a reader. Because value defaults to null, callers may
    /// pass only the id, and how a null value is handled is left to the implementation.
    /// </summary>
    IProperty CreateInstance(uint propertyId, object value = null);
}
