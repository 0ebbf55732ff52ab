/*
 * Lists the movement actions Ladder, Jump and LadderDismount as uint values 1 to 3; zero is
 * Invalid, not Undef.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000223)]
public enum AIMovementComponent_Action : uint
{
    [Description("Invalid")] Invalid = 0,
    [Description("Ladder")] Ladder = 1,
    [Description("Jump")] Jump = 2,
    [Description("LadderDismount")] LadderDismount = 3,
}
