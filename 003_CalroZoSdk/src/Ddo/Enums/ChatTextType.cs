/*
 * Lists chat text categories as uint codes 9 to 36 with no gaps. Nothing is named below 9, so the
 * default value 0 and codes 1 to 8 are not defined members.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203155)]
public enum ChatTextType : uint
{
    [Description("Fellowship")]
    Fellowship = 9,
    [Description("Guild")]
    Guild = 10,
    [Description("Officer")]
    Officer = 11,
    [Description("Advancement")]
    Advancement = 12,
    [Description("Auction")]
    Auction = 13,
    [Description("LFG")]
    LFG = 14,
    [Description("Advice")]
    Advice = 15,
    [Description("OOC")]
    OOC = 16,
    [Description("General")]
    General = 17,
    [Description("Challenge")]
    Challenge = 18,
    [Description("Death")]
    Death = 19,
    [Description("UserChat1")]
    UserChat1 = 20,
    [Description("Dice")]
    Dice = 21,
    [Description("DMText")]
    DMText = 22,
    [Description("NPC")]
    NPC = 23,
    [Description("Hint")]
    Hint = 24,
    [Description("Broadcast")]
    Broadcast = 25,
    [Description("Loot")]
    Loot = 26,
    [Description("Glossary")]
    Glossary = 27,
    [Description("Warning")]
    Warning = 28,
    [Description("WorldEvent")]
    WorldEvent = 29,
    [Description("UserChat2")]
    UserChat2 = 30,
    [Description("UserChat3")]
    UserChat3 = 31,
    [Description("UserChat4")]
    UserChat4 = 32,
    /// <summary>
    /// Codes 33 to 36 exist only here. Codes 9 to 32 carry the same names and numbers as ChatType,
    /// so a cast between the two keeps the name in that range, while casting Permadeath, 36, to
    /// ChatType yields an unnamed value.
    /// </summary>
    [Description("GlobalAnnouncement")]
    GlobalAnnouncement = 33,
    [Description("Achievement")]
    Achievement = 34,
    [Description("Effect")]
    Effect = 35,
    [Description("Permadeath")]
    Permadeath = 36
}
