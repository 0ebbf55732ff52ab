/*
 * Chat text types as unsigned 32-bit codes, each with a Description string identical to its member
 * name, running without gaps from Fellowship at 0x09 to Permadeath at 0x24.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums {
    /// <summary>
    /// Chat text type.
    /// </summary>
    [EnumSource(587203155)]
    public enum gmChatTextType : UInt32 {
        /// <summary>
        /// Fellowship.
        /// </summary>
        [Description("Fellowship")]
        Fellowship = 0x09,

        /// <summary>
        /// No member has value zero, so the default of this enum, such as an uninitialized field,
        /// matches no named type.
        /// </summary>
        [Description("Guild")]
        Guild = 0x0A,

        [Description("Officer")]
        Officer = 0x0B,

        [Description("Advancement")]
        Advancement = 0x0C,

        [Description("Auction")]
        Auction = 0x0D,

        [Description("LFG")]
        LFG = 0x0E,

        [Description("Advice")]
        Advice = 0x0F,

        [Description("OOC")]
        OOC = 0x10,

        [Description("General")]
        General = 0x11,

        [Description("Challenge")]
        Challenge = 0x12,

        [Description("Death")]
        Death = 0x13,

        /// <summary>
        /// UserChat1 sits at 0x14, but UserChat2 to UserChat4 follow at 0x1E to 0x20, so the four
        /// user channels are not one contiguous block.
        /// </summary>
        [Description("UserChat1")]
        UserChat1 = 0x14,

        [Description("Dice")]
        Dice = 0x15,

        [Description("DMText")]
        DMText = 0x16,

        [Description("NPC")]
        NPC = 0x17,

        [Description("Hint")]
        Hint = 0x18,

        [Description("Broadcast")]
        Broadcast = 0x19,

        [Description("Loot")]
        Loot = 0x1A,

        [Description("Glossary")]
        Glossary = 0x1B,

        [Description("Warning")]
        Warning = 0x1C,

        [Description("WorldEvent")]
        WorldEvent = 0x1D,

        [Description("UserChat2")]
        UserChat2 = 0x1E,

        [Description("UserChat3")]
        UserChat3 = 0x1F,

        [Description("UserChat4")]
        UserChat4 = 0x20,

        [Description("GlobalAnnouncement")]
        GlobalAnnouncement = 0x21,

        [Description("Achievement")]
        Achievement = 0x22,

        [Description("Effect")]
        Effect = 0x23,

        /// <summary>
        /// As the highest code, 0x24 bounds range checks; the 28 members fill 0x09 through 0x24.
        /// </summary>
        [Description("Permadeath")]
        Permadeath = 0x24
    } // end gmChatTextType
}
