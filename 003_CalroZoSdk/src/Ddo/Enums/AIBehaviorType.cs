/*
 * Gives the kinds of AI behavior as uint values 0 to 8, each with a matching Description string.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300022b)]
public enum AIBehaviorType : uint
{
    [Description("Undef")] Undef = 0,
    [Description("Tell")] Tell = 1,
    [Description("PickAction")] PickAction = 2,
    [Description("ChangeActionGroup")] ChangeActionGroup = 3,
    [Description("Emote")] Emote = 4,
    [Description("ActionDialog")] ActionDialog = 5,
    /// <summary>
    /// Chat, Say and Shout are separate sequential values, 6 to 8, not flags to combine.
    /// </summary>
    [Description("Chat")] Chat = 6,
    [Description("Say")] Say = 7,
    [Description("Shout")] Shout = 8,
}
