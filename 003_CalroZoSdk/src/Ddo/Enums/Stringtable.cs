/*
 * Names string tables by 32-bit uint identifiers, each member carrying a Description identical to
 * its name. Unlike the small ordinal enums beside it, the values are large ids: Undef is 0,
 * Language is 0x58000000, and every other member lies between 0x25000002 and 0x2502B8D2. Members
 * are declared in ascending numeric order, but the ids are sparse, so most numbers in that range
 * have no name. A cast from an unnamed id still compiles and runs, and ToString then returns its
 * decimal digits.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x28000004)]
    public enum Stringtable : uint
    {
        /// <summary>
        /// Undef is 0, the default, and the only member below 0x25000000.
        /// </summary>
        [Description("Undef")]
        Undef = 0x00000000,
        /// <summary>
        /// The lowest non-zero id is 0x25000002; 0x25000000 and 0x25000001 have no member.
        /// </summary>
        [Description("Advancement")]
        Advancement = 0x25000002,
        [Description("Chat")]
        Chat = 0x25000003,
        /// <summary>
        /// Combat here is 0x25000004, while SoundChannel.Combat is 5; members with the same name in
        /// different enums do not share values.
        /// </summary>
        [Description("Combat")]
        Combat = 0x25000004,
        [Description("CommandHelp")]
        CommandHelp = 0x25000005,
        [Description("Commands")]
        Commands = 0x25000006,
        [Description("Death")]
        Death = 0x25000007,
        /// <summary>
        /// 0x25000008 is skipped: a cast from it yields an unnamed value whose ToString is
        /// "620757000", since 0x25000000 is 620756992.
        /// </summary>
        [Description("Examination")]
        Examination = 0x25000009,
        [Description("Fellowship")]
        Fellowship = 0x2500000A,
        [Description("Inventory")]
        Inventory = 0x2500000B,
        /// <summary>
        /// Ids 0x2500000C and 0x2500000D, between Inventory and NPCChat, have no member.
        /// </summary>
        [Description("NPCChat")]
        NPCChat = 0x2500000E,
        [Description("PortalStorm")]
        PortalStorm = 0x2500000F,
        [Description("Quest")]
        Quest = 0x25000010,
        [Description("Testing")]
        Testing = 0x25000011,
        [Description("Trade")]
        Trade = 0x25000012,
        /// <summary>
        /// UI is 0x25000013 and has no numeric link to SoundChannel.UI, which is 3.
        /// </summary>
        [Description("UI")]
        UI = 0x25000013,
        [Description("UI_Journal")]
        UI_Journal = 0x25000014,
        /// <summary>
        /// 0x25000015, between UI_Journal and UI_Pregame, has no member.
        /// </summary>
        [Description("UI_Pregame")]
        UI_Pregame = 0x25000016,
        [Description("UI_Charstats")]
        UI_Charstats = 0x25000017,
        /// <summary>
        /// Vital jumps to 0x2500001A, skipping 0x25000018 and 0x25000019 after UI_Charstats.
        /// </summary>
        [Description("Vital")]
        Vital = 0x2500001A,
        [Description("WeenieClientMsgs")]
        WeenieClientMsgs = 0x2500001B,
        [Description("WeenieEmoteList")]
        WeenieEmoteList = 0x2500001C,
        [Description("DamageType")]
        DamageType = 0x25000021,
        [Description("UI_CSM")]
        UI_CSM = 0x25000023,
        /// <summary>
        /// GameTime (0x2500002A) through KeyMap (0x25000030) form a consecutive run of seven ids.
        /// </summary>
        [Description("GameTime")]
        GameTime = 0x2500002A,
        [Description("Position")]
        Position = 0x2500002B,
        [Description("ServerEngine")]
        ServerEngine = 0x2500002C,
        [Description("Preference")]
        Preference = 0x2500002D,
        [Description("CommandSetup")]
        CommandSetup = 0x2500002E,
        [Description("Calendar")]
        Calendar = 0x2500002F,
        [Description("KeyMap")]
        KeyMap = 0x25000030,
        /// <summary>
        /// After KeyMap at 0x25000030 the ids jump to 0x2500012E, and from here on the gaps between
        /// named ids are far larger.
        /// </summary>
        [Description("UI_Help")]
        UI_Help = 0x2500012E,
        [Description("PopupMenu")]
        PopupMenu = 0x25000160,
        [Description("UI_Charfeats")]
        UI_Charfeats = 0x25000212,
        /// <summary>
        /// ChatChannel, ChatChannelType and SecondaryChatChannelType hold the consecutive ids
        /// 0x2500023B to 0x2500023D.
        /// </summary>
        [Description("ChatChannel")]
        ChatChannel = 0x2500023B,
        [Description("ChatChannelType")]
        ChatChannelType = 0x2500023C,
        [Description("SecondaryChatChannelType")]
        SecondaryChatChannelType = 0x2500023D,
        [Description("UI_Dialog")]
        UI_Dialog = 0x25000240,
        [Description("Diagnostic")]
        Diagnostic = 0x250002E0,
        [Description("Conversation")]
        Conversation = 0x250002F9,
        [Description("LayOnHands")]
        LayOnHands = 0x250004DC,
        [Description("Guild")]
        Guild = 0x250005B3,
        [Description("UI_Guild")]
        UI_Guild = 0x2500071D,
        [Description("Shop")]
        Shop = 0x25000822,
        [Description("Currency")]
        Currency = 0x250008E9,
        [Description("UI_Social")]
        UI_Social = 0x25000987,
        [Description("UI_Shortcuts")]
        UI_Shortcuts = 0x25001079,
        [Description("UI_Death")]
        UI_Death = 0x25001089,
        [Description("UI_CharGen")]
        UI_CharGen = 0x250012FF,
        [Description("UI_Options")]
        UI_Options = 0x25001503,
        [Description("UI_SpellBook")]
        UI_SpellBook = 0x25001511,
        [Description("UI_PortalActivate")]
        UI_PortalActivate = 0x25001519,
        [Description("UI_Map")]
        UI_Map = 0x25001523,
        [Description("Dice")]
        Dice = 0x2500155B,
        [Description("UI_Chat")]
        UI_Chat = 0x250015E2,
        [Description("Alignments")]
        Alignments = 0x25001A6F,
        [Description("Ability")]
        Ability = 0x25001ABB,
        [Description("Action")]
        Action = 0x25001B55,
        [Description("Collect")]
        Collect = 0x25001C18,
        [Description("UI_AreaName")]
        UI_AreaName = 0x25001C6F,
        [Description("KeyNameOverride")]
        KeyNameOverride = 0x25001D62,
        [Description("MetakeyNameOverride")]
        MetakeyNameOverride = 0x25001D63,
        [Description("UI_Portal")]
        UI_Portal = 0x25001D7B,
        [Description("UI_Actions")]
        UI_Actions = 0x25001E7C,
        [Description("EmoteSystem")]
        EmoteSystem = 0x25001EE4,
        [Description("UI_Utility")]
        UI_Utility = 0x25002330,
        [Description("UI_Admin")]
        UI_Admin = 0x2500252B,
        [Description("XP")]
        XP = 0x250029F0,
        [Description("TextType")]
        TextType = 0x25002FBD,
        [Description("VoiceChat")]
        VoiceChat = 0x250038E4,
        [Description("UI_Mail")]
        UI_Mail = 0x25003D58,
        /// <summary>
        /// UI_Mail (0x25003D58), Mail (0x25003EBC) and AdminMail (0x2500B11D) are three unrelated
        /// ids, so matching on one does not cover the others.
        /// </summary>
        [Description("Mail")]
        Mail = 0x25003EBC,
        [Description("Shanda")]
        Shanda = 0x25003F1E,
        [Description("Patron")]
        Patron = 0x25004248,
        [Description("UI_AdventureCompendium")]
        UI_AdventureCompendium = 0x2500425A,
        [Description("UI_Auction")]
        UI_Auction = 0x250042CC,
        [Description("UI_Arena")]
        UI_Arena = 0x25004469,
        /// <summary>
        /// UI_Auction (0x250042CC) and Auction (0x2500446C) are separate ids, as are UI_Arena
        /// (0x25004469) and Arena (0x25004819); a UI_ prefix marks a different member, not a
        /// variant of the same value.
        /// </summary>
        [Description("Auction")]
        Auction = 0x2500446C,
        [Description("StringToken_Debugger")]
        StringToken_Debugger = 0x2500446D,
        [Description("Arena")]
        Arena = 0x25004819,
        [Description("PKArenaType")]
        PKArenaType = 0x2500483E,
        [Description("UI_HyperTextTemplates")]
        UI_HyperTextTemplates = 0x25004CB9,
        [Description("UI_Widget")]
        UI_Widget = 0x25004CEA,
        [Description("UI_Glossary")]
        UI_Glossary = 0x2500568D,
        [Description("ContainerSlot")]
        ContainerSlot = 0x25005879,
        [Description("UI_Helper")]
        UI_Helper = 0x2500594A,
        [Description("Microtransaction")]
        Microtransaction = 0x25006F20,
        [Description("UI_BuyBack")]
        UI_BuyBack = 0x25007B85,
        [Description("UI_Propel")]
        UI_Propel = 0x25007D19,
        [Description("UI_Billing")]
        UI_Billing = 0x250080A0,
        [Description("Henchman")]
        Henchman = 0x2500868C,
        [Description("UI_Bank")]
        UI_Bank = 0x25008AD5,
        [Description("UI_Challenge")]
        UI_Challenge = 0x25008B39,
        [Description("UI_Reincarnation")]
        UI_Reincarnation = 0x2500933F,
        [Description("UI_CharacterSheetSpells")]
        UI_CharacterSheetSpells = 0x25009567,
        [Description("AdminMail")]
        AdminMail = 0x2500B11D,
        [Description("UI_Crafting")]
        UI_Crafting = 0x2500D244,
        /// <summary>
        /// UI_Crafting_ContainerSlot (0x2500FA29) is distinct from ContainerSlot (0x25005879); the
        /// shared suffix carries no numeric link.
        /// </summary>
        [Description("UI_Crafting_ContainerSlot")]
        UI_Crafting_ContainerSlot = 0x2500FA29,
        [Description("TreasureTrait")]
        TreasureTrait = 0x2500FAE0,
        [Description("UI_ScoreDisplay")]
        UI_ScoreDisplay = 0x2500FF76,
        [Description("Pet")]
        Pet = 0x25010054,
        [Description("Achievement")]
        Achievement = 0x25011464,
        [Description("Effect")]
        Effect = 0x25011567,
        [Description("UI_CharacterCosmeticPets")]
        UI_CharacterCosmeticPets = 0x25011A1F,
        [Description("UI_Enhancement")]
        UI_Enhancement = 0x25012015,
        [Description("FilePath")]
        FilePath = 0x25012BB4,
        [Description("UI_GameplayOptionsProfile")]
        UI_GameplayOptionsProfile = 0x25013189,
        [Description("UI_EpicDestiny")]
        UI_EpicDestiny = 0x250131CA,
        [Description("ClaimSystem")]
        ClaimSystem = 0x25013245,
        [Description("UI_MonsterManual")]
        UI_MonsterManual = 0x250133B9,
        [Description("UI_Deed")]
        UI_Deed = 0x25014F3F,
        [Description("UI_DailyRewardAlphaTable")]
        UI_DailyRewardAlphaTable = 0x25018635,
        [Description("UI_DailyRewards")]
        UI_DailyRewards = 0x2501881D,
        [Description("UI_AstralShardService")]
        UI_AstralShardService = 0x25018FC9,
        [Description("UI_Amenity")]
        UI_Amenity = 0x2501C0BE,
        [Description("UI_Sentients")]
        UI_Sentients = 0x2501C4F0,
        [Description("UI_AirshipShowroom")]
        UI_AirshipShowroom = 0x2501CCC4,
        [Description("UI_Augment")]
        UI_Augment = 0x2501FBBD,
        [Description("Browser")]
        Browser = 0x25022DA5,
        [Description("AnniversaryRewards")]
        AnniversaryRewards = 0x25023B33,
        [Description("UI_CharacterMounts")]
        UI_CharacterMounts = 0x250269DD,
        /// <summary>
        /// Transfer at 0x2502B8D2 is the highest id whose top byte is 0x25.
        /// </summary>
        [Description("Transfer")]
        Transfer = 0x2502B8D2,
        /// <summary>
        /// Language at 0x58000000 is the only non-zero member outside the 0x25xxxxxx range, so a
        /// test that the top byte is 0x25 accepts every named id except Undef and Language. All
        /// ids, this one included, are below 0x80000000, so converting them to int keeps them
        /// positive.
        /// </summary>
        [Description("Language")]
        Language = 0x58000000,
    }
}
