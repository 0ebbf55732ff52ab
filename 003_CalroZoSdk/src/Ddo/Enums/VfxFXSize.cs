/*
 * Names effect sizes as uint values 0 to 13, with Invalid at 0. The values follow no size order.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VfxFXSize - 14 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203125)]
public enum VfxFXSize : uint
{
    [Description("Invalid")]
    Invalid = 0,
    /// <summary>
    /// C# identifiers cannot start with a digit, so these members carry a leading underscore while
    /// the Description keeps the plain text, such as 100mSquare for _100mSquare. Text matched
    /// against descriptions must omit the underscore, while ToString gives the underscored name.
    /// </summary>
    [Description("100mSquare")]
    _100mSquare = 1,
    [Description("50mRound")]
    _50mRound = 2,
    [Description("30mRound")]
    _30mRound = 3,
    [Description("300mRound")]
    _300mRound = 4,
    [Description("200mRound")]
    _200mRound = 5,
    [Description("100mRound")]
    _100mRound = 6,
    [Description("10mSquare")]
    _10mSquare = 7,
    [Description("30mSquare")]
    _30mSquare = 8,
    [Description("10mRound")]
    _10mRound = 9,
    [Description("50mSquare")]
    _50mSquare = 10,
    [Description("300mSquare")]
    _300mSquare = 11,
    [Description("Off")]
    Off = 12,
    [Description("200mSquare")]
    _200mSquare = 13,
}
