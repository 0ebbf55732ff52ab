/*
 * Defines a uint-backed set of named failure codes. Each code is pinned to an explicit value of
 * the form 0x10000000 plus a small offset, and each is tagged with a System.ComponentModel
 * Description whose text repeats the member name. The values are declared in strictly ascending
 * order, so no two members share a number, but they are sparse and leave many unnamed offsets in
 * between. Prefixes such as Trade_ or Guild_ group related codes by wording only, because the same
 * prefix reappears in separate numeric runs. A raw uint converts to a named member only when it
 * matches a value listed here; default(ErrorType) is zero, which has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    /// <summary>
    /// The enum carries an EnumSource attribute with a fixed integer argument. Every member value
    /// below is a literal and none is computed from that argument, so editing one leaves the other
    /// unchanged.
    /// </summary>
    [EnumSource(587202649)]
    public enum ErrorType : uint
    {
        /// <summary>
        /// Lowest value in the set: 0x10000001 is 268435457 in decimal, one above the 0x10000000
        /// base that every member shares. Because the underlying type is uint, an int read from
        /// elsewhere needs an explicit cast before it becomes an ErrorType.
        /// </summary>
        [Description("MessageFailure")]
        MessageFailure = 0x10000001,
        /// <summary>
        /// The Description string is a separate literal from the member name. Renaming a member
        /// changes what ToString returns but leaves this text as written, so the two stay in step
        /// only if both are edited together.
        /// </summary>
        [Description("ActionsLocked")]
        ActionsLocked = 0x10000002,
        /// <summary>
        /// TargetActionsLocked ends the opening unbroken run of 0x10000001 through 0x10000003.
        /// </summary>
        [Description("TargetActionsLocked")]
        TargetActionsLocked = 0x10000003,
        /// <summary>
        /// After 0x10000003 the numbering jumps to 0x1000000C (268435468), so the eight offsets
        /// 0x10000004 through 0x1000000B are unnamed. Casting one of them, for example 268435460,
        /// to ErrorType still succeeds, but Enum.IsDefined reports false and ToString returns the
        /// digits "268435460" instead of a name.
        /// </summary>
        [Description("ItemActionsLocked")]
        ItemActionsLocked = 0x1000000C,
        /// <summary>
        /// 0x1000001C is 268435484. The fifteen offsets 0x1000000D through 0x1000001B have no
        /// member between ItemActionsLocked and this one.
        /// </summary>
        [Description("CantChatEmoteNotStanding")]
        CantChatEmoteNotStanding = 0x1000001C,
        [Description("NotLinkable")]
        NotLinkable = 0x1000001D,
        [Description("NotRecallable")]
        NotRecallable = 0x1000001E,
        [Description("NotSummonable")]
        NotSummonable = 0x1000001F,
        /// <summary>
        /// LinkFailed, RecallFailed and SummonFailed at 0x20 through 0x22 follow NotLinkable,
        /// NotRecallable and NotSummonable at 0x1D through 0x1F. Each pair keeps an offset of
        /// three; for example, 0x1D plus 3 gives 0x20.
        /// </summary>
        [Description("LinkFailed")]
        LinkFailed = 0x10000020,
        [Description("RecallFailed")]
        RecallFailed = 0x10000021,
        [Description("SummonFailed")]
        SummonFailed = 0x10000022,
        /// <summary>
        /// Duplicate starts a new run at 0x1000003D (268435517) after 26 unnamed offsets,
        /// 0x10000023 through 0x1000003C. The run continues without holes up to NoSlots at
        /// 0x10000042.
        /// </summary>
        [Description("Duplicate")]
        Duplicate = 0x1000003D,
        /// <summary>
        /// Reading the Description for a value goes through the field whose name ToString returns.
        /// For NotFound that name is "NotFound", and its DescriptionAttribute holds the same text.
        /// An unnamed value such as 0x10000043 yields a digit string, so no field matches it.
        /// </summary>
        [Description("NotFound")]
        NotFound = 0x1000003E,
        [Description("InvalidDataID")]
        InvalidDataID = 0x1000003F,
        [Description("Unregistered")]
        Unregistered = 0x10000040,
        [Description("Conflict")]
        Conflict = 0x10000041,
        [Description("NoSlots")]
        NoSlots = 0x10000042,
        /// <summary>
        /// Quest_ codes occupy the unbroken run 0x10000050 through 0x10000060 and appear nowhere
        /// else, so this prefix alone can be tested by range. A value of 0x10000050, which is
        /// 268435536, maps to Quest_GeneralFailure.
        /// </summary>
        [Description("Quest_GeneralFailure")]
        Quest_GeneralFailure = 0x10000050,
        [Description("Quest_InvalidStatusTransition")]
        Quest_InvalidStatusTransition = 0x10000051,
        [Description("Quest_QuestNotFound")]
        Quest_QuestNotFound = 0x10000052,
        [Description("Quest_QuestInactive")]
        Quest_QuestInactive = 0x10000053,
        [Description("Quest_SolvedMaximumTimes")]
        Quest_SolvedMaximumTimes = 0x10000054,
        [Description("Quest_QuestTimeRestrictionNotElapsed")]
        Quest_QuestTimeRestrictionNotElapsed = 0x10000055,
        [Description("Quest_QuestNotInRegistry")]
        Quest_QuestNotInRegistry = 0x10000056,
        [Description("Quest_UnableToAddScene")]
        Quest_UnableToAddScene = 0x10000057,
        [Description("Quest_SceneNotInRegistry")]
        Quest_SceneNotInRegistry = 0x10000058,
        [Description("Quest_NoActiveActContainsScene")]
        Quest_NoActiveActContainsScene = 0x10000059,
        [Description("Quest_ActNotInMasterList")]
        Quest_ActNotInMasterList = 0x1000005A,
        [Description("Quest_IncompatiblePhaseRange")]
        Quest_IncompatiblePhaseRange = 0x1000005B,
        [Description("Quest_CantSetupSubquests")]
        Quest_CantSetupSubquests = 0x1000005C,
        [Description("Quest_PermissionWrongStatus")]
        Quest_PermissionWrongStatus = 0x1000005D,
        [Description("Quest_PermissionWrongPhase")]
        Quest_PermissionWrongPhase = 0x1000005E,
        [Description("Quest_PermissionLackingQuest")]
        Quest_PermissionLackingQuest = 0x1000005F,
        [Description("Quest_PermissionMysterious")]
        Quest_PermissionMysterious = 0x10000060,
        /// <summary>
        /// Fellowship_ codes begin at 0x10000061, but this run ends at 0x10000067. Later
        /// Fellowship_ members sit at 0x100001EF, 0x100001F0, 0x100002DA, 0x10000313, 0x10000314,
        /// 0x10000330 and 0x10000338 through 0x1000033E, so a numeric range test cannot pick out
        /// the whole prefix.
        /// </summary>
        [Description("Fellowship_AlreadyInFellowship")]
        Fellowship_AlreadyInFellowship = 0x10000061,
        [Description("Fellowship_RecruiterIsSquelched")]
        Fellowship_RecruiterIsSquelched = 0x10000062,
        [Description("Fellowship_IgnoringRecruitments")]
        Fellowship_IgnoringRecruitments = 0x10000063,
        [Description("Fellowship_PendingRecruitment")]
        Fellowship_PendingRecruitment = 0x10000064,
        [Description("Fellowship_RedundantRecruitment")]
        Fellowship_RedundantRecruitment = 0x10000065,
        [Description("Fellowship_Declined")]
        Fellowship_Declined = 0x10000066,
        [Description("Fellowship_NotAcceptingRequest")]
        Fellowship_NotAcceptingRequest = 0x10000067,
        /// <summary>
        /// Trade_ codes run without gaps from 0x10000074 to 0x10000090, which is 268435572 to
        /// 268435600. They follow twelve unnamed offsets, 0x10000068 through 0x10000073, and no
        /// Trade_ member exists outside this block.
        /// </summary>
        [Description("Trade_Incomplete")]
        Trade_Incomplete = 0x10000074,
        [Description("Trade_StampMismatch")]
        Trade_StampMismatch = 0x10000075,
        [Description("Trade_Unopened")]
        Trade_Unopened = 0x10000076,
        [Description("Trade_Empty")]
        Trade_Empty = 0x10000077,
        [Description("Trade_AlreadyAccepted")]
        Trade_AlreadyAccepted = 0x10000078,
        [Description("Trade_OutOfSync")]
        Trade_OutOfSync = 0x10000079,
        [Description("Trade_AlreadyTrading")]
        Trade_AlreadyTrading = 0x1000007A,
        [Description("Trade_Busy")]
        Trade_Busy = 0x1000007B,
        [Description("Trade_Pending")]
        Trade_Pending = 0x1000007C,
        [Description("Trade_PartnerMismatch")]
        Trade_PartnerMismatch = 0x1000007D,
        [Description("Trade_NoPartner")]
        Trade_NoPartner = 0x1000007E,
        [Description("Trade_AlreadyDeclined")]
        Trade_AlreadyDeclined = 0x1000007F,
        [Description("Trade_FullyAccepted")]
        Trade_FullyAccepted = 0x10000080,
        [Description("Trade_TooFar")]
        Trade_TooFar = 0x10000081,
        [Description("Trade_TooManyItems")]
        Trade_TooManyItems = 0x10000082,
        [Description("Trade_TimeOut")]
        Trade_TimeOut = 0x10000083,
        [Description("Trade_Logout")]
        Trade_Logout = 0x10000084,
        [Description("Trade_Death")]
        Trade_Death = 0x10000085,
        [Description("Trade_NoWield")]
        Trade_NoWield = 0x10000086,
        [Description("Trade_Locked")]
        Trade_Locked = 0x10000087,
        [Description("Trade_Teleport")]
        Trade_Teleport = 0x10000088,
        [Description("Trade_PartnerHasContainerOpen")]
        Trade_PartnerHasContainerOpen = 0x10000089,
        [Description("Trade_TooSoon")]
        Trade_TooSoon = 0x1000008A,
        [Description("Trade_GeneralFailure")]
        Trade_GeneralFailure = 0x1000008B,
        [Description("Trade_InCombatMode")]
        Trade_InCombatMode = 0x1000008C,
        [Description("Trade_StackSizeChanged")]
        Trade_StackSizeChanged = 0x1000008D,
        [Description("Trade_ItemEnchanted")]
        Trade_ItemEnchanted = 0x1000008E,
        [Description("Trade_SlaveBusy")]
        Trade_SlaveBusy = 0x1000008F,
        [Description("Trade_SlaveTooManyItems")]
        Trade_SlaveTooManyItems = 0x10000090,
        /// <summary>
        /// CharGen_InvalidCharacterData stands alone at 0x100000C5, after 52 unnamed offsets from
        /// 0x10000091 to 0x100000C4. The remaining CharGen_ members start much later, at
        /// 0x100002F4, and are scattered among other prefixes.
        /// </summary>
        [Description("CharGen_InvalidCharacterData")]
        CharGen_InvalidCharacterData = 0x100000C5,
        /// <summary>
        /// Combat_ codes form the contiguous block 0x100000DA to 0x100000DE, that is 268435674 to
        /// 268435678. No other Combat_ member exists, so this block is the whole range of the
        /// prefix.
        /// </summary>
        [Description("Combat_InvalidMode")]
        Combat_InvalidMode = 0x100000DA,
        [Description("Combat_TargetDoesntExist")]
        Combat_TargetDoesntExist = 0x100000DB,
        [Description("Combat_Unknown")]
        Combat_Unknown = 0x100000DC,
        [Description("Combat_InvalidSkill")]
        Combat_InvalidSkill = 0x100000DD,
        [Description("Combat_AttackCanceled")]
        Combat_AttackCanceled = 0x100000DE,
        /// <summary>
        /// SafeMode_ codes 0x10000111 to 0x10000113 follow 50 unnamed offsets after
        /// Combat_AttackCanceled at 0x100000DE.
        /// </summary>
        [Description("SafeMode_Generic")]
        SafeMode_Generic = 0x10000111,
        [Description("SafeMode_LifestoneProt")]
        SafeMode_LifestoneProt = 0x10000112,
        [Description("SafeMode_ShardProt")]
        SafeMode_ShardProt = 0x10000113,
        /// <summary>
        /// GameplayOptions_ values 0x10000178 through 0x1000017C come after one hundred unnamed
        /// offsets, from 0x10000114 to 0x10000177.
        /// </summary>
        [Description("GameplayOptions_FileContents")]
        GameplayOptions_FileContents = 0x10000178,
        [Description("GameplayOptions_FromDisk")]
        GameplayOptions_FromDisk = 0x10000179,
        [Description("GameplayOptions_ToDisk")]
        GameplayOptions_ToDisk = 0x1000017A,
        [Description("GameplayOptions_Filename")]
        GameplayOptions_Filename = 0x1000017B,
        [Description("GameplayOptions_Fatal")]
        GameplayOptions_Fatal = 0x1000017C,
        /// <summary>
        /// Inventory_ codes start at 0x100001A6 (268435878) and run unbroken to 0x100001B3. The
        /// prefix resumes at many scattered later values, such as 0x100001C6, 0x100001E8,
        /// 0x10000325 and 0x100003B1, so only the member name, not the number, shows whether a code
        /// belongs to this prefix.
        /// </summary>
        [Description("Inventory_AllSlotsFull")]
        Inventory_AllSlotsFull = 0x100001A6,
        [Description("Inventory_SlotFull")]
        Inventory_SlotFull = 0x100001A7,
        [Description("Inventory_IncompatibleSlot")]
        Inventory_IncompatibleSlot = 0x100001A8,
        [Description("Inventory_InvalidSlot")]
        Inventory_InvalidSlot = 0x100001A9,
        [Description("Inventory_IncompatibleCategory")]
        Inventory_IncompatibleCategory = 0x100001AA,
        [Description("Inventory_InvalidCategory")]
        Inventory_InvalidCategory = 0x100001AB,
        [Description("Inventory_MaxEncumbranceExceeded")]
        Inventory_MaxEncumbranceExceeded = 0x100001AC,
        [Description("Inventory_ContainmentFailed")]
        Inventory_ContainmentFailed = 0x100001AD,
        [Description("Inventory_ParentingFailed")]
        Inventory_ParentingFailed = 0x100001AE,
        [Description("Inventory_DropFailed")]
        Inventory_DropFailed = 0x100001AF,
        /// <summary>
        /// QuantityUnderflow and QuantityOverflow are adjacent at 0x100001B0 and 0x100001B1 and
        /// differ only in the lowest bit.
        /// </summary>
        [Description("Inventory_QuantityUnderflow")]
        Inventory_QuantityUnderflow = 0x100001B0,
        [Description("Inventory_QuantityOverflow")]
        Inventory_QuantityOverflow = 0x100001B1,
        [Description("Inventory_SplitFailed")]
        Inventory_SplitFailed = 0x100001B2,
        [Description("Inventory_PlacementFailed")]
        Inventory_PlacementFailed = 0x100001B3,
        /// <summary>
        /// Eighteen unnamed offsets lie between PlacementFailed at 0x100001B3 and
        /// Inventory_Merge_EmptySlot at 0x100001C6 (268435910).
        /// </summary>
        [Description("Inventory_Merge_EmptySlot")]
        Inventory_Merge_EmptySlot = 0x100001C6,
        [Description("Inventory_Merge_Incompatible")]
        Inventory_Merge_Incompatible = 0x100001C7,
        [Description("Inventory_CannotMerge")]
        Inventory_CannotMerge = 0x100001C8,
        [Description("Inventory_CannotSplit")]
        Inventory_CannotSplit = 0x100001C9,
        /// <summary>
        /// 0x100001CA has no member, so SanityCheckFailed sits two above CannotSplit at 0x100001C9.
        /// </summary>
        [Description("Inventory_SanityCheckFailed")]
        Inventory_SanityCheckFailed = 0x100001CB,
        [Description("Inventory_RemoteContainer")]
        Inventory_RemoteContainer = 0x100001CC,
        [Description("Inventory_RemoteItem")]
        Inventory_RemoteItem = 0x100001CD,
        [Description("Inventory_CannotBeContained")]
        Inventory_CannotBeContained = 0x100001CE,
        [Description("Inventory_IllegalOperation")]
        Inventory_IllegalOperation = 0x100001CF,
        [Description("Inventory_SecurityFailed")]
        Inventory_SecurityFailed = 0x100001D0,
        /// <summary>
        /// 0x100001D1 and 0x100001D2 are unnamed. DistanceCheckFailed at 0x100001D3 is followed by
        /// seven more unnamed offsets, 0x100001D4 through 0x100001DA, before PrecludedSlotFull.
        /// </summary>
        [Description("Inventory_DistanceCheckFailed")]
        Inventory_DistanceCheckFailed = 0x100001D3,
        [Description("Inventory_PrecludedSlotFull")]
        Inventory_PrecludedSlotFull = 0x100001DB,
        [Description("Inventory_IncompatibleAmmo")]
        Inventory_IncompatibleAmmo = 0x100001DC,
        /// <summary>
        /// Spell_ codes are interleaved with other prefixes instead of grouped. InvalidSpell is
        /// 0x100001DD, WrongClass is two higher at 0x100001DF, and NotInscribed is 0x100001E2,
        /// leaving 0x100001DE, 0x100001E0 and 0x100001E1 unnamed.
        /// </summary>
        [Description("Spell_InvalidSpell")]
        Spell_InvalidSpell = 0x100001DD,
        [Description("Spell_WrongClass")]
        Spell_WrongClass = 0x100001DF,
        [Description("Spell_NotInscribed")]
        Spell_NotInscribed = 0x100001E2,
        [Description("Spell_NotPrepared")]
        Spell_NotPrepared = 0x100001E3,
        [Description("Spell_NonPreparedSpell")]
        Spell_NonPreparedSpell = 0x100001E4,
        /// <summary>
        /// InvalidTarget, TooBusy, NoTarget and OutOfRange carry no prefix and sit among Inventory_
        /// and Spell_ values. A prefix test on the name puts them in no group, so code that handles
        /// them must list them explicitly.
        /// </summary>
        [Description("InvalidTarget")]
        InvalidTarget = 0x100001E6,
        [Description("TooBusy")]
        TooBusy = 0x100001E7,
        [Description("Inventory_IsDead")]
        Inventory_IsDead = 0x100001E8,
        [Description("Inventory_IsAttacking")]
        Inventory_IsAttacking = 0x100001E9,
        /// <summary>
        /// 0x100001EA is unnamed, so NoTarget at 0x100001EB is two above Inventory_IsAttacking.
        /// </summary>
        [Description("NoTarget")]
        NoTarget = 0x100001EB,
        [Description("OutOfRange")]
        OutOfRange = 0x100001EC,
        [Description("Chat_CantTalkToPlayers")]
        Chat_CantTalkToPlayers = 0x100001ED,
        [Description("Chat_CantTalkToMonsters")]
        Chat_CantTalkToMonsters = 0x100001EE,
        [Description("Fellowship_NotInFellowship")]
        Fellowship_NotInFellowship = 0x100001EF,
        [Description("Fellowship_GeneralFailure")]
        Fellowship_GeneralFailure = 0x100001F0,
        [Description("Inventory_NotProficient")]
        Inventory_NotProficient = 0x100001F1,
        /// <summary>
        /// ScriptFailed at 0x100001F3 follows the unnamed 0x100001F2.
        /// </summary>
        [Description("ScriptFailed")]
        ScriptFailed = 0x100001F3,
        [Description("Inventory_IsHelpless")]
        Inventory_IsHelpless = 0x100001F4,
        [Description("Spell_NotCharged")]
        Spell_NotCharged = 0x100001F5,
        [Description("Spell_AbilityTooLow")]
        Spell_AbilityTooLow = 0x100001F6,
        [Description("Inventory_Restricted")]
        Inventory_Restricted = 0x100001F7,
        /// <summary>
        /// Guild_ codes start at 0x100001FD (268435965) after five unnamed offsets. Up to
        /// Guild_Incapacitated at 0x1000022A there are holes at 0x100001FF through 0x10000203,
        /// 0x10000205, 0x10000208 through 0x1000020E, 0x10000210 and 0x10000211, 0x10000216 and
        /// 0x10000218. Further Guild_ members reappear from 0x100002DB onward.
        /// </summary>
        [Description("Guild_NameInUse")]
        Guild_NameInUse = 0x100001FD,
        [Description("Guild_NoPermission")]
        Guild_NoPermission = 0x100001FE,
        [Description("Guild_NoPermissionForTarget")]
        Guild_NoPermissionForTarget = 0x10000204,
        [Description("Guild_GuildDoesntExist")]
        Guild_GuildDoesntExist = 0x10000206,
        [Description("Guild_CannotCreate")]
        Guild_CannotCreate = 0x10000207,
        [Description("Guild_UnknownFailure")]
        Guild_UnknownFailure = 0x1000020F,
        [Description("Guild_TooLong")]
        Guild_TooLong = 0x10000212,
        [Description("Guild_RankDoesntExist")]
        Guild_RankDoesntExist = 0x10000213,
        [Description("Guild_RankLevelInUse")]
        Guild_RankLevelInUse = 0x10000214,
        [Description("Guild_InvalidRankLevel")]
        Guild_InvalidRankLevel = 0x10000215,
        [Description("Guild_AlreadyHasPermission")]
        Guild_AlreadyHasPermission = 0x10000217,
        [Description("Guild_InvalidPermission")]
        Guild_InvalidPermission = 0x10000219,
        [Description("Guild_DoesntHavePermission")]
        Guild_DoesntHavePermission = 0x1000021A,
        [Description("Guild_TargetNotInGuild")]
        Guild_TargetNotInGuild = 0x1000021B,
        [Description("Guild_NotInGuild")]
        Guild_NotInGuild = 0x1000021C,
        [Description("Guild_NoPermissionForRank")]
        Guild_NoPermissionForRank = 0x1000021D,
        [Description("Guild_InvalidTarget")]
        Guild_InvalidTarget = 0x1000021E,
        [Description("Guild_AlreadyInGuild")]
        Guild_AlreadyInGuild = 0x1000021F,
        [Description("Guild_CantRename")]
        Guild_CantRename = 0x10000220,
        [Description("Guild_GuildFull")]
        Guild_GuildFull = 0x10000221,
        [Description("Guild_AcceptFailed")]
        Guild_AcceptFailed = 0x10000222,
        [Description("Guild_Banned")]
        Guild_Banned = 0x10000223,
        [Description("Guild_SoleMember")]
        Guild_SoleMember = 0x10000224,
        [Description("Guild_BadCharacters")]
        Guild_BadCharacters = 0x10000225,
        [Description("Guild_Dead")]
        Guild_Dead = 0x10000226,
        [Description("Guild_CantChangeLeaderRank")]
        Guild_CantChangeLeaderRank = 0x10000227,
        [Description("Guild_AlreadyBeingRecruited")]
        Guild_AlreadyBeingRecruited = 0x10000228,
        [Description("Guild_CannotPromoteToYourRank")]
        Guild_CannotPromoteToYourRank = 0x10000229,
        [Description("Guild_Incapacitated")]
        Guild_Incapacitated = 0x1000022A,
        /// <summary>
        /// Spell_MissingMaterialComponent at 0x1000022C (268436012) sits just past the unnamed
        /// 0x1000022B. An Inventory_ member follows it, so neighbouring values need not share a
        /// prefix.
        /// </summary>
        [Description("Spell_MissingMaterialComponent")]
        Spell_MissingMaterialComponent = 0x1000022C,
        [Description("Inventory_CannotBeReleased")]
        Inventory_CannotBeReleased = 0x1000022D,
        [Description("Spell_NoSpellPoints")]
        Spell_NoSpellPoints = 0x1000022E,
        [Description("Spell_TooManyPrepared")]
        Spell_TooManyPrepared = 0x1000022F,
        [Description("Spell_CasterDead")]
        Spell_CasterDead = 0x10000230,
        /// <summary>
        /// 0x10000231 is unnamed, so Inventory_IsNotReceptive sits two above Spell_CasterDead.
        /// </summary>
        [Description("Inventory_IsNotReceptive")]
        Inventory_IsNotReceptive = 0x10000232,
        /// <summary>
        /// Dungeon_ codes 0x10000233 through 0x10000237 are contiguous. More Dungeon_ members come
        /// later, at 0x100002C6 through 0x100002C8 and at 0x1000036A.
        /// </summary>
        [Description("Dungeon_LockedByAdmin")]
        Dungeon_LockedByAdmin = 0x10000233,
        [Description("Dungeon_LockedForCreation")]
        Dungeon_LockedForCreation = 0x10000234,
        [Description("Dungeon_PortalInterrupted")]
        Dungeon_PortalInterrupted = 0x10000235,
        [Description("Dungeon_PortalTimeout")]
        Dungeon_PortalTimeout = 0x10000236,
        [Description("Dungeon_PortalCanceled")]
        Dungeon_PortalCanceled = 0x10000237,
        /// <summary>
        /// 0x10000238 and 0x10000239 are unnamed, so Spell_NotRestpointArea is 0x1000023A.
        /// </summary>
        [Description("Spell_NotRestpointArea")]
        Spell_NotRestpointArea = 0x1000023A,
        [Description("Spell_NotRested")]
        Spell_NotRested = 0x1000023B,
        /// <summary>
        /// Advancement_Benefit_ codes begin at 0x100002BC (268436156) after the largest gap in the
        /// set: 128 unnamed offsets from 0x1000023C to 0x100002BB. They run unbroken to 0x100002C5.
        /// </summary>
        [Description("Advancement_Benefit_WrongClass")]
        Advancement_Benefit_WrongClass = 0x100002BC,
        [Description("Advancement_Benefit_NoActionPoint")]
        Advancement_Benefit_NoActionPoint = 0x100002BD,
        [Description("Advancement_Benefit_NotBenefit")]
        Advancement_Benefit_NotBenefit = 0x100002BE,
        [Description("Advancement_Benefit_WrongRace")]
        Advancement_Benefit_WrongRace = 0x100002BF,
        [Description("Advancement_Benefit_NotTrainable")]
        Advancement_Benefit_NotTrainable = 0x100002C0,
        [Description("Advancement_Benefit_FailsPrereqs")]
        Advancement_Benefit_FailsPrereqs = 0x100002C1,
        [Description("Advancement_Benefit_AlreadyTrained")]
        Advancement_Benefit_AlreadyTrained = 0x100002C2,
        [Description("Advancement_Benefit_MaxBenefitsTrained")]
        Advancement_Benefit_MaxBenefitsTrained = 0x100002C3,
        [Description("Advancement_Benefit_InvalidOption")]
        Advancement_Benefit_InvalidOption = 0x100002C4,
        [Description("Advancement_Benefit_ChannelInUse")]
        Advancement_Benefit_ChannelInUse = 0x100002C5,
        [Description("Dungeon_NoLongerExists")]
        Dungeon_NoLongerExists = 0x100002C6,
        [Description("Dungeon_Unknown")]
        Dungeon_Unknown = 0x100002C7,
        [Description("Dungeon_NewInstance")]
        Dungeon_NewInstance = 0x100002C8,
        [Description("Advancement_LawfulCantTrainBard")]
        Advancement_LawfulCantTrainBard = 0x100002C9,
        [Description("Advancement_NotEnoughXP")]
        Advancement_NotEnoughXP = 0x100002CA,
        [Description("Advancement_NonLawfulGoodCantTrainPaladin")]
        Advancement_NonLawfulGoodCantTrainPaladin = 0x100002CB,
        [Description("Advancement_LawfulCantTrainBarbarian")]
        Advancement_LawfulCantTrainBarbarian = 0x100002CC,
        /// <summary>
        /// Rule_Failed at 0x100002CD has its own prefix, yet it lies between Advancement_ values at
        /// 0x100002CC and 0x100002CE.
        /// </summary>
        [Description("Rule_Failed")]
        Rule_Failed = 0x100002CD,
        [Description("Advancement_UnknownCantTrain")]
        Advancement_UnknownCantTrain = 0x100002CE,
        [Description("Advancement_AlreadyMaxLevel")]
        Advancement_AlreadyMaxLevel = 0x100002CF,
        [Description("Chat_CantTalkToCustomerSupport")]
        Chat_CantTalkToCustomerSupport = 0x100002D0,
        /// <summary>
        /// Spell_CannotUnprepare is 0x100002D8. The seven offsets 0x100002D1 to 0x100002D7 above
        /// Chat_CantTalkToCustomerSupport are unnamed.
        /// </summary>
        [Description("Spell_CannotUnprepare")]
        Spell_CannotUnprepare = 0x100002D8,
        [Description("Advancement_CannotTrainAdditionalClasses")]
        Advancement_CannotTrainAdditionalClasses = 0x100002D9,
        [Description("Fellowship_CantJoinRaidWhileInDungeon")]
        Fellowship_CantJoinRaidWhileInDungeon = 0x100002DA,
        [Description("Guild_TooShort")]
        Guild_TooShort = 0x100002DB,
        [Description("Chat_RecipientIsAwayFromKeyboard")]
        Chat_RecipientIsAwayFromKeyboard = 0x100002DC,
        /// <summary>
        /// 0x100002DD has no member, so Spell_Feebleminded is 0x100002DE.
        /// </summary>
        [Description("Spell_Feebleminded")]
        Spell_Feebleminded = 0x100002DE,
        [Description("Guild_RecruiterIsSquelched")]
        Guild_RecruiterIsSquelched = 0x100002DF,
        [Description("Guild_NotAcceptingRequest")]
        Guild_NotAcceptingRequest = 0x100002E0,
        [Description("Guild_RedundantRecruitment")]
        Guild_RedundantRecruitment = 0x100002E1,
        [Description("Inventory_LeaderOnlyLoot")]
        Inventory_LeaderOnlyLoot = 0x100002E2,
        [Description("Inventory_ReservedLoot")]
        Inventory_ReservedLoot = 0x100002E3,
        [Description("SpellSwap_NotEligible")]
        SpellSwap_NotEligible = 0x100002E4,
        /// <summary>
        /// Mail_ codes start at 0x100002E5 and continue through 0x100002F0. Later Mail_ values at
        /// 0x100002F3, 0x100002F5 through 0x100002FA, 0x10000304, 0x10000328, 0x10000329,
        /// 0x10000334 and 0x10000365 are interleaved with SpellSwap_, CharGen_, Auction_ and other
        /// members.
        /// </summary>
        [Description("Mail_CannotAffordPostage")]
        Mail_CannotAffordPostage = 0x100002E5,
        [Description("Mail_UnknownError")]
        Mail_UnknownError = 0x100002E6,
        [Description("Mail_RecipientDoesNotExist")]
        Mail_RecipientDoesNotExist = 0x100002E7,
        [Description("Mail_InvalidItemIID")]
        Mail_InvalidItemIID = 0x100002E8,
        [Description("Mail_InvalidSenderIID")]
        Mail_InvalidSenderIID = 0x100002E9,
        [Description("Mail_InvalidRecipientIID")]
        Mail_InvalidRecipientIID = 0x100002EA,
        [Description("Mail_CannotSendCODWithoutAttachment")]
        Mail_CannotSendCODWithoutAttachment = 0x100002EB,
        [Description("Mail_SubjectTooLong")]
        Mail_SubjectTooLong = 0x100002EC,
        [Description("Mail_MessageTooLong")]
        Mail_MessageTooLong = 0x100002ED,
        [Description("Mail_RecipientNameTooLong")]
        Mail_RecipientNameTooLong = 0x100002EE,
        [Description("Mail_InvalidMailID")]
        Mail_InvalidMailID = 0x100002EF,
        [Description("Mail_FailedToPayPostage")]
        Mail_FailedToPayPostage = 0x100002F0,
        /// <summary>
        /// SpellSwap_NotTimeYet at 0x100002F1 is separated from SpellSwap_NotEligible at 0x100002E4
        /// by the Mail_ run. The next offset, 0x100002F2, is unnamed.
        /// </summary>
        [Description("SpellSwap_NotTimeYet")]
        SpellSwap_NotTimeYet = 0x100002F1,
        [Description("Mail_UnableToFindMail")]
        Mail_UnableToFindMail = 0x100002F3,
        [Description("CharGen_RaceNotAvailable")]
        CharGen_RaceNotAvailable = 0x100002F4,
        [Description("Mail_FailedToAttachItem")]
        Mail_FailedToAttachItem = 0x100002F5,
        [Description("Mail_ItemNotInBackpack")]
        Mail_ItemNotInBackpack = 0x100002F6,
        [Description("Mail_ItemNotInternal")]
        Mail_ItemNotInternal = 0x100002F7,
        [Description("Mail_ItemCannotBeReleased")]
        Mail_ItemCannotBeReleased = 0x100002F8,
        [Description("Mail_UnableToFindAttachment")]
        Mail_UnableToFindAttachment = 0x100002F9,
        [Description("Mail_CannotSendMailToYourself")]
        Mail_CannotSendMailToYourself = 0x100002FA,
        [Description("FeatRespec_NotEligible")]
        FeatRespec_NotEligible = 0x100002FB,
        /// <summary>
        /// Auction_ codes are split into several pieces: 0x100002FC to 0x10000300, then 0x10000302
        /// and 0x10000303, 0x1000031B, 0x1000031D to 0x10000320, 0x10000323 and 0x10000324,
        /// 0x1000032B, and finally 0x100003AB.
        /// </summary>
        [Description("Auction_UnknownError")]
        Auction_UnknownError = 0x100002FC,
        [Description("Auction_CannotAffordPostingFee")]
        Auction_CannotAffordPostingFee = 0x100002FD,
        [Description("Auction_MustContainItem")]
        Auction_MustContainItem = 0x100002FE,
        [Description("Auction_InvalidItemIID")]
        Auction_InvalidItemIID = 0x100002FF,
        [Description("Auction_CannotAffordBid")]
        Auction_CannotAffordBid = 0x10000300,
        [Description("Advancement_NonLawfulCantTrainMonk")]
        Advancement_NonLawfulCantTrainMonk = 0x10000301,
        [Description("Auction_ItemCannotBeReleased")]
        Auction_ItemCannotBeReleased = 0x10000302,
        [Description("Auction_ItemNotInBackpack")]
        Auction_ItemNotInBackpack = 0x10000303,
        [Description("Mail_CannotComposeWithFullMailbox")]
        Mail_CannotComposeWithFullMailbox = 0x10000304,
        /// <summary>
        /// Arena_ codes run from 0x1000030C to 0x1000031A, with Fellowship_ members at 0x10000313
        /// and 0x10000314 inside the same stretch. Seven unnamed offsets, 0x10000305 to 0x1000030B,
        /// come before it.
        /// </summary>
        [Description("Arena_JoinTeam")]
        Arena_JoinTeam = 0x1000030C,
        [Description("Arena_Teleport")]
        Arena_Teleport = 0x1000030D,
        [Description("Arena_WaitForLeaveParty")]
        Arena_WaitForLeaveParty = 0x1000030E,
        [Description("Arena_LeaveParty")]
        Arena_LeaveParty = 0x1000030F,
        [Description("Arena_VerifyTeam")]
        Arena_VerifyTeam = 0x10000310,
        [Description("Arena_ConvertToArenaGroup")]
        Arena_ConvertToArenaGroup = 0x10000311,
        [Description("Arena_WaitForJoinTeam")]
        Arena_WaitForJoinTeam = 0x10000312,
        [Description("Fellowship_TeleportLocked")]
        Fellowship_TeleportLocked = 0x10000313,
        [Description("Fellowship_EnteringArena")]
        Fellowship_EnteringArena = 0x10000314,
        [Description("Arena_InArenaGroup")]
        Arena_InArenaGroup = 0x10000315,
        [Description("Arena_InPrivateInstance")]
        Arena_InPrivateInstance = 0x10000316,
        [Description("Arena_NotEnqueued")]
        Arena_NotEnqueued = 0x10000317,
        [Description("Arena_EnteringArena")]
        Arena_EnteringArena = 0x10000318,
        [Description("Arena_AlreadyInArena")]
        Arena_AlreadyInArena = 0x10000319,
        [Description("Arena_TeleportLock")]
        Arena_TeleportLock = 0x1000031A,
        [Description("Auction_BidTooLow")]
        Auction_BidTooLow = 0x1000031B,
        /// <summary>
        /// 0x1000031C is unnamed, so MustBuyoutAuction is two above BidTooLow.
        /// </summary>
        [Description("Auction_MustBuyoutAuction")]
        Auction_MustBuyoutAuction = 0x1000031D,
        [Description("Auction_TooManyAuctions")]
        Auction_TooManyAuctions = 0x1000031E,
        [Description("Auction_CannotBidOnOwnAuction")]
        Auction_CannotBidOnOwnAuction = 0x1000031F,
        [Description("Auction_TooManyBids")]
        Auction_TooManyBids = 0x10000320,
        /// <summary>
        /// 0x10000321 is unnamed. This Advancement_Benefit_ member lies far from the 0x100002BC to
        /// 0x100002C5 block that holds the rest of that prefix.
        /// </summary>
        [Description("Advancement_Benefit_NotEnoughActionPointsSpent")]
        Advancement_Benefit_NotEnoughActionPointsSpent = 0x10000322,
        [Description("Auction_HighbidderCannotCancelBid")]
        Auction_HighbidderCannotCancelBid = 0x10000323,
        [Description("Auction_MailboxFull")]
        Auction_MailboxFull = 0x10000324,
        [Description("Inventory_ItemIsUnique")]
        Inventory_ItemIsUnique = 0x10000325,
        /// <summary>
        /// BagOfSingletons_ has two adjacent codes here, 0x10000326 and 0x10000327, and one more at
        /// 0x10000386.
        /// </summary>
        [Description("BagOfSingletons_EntityNotCompatible")]
        BagOfSingletons_EntityNotCompatible = 0x10000326,
        [Description("BagOfSingletons_NotEnoughRoom")]
        BagOfSingletons_NotEnoughRoom = 0x10000327,
        [Description("Mail_TrialAccount")]
        Mail_TrialAccount = 0x10000328,
        [Description("Mail_RecipientIsIgnoringYou")]
        Mail_RecipientIsIgnoringYou = 0x10000329,
        /// <summary>
        /// Auction_AddAuctionFailed at 0x1000032B follows the unnamed 0x1000032A. The offset
        /// 0x1000032D after Inventory_ItemNotBankable is also unnamed.
        /// </summary>
        [Description("Auction_AddAuctionFailed")]
        Auction_AddAuctionFailed = 0x1000032B,
        [Description("Inventory_ItemNotBankable")]
        Inventory_ItemNotBankable = 0x1000032C,
        [Description("Inventory_AutoGatherError")]
        Inventory_AutoGatherError = 0x1000032E,
        [Description("Guild_AlreadyLowestRank")]
        Guild_AlreadyLowestRank = 0x1000032F,
        [Description("Fellowship_RestrictedArea")]
        Fellowship_RestrictedArea = 0x10000330,
        [Description("Inventory_WeaponSetAlreadyEquipped")]
        Inventory_WeaponSetAlreadyEquipped = 0x10000331,
        [Description("CharGen_ClassNotAvailable")]
        CharGen_ClassNotAvailable = 0x10000332,
        [Description("Spam_TooManyTells")]
        Spam_TooManyTells = 0x10000333,
        [Description("Mail_SendTooSoon")]
        Mail_SendTooSoon = 0x10000334,
        /// <summary>
        /// ERSBankSystem_ has SourceDepleted at 0x10000335 and Error at 0x10000336. The
        /// DRSSingletonBankSystem_ pair at 0x10000384 and 0x10000385 puts Error first, so the two
        /// pairs are in opposite order.
        /// </summary>
        [Description("ERSBankSystem_SourceDepleted")]
        ERSBankSystem_SourceDepleted = 0x10000335,
        [Description("ERSBankSystem_Error")]
        ERSBankSystem_Error = 0x10000336,
        [Description("Inventory_CoinLimitReached")]
        Inventory_CoinLimitReached = 0x10000337,
        /// <summary>
        /// The Fellowship_Recruit codes 0x10000338 through 0x1000033E are contiguous.
        /// CharGen_ChooseSpells follows directly at 0x1000033F.
        /// </summary>
        [Description("Fellowship_RecruitAlreadyCompletedMiserysPeak")]
        Fellowship_RecruitAlreadyCompletedMiserysPeak = 0x10000338,
        [Description("Fellowship_RecruitStillInTutorial")]
        Fellowship_RecruitStillInTutorial = 0x10000339,
        [Description("Fellowship_RecruitHasNotCompletedMiserysPeak")]
        Fellowship_RecruitHasNotCompletedMiserysPeak = 0x1000033A,
        [Description("Fellowship_RecruitHasFinishedTheTutorial")]
        Fellowship_RecruitHasFinishedTheTutorial = 0x1000033B,
        [Description("Fellowship_RecruitOnBeach_PartyInFrozenVillage")]
        Fellowship_RecruitOnBeach_PartyInFrozenVillage = 0x1000033C,
        [Description("Fellowship_RecruitOnBeach_PartyFinishedKorthos")]
        Fellowship_RecruitOnBeach_PartyFinishedKorthos = 0x1000033D,
        [Description("Fellowship_RecruitOnBeach_PartyInThawedVillage")]
        Fellowship_RecruitOnBeach_PartyInThawedVillage = 0x1000033E,
        /// <summary>
        /// CharGen_ codes from 0x1000033F to 0x10000347 are contiguous. Other CharGen_ members,
        /// such as the InvalidRace and InvalidClass ones, are spread from 0x100002F4 up to the
        /// final value 0x100003D4.
        /// </summary>
        [Description("CharGen_ChooseSpells")]
        CharGen_ChooseSpells = 0x1000033F,
        [Description("CharGen_InvalidClassMonk")]
        CharGen_InvalidClassMonk = 0x10000340,
        [Description("CharGen_AbilityPointsAvailable")]
        CharGen_AbilityPointsAvailable = 0x10000341,
        [Description("CharGen_ChooseAlignment")]
        CharGen_ChooseAlignment = 0x10000342,
        [Description("CharGen_ChooseSkills")]
        CharGen_ChooseSkills = 0x10000343,
        [Description("CharGen_ChooseFeats")]
        CharGen_ChooseFeats = 0x10000344,
        [Description("CharGen_InvalidRaceDrow")]
        CharGen_InvalidRaceDrow = 0x10000345,
        [Description("CharGen_InvalidRaceWarforged")]
        CharGen_InvalidRaceWarforged = 0x10000346,
        [Description("CharGen_EnterValidName")]
        CharGen_EnterValidName = 0x10000347,
        /// <summary>
        /// WebStore_ codes 0x10000348 to 0x1000034D are contiguous. The prefix recurs at 0x1000038C
        /// through 0x10000397, 0x100003A1, 0x100003B7 and 0x100003B8, and 0x100003BF and
        /// 0x100003C0.
        /// </summary>
        [Description("WebStore_FailedToPlaceItem")]
        WebStore_FailedToPlaceItem = 0x10000348,
        [Description("WebStore_FailedItemLookup")]
        WebStore_FailedItemLookup = 0x10000349,
        [Description("WebStore_FailedToCreateItem")]
        WebStore_FailedToCreateItem = 0x1000034A,
        [Description("WebStore_FailedRedemption")]
        WebStore_FailedRedemption = 0x1000034B,
        [Description("WebStore_UnredeemableWebStoreItem")]
        WebStore_UnredeemableWebStoreItem = 0x1000034C,
        [Description("WebStore_FailedToBurnCoupon")]
        WebStore_FailedToBurnCoupon = 0x1000034D,
        /// <summary>
        /// Guild_ reappears here at 0x1000034E through 0x10000351, after the WebStore_ values and
        /// well apart from the 0x100001FD to 0x1000022A Guild_ block.
        /// </summary>
        [Description("Guild_MembersAreInRank")]
        Guild_MembersAreInRank = 0x1000034E,
        [Description("Guild_RankLevelIsLeader")]
        Guild_RankLevelIsLeader = 0x1000034F,
        [Description("Guild_TooManyRanks")]
        Guild_TooManyRanks = 0x10000350,
        [Description("Guild_CannotRemoveOfficerRank")]
        Guild_CannotRemoveOfficerRank = 0x10000351,
        [Description("CharGen_InvalidClassFavoredSoul")]
        CharGen_InvalidClassFavoredSoul = 0x10000352,
        /// <summary>
        /// Spam_ codes are 0x10000333, 0x10000353 and 0x10000354, and only the last two are
        /// adjacent.
        /// </summary>
        [Description("Spam_TooManyPublicMessages")]
        Spam_TooManyPublicMessages = 0x10000353,
        [Description("Spam_TooManySayShouts")]
        Spam_TooManySayShouts = 0x10000354,
        /// <summary>
        /// Advancement_Reincarnation_ codes fill 0x10000355 and 0x10000356, then 0x1000035F through
        /// 0x10000364, with one more at 0x1000037E. The eight offsets 0x10000357 through 0x1000035E
        /// between the two groups are unnamed.
        /// </summary>
        [Description("Advancement_Reincarnation_DominantClassRestriction")]
        Advancement_Reincarnation_DominantClassRestriction = 0x10000355,
        [Description("Advancement_Reincarnation_LesserClassRestriction")]
        Advancement_Reincarnation_LesserClassRestriction = 0x10000356,
        [Description("Advancement_Reincarnation_Failure_NotEnoughClassSwapToken")]
        Advancement_Reincarnation_Failure_NotEnoughClassSwapToken = 0x1000035F,
        [Description("Advancement_Reincarnation_Success_NotClassSwap")]
        Advancement_Reincarnation_Success_NotClassSwap = 0x10000360,
        [Description("Advancement_Reincarnation_Success_ClassSwap")]
        Advancement_Reincarnation_Success_ClassSwap = 0x10000361,
        [Description("Advancement_Reincarnation_Failure_ClassRestriction_Alignment")]
        Advancement_Reincarnation_Failure_ClassRestriction_Alignment = 0x10000362,
        [Description("Advancement_Reincarnation_Failure_ClassRestriction_TooManyClasses")]
        Advancement_Reincarnation_Failure_ClassRestriction_TooManyClasses = 0x10000363,
        [Description("Advancement_Reincarnation_Failure_General")]
        Advancement_Reincarnation_Failure_General = 0x10000364,
        [Description("Mail_QuantityIsGreaterThenMaxStack")]
        Mail_QuantityIsGreaterThenMaxStack = 0x10000365,
        /// <summary>
        /// Housing_ codes 0x10000366 and 0x10000367 are the only two with that prefix. The offset
        /// 0x10000368 after them is unnamed.
        /// </summary>
        [Description("Housing_NoPermission")]
        Housing_NoPermission = 0x10000366,
        [Description("Housing_NoPlayer")]
        Housing_NoPlayer = 0x10000367,
        [Description("Spell_NotCastable_Restricted")]
        Spell_NotCastable_Restricted = 0x10000369,
        [Description("Dungeon_CannotReenterEpic")]
        Dungeon_CannotReenterEpic = 0x1000036A,
        [Description("CharGen_InvalidRaceHalfElf")]
        CharGen_InvalidRaceHalfElf = 0x1000036B,
        [Description("CharGen_InvalidRaceHalfOrc")]
        CharGen_InvalidRaceHalfOrc = 0x1000036C,
        /// <summary>
        /// Eldritch_ and Crafting_ members alternate across 0x1000036E to 0x10000375. The offsets
        /// 0x1000036D and 0x10000372 are unnamed, and CharGen_InvalidClassArtificer at 0x10000374
        /// sits between two Eldritch_ values.
        /// </summary>
        [Description("Eldritch_ItemRejected")]
        Eldritch_ItemRejected = 0x1000036E,
        [Description("Crafting_NotRandomTreasure")]
        Crafting_NotRandomTreasure = 0x1000036F,
        [Description("Crafting_NeedsDeconstruction")]
        Crafting_NeedsDeconstruction = 0x10000370,
        [Description("Crafting_AlreadyDeconstructed")]
        Crafting_AlreadyDeconstructed = 0x10000371,
        [Description("Eldritch_LockedItemsCannotBeUsed")]
        Eldritch_LockedItemsCannotBeUsed = 0x10000373,
        [Description("CharGen_InvalidClassArtificer")]
        CharGen_InvalidClassArtificer = 0x10000374,
        [Description("Eldritch_CraftableItemsCannotBeUsed")]
        Eldritch_CraftableItemsCannotBeUsed = 0x10000375,
        [Description("Advancement_NonNeutralCantTrainDruid")]
        Advancement_NonNeutralCantTrainDruid = 0x10000376,
        [Description("Advancement_InvalidWfgBodyFeatCantTrainDruid")]
        Advancement_InvalidWfgBodyFeatCantTrainDruid = 0x10000377,
        [Description("CharGen_InvalidClassDruid")]
        CharGen_InvalidClassDruid = 0x10000378,
        /// <summary>
        /// Usage_NotInArea at 0x10000379 is the only member with that prefix and sits among
        /// Advancement_ and CharGen_ members.
        /// </summary>
        [Description("Usage_NotInArea")]
        Usage_NotInArea = 0x10000379,
        [Description("Advancement_TaintedCantTrainDruid")]
        Advancement_TaintedCantTrainDruid = 0x1000037A,
        [Description("Advancement_NotLevel20CantTrainEpic")]
        Advancement_NotLevel20CantTrainEpic = 0x1000037B,
        [Description("Druid_WrongForm")]
        Druid_WrongForm = 0x1000037C,
        [Description("Advancement_CantTrainNonEpicPast20")]
        Advancement_CantTrainNonEpicPast20 = 0x1000037D,
        [Description("Advancement_Reincarnation_Failure_ClassRestriction_DruidUnavailable")]
        Advancement_Reincarnation_Failure_ClassRestriction_DruidUnavailable = 0x1000037E,
        [Description("CharGen_PurchaseRequired")]
        CharGen_PurchaseRequired = 0x1000037F,
        [Description("CharGen_IconicNotAvailable")]
        CharGen_IconicNotAvailable = 0x10000380,
        /// <summary>
        /// 0x10000381 is unnamed, so CharGen_IconicNotReleasedYet at 0x10000382 is two above
        /// CharGen_IconicNotAvailable.
        /// </summary>
        [Description("CharGen_IconicNotReleasedYet")]
        CharGen_IconicNotReleasedYet = 0x10000382,
        [Description("Inventory_CannotEquipFromSharedBank")]
        Inventory_CannotEquipFromSharedBank = 0x10000383,
        [Description("DRSSingletonBankSystem_Error")]
        DRSSingletonBankSystem_Error = 0x10000384,
        [Description("DRSSingletonBankSystem_SourceDepleted")]
        DRSSingletonBankSystem_SourceDepleted = 0x10000385,
        [Description("BagOfSingletons_IsNotBankable")]
        BagOfSingletons_IsNotBankable = 0x10000386,
        /// <summary>
        /// Inventory_DestroyFailed at 0x10000388 follows the unnamed 0x10000387. The offsets
        /// 0x1000038A and 0x1000038B after CharGen_InvalidClassWarlock are also unnamed.
        /// </summary>
        [Description("Inventory_DestroyFailed")]
        Inventory_DestroyFailed = 0x10000388,
        [Description("CharGen_InvalidClassWarlock")]
        CharGen_InvalidClassWarlock = 0x10000389,
        [Description("WebStore_RequiresPlayerToRedeem")]
        WebStore_RequiresPlayerToRedeem = 0x1000038C,
        /// <summary>
        /// WebStore_Notification_ codes run unbroken from 0x1000038D to 0x10000397, with one
        /// NonFatal member at 0x10000396 between Fatal ones. The values do not separate the two
        /// kinds, so a Fatal test must go by name.
        /// </summary>
        [Description("WebStore_Notification_Fatal_DeliveryFailure")]
        WebStore_Notification_Fatal_DeliveryFailure = 0x1000038D,
        [Description("WebStore_Notification_Fatal_MissingAccountName")]
        WebStore_Notification_Fatal_MissingAccountName = 0x1000038E,
        [Description("WebStore_Notification_Fatal_MissingType")]
        WebStore_Notification_Fatal_MissingType = 0x1000038F,
        [Description("WebStore_Notification_Fatal_ParseException")]
        WebStore_Notification_Fatal_ParseException = 0x10000390,
        [Description("WebStore_Notification_Fatal_ParseFailure")]
        WebStore_Notification_Fatal_ParseFailure = 0x10000391,
        [Description("WebStore_Notification_Fatal_NoItems")]
        WebStore_Notification_Fatal_NoItems = 0x10000392,
        [Description("WebStore_Notification_Fatal_NoContentBody")]
        WebStore_Notification_Fatal_NoContentBody = 0x10000393,
        [Description("WebStore_Notification_Fatal_DeliveryCrash")]
        WebStore_Notification_Fatal_DeliveryCrash = 0x10000394,
        [Description("WebStore_Notification_Fatal_InvalidUserData")]
        WebStore_Notification_Fatal_InvalidUserData = 0x10000395,
        [Description("WebStore_Notification_NonFatal_NoWALEntity")]
        WebStore_Notification_NonFatal_NoWALEntity = 0x10000396,
        [Description("WebStore_Notification_Fatal_InvalidType")]
        WebStore_Notification_Fatal_InvalidType = 0x10000397,
        [Description("CharGen_InvalidRaceGnome")]
        CharGen_InvalidRaceGnome = 0x10000398,
        [Description("CharGen_InvalidRaceDragonborn")]
        CharGen_InvalidRaceDragonborn = 0x10000399,
        /// <summary>
        /// After CharGen_InvalidRaceDragonborn at 0x10000399, the six offsets 0x1000039A to
        /// 0x1000039F are unnamed, so this member is 0x100003A0, which is 268436384.
        /// </summary>
        [Description("CharGen_InvalidRaceAasimar")]
        CharGen_InvalidRaceAasimar = 0x100003A0,
        [Description("WebStore_NoDeliveryIID")]
        WebStore_NoDeliveryIID = 0x100003A1,
        [Description("CharGen_InvalidRaceWildElf")]
        CharGen_InvalidRaceWildElf = 0x100003A4,
        [Description("CharGen_InvalidRaceTiefling")]
        CharGen_InvalidRaceTiefling = 0x100003A5,
        [Description("Inventory_TooManyMinorArtifacts")]
        Inventory_TooManyMinorArtifacts = 0x100003A6,
        [Description("CharGen_InvalidClassAlchemist")]
        CharGen_InvalidClassAlchemist = 0x100003A7,
        [Description("CharGen_InvalidRaceShifter")]
        CharGen_InvalidRaceShifter = 0x100003AA,
        [Description("Auction_InvalidItemQuantity")]
        Auction_InvalidItemQuantity = 0x100003AB,
        /// <summary>
        /// Inventory_Undelete_ codes 0x100003B1 to 0x100003B5 follow five unnamed offsets,
        /// 0x100003AC to 0x100003B0.
        /// </summary>
        [Description("Inventory_Undelete_CouldntFindLoadedOrphan")]
        Inventory_Undelete_CouldntFindLoadedOrphan = 0x100003B1,
        [Description("Inventory_Undelete_DepletedStack")]
        Inventory_Undelete_DepletedStack = 0x100003B2,
        [Description("Inventory_Undelete_NotADeletedEntity")]
        Inventory_Undelete_NotADeletedEntity = 0x100003B3,
        [Description("Inventory_Undelete_CouldntRetrieveProperties")]
        Inventory_Undelete_CouldntRetrieveProperties = 0x100003B4,
        [Description("Inventory_Undelete_CouldntLoadOrphan")]
        Inventory_Undelete_CouldntLoadOrphan = 0x100003B5,
        [Description("CharGen_InvalidRaceTabaxi")]
        CharGen_InvalidRaceTabaxi = 0x100003B6,
        [Description("WebStore_Call_Mismatch")]
        WebStore_Call_Mismatch = 0x100003B7,
        [Description("WebStore_Call_Failed")]
        WebStore_Call_Failed = 0x100003B8,
        [Description("CharGen_InvalidClass")]
        CharGen_InvalidClass = 0x100003B9,
        /// <summary>
        /// VIPLoyalty_ codes form the contiguous block 0x100003BA to 0x100003BE and appear nowhere
        /// else.
        /// </summary>
        [Description("VIPLoyalty_MustBeVIP")]
        VIPLoyalty_MustBeVIP = 0x100003BA,
        [Description("VIPLoyalty_Generic")]
        VIPLoyalty_Generic = 0x100003BB,
        [Description("VIPLoyalty_Temporary")]
        VIPLoyalty_Temporary = 0x100003BC,
        [Description("VIPLoyalty_TooSoon")]
        VIPLoyalty_TooSoon = 0x100003BD,
        [Description("VIPLoyalty_NoMoreLevels")]
        VIPLoyalty_NoMoreLevels = 0x100003BE,
        [Description("WebStore_FatalFailure")]
        WebStore_FatalFailure = 0x100003BF,
        [Description("WebStore_TemporaryFailure")]
        WebStore_TemporaryFailure = 0x100003C0,
        [Description("Guild_ManagerNotFound")]
        Guild_ManagerNotFound = 0x100003C1,
        [Description("CharGen_InvalidRaceDhampir")]
        CharGen_InvalidRaceDhampir = 0x100003C2,
        /// <summary>
        /// 0x100003C3 is unnamed, so Guild_GuildNotFound at 0x100003C4 is two above
        /// CharGen_InvalidRaceDhampir.
        /// </summary>
        [Description("Guild_GuildNotFound")]
        Guild_GuildNotFound = 0x100003C4,
        /// <summary>
        /// Transfer_ codes run unbroken from 0x100003C7 to 0x100003D1, after the unnamed 0x100003C5
        /// and 0x100003C6.
        /// </summary>
        [Description("Transfer_TransferDataInvalid")]
        Transfer_TransferDataInvalid = 0x100003C7,
        [Description("Transfer_FailedToPack")]
        Transfer_FailedToPack = 0x100003C8,
        [Description("Transfer_FailedToUnPack")]
        Transfer_FailedToUnPack = 0x100003C9,
        [Description("Transfer_AlreadyPacked")]
        Transfer_AlreadyPacked = 0x100003CA,
        [Description("Transfer_NoMonsterManualFound")]
        Transfer_NoMonsterManualFound = 0x100003CB,
        [Description("Transfer_MonsterManualQueryFailed")]
        Transfer_MonsterManualQueryFailed = 0x100003CC,
        [Description("Transfer_Reincarnating")]
        Transfer_Reincarnating = 0x100003CD,
        [Description("Transfer_UnpackTurnedOff")]
        Transfer_UnpackTurnedOff = 0x100003CE,
        [Description("Transfer_PackTurnedOff")]
        Transfer_PackTurnedOff = 0x100003CF,
        [Description("Transfer_HasTRCache")]
        Transfer_HasTRCache = 0x100003D0,
        [Description("Transfer_WrongLocation")]
        Transfer_WrongLocation = 0x100003D1,
        /// <summary>
        /// GhostWorld at 0x100003D2 has no prefix and closes the unbroken stretch that follows the
        /// Transfer_ block.
        /// </summary>
        [Description("GhostWorld")]
        GhostWorld = 0x100003D2,
        /// <summary>
        /// Highest value: 0x100003D4 is 268436436 in decimal, and 0x100003D3 below it is unnamed.
        /// This member has no trailing comma, so appending a code requires adding one here. To keep
        /// the ascending order, a new code should exceed 0x100003D4 or fill an unnamed offset.
        /// Reusing an existing number would make two members share a value, and ToString would then
        /// return only one of their names.
        /// </summary>
        [Description("CharGen_InvalidRaceDuergar")]
        CharGen_InvalidRaceDuergar = 0x100003D4
    }
}
