/*
 * Names operation codes as a uint-based enum, each member with a description equal to its
 * identifier. Invalid at 0 is the default. The numbering skips 13 and 17, and paired names are not
 * placed at fixed distances, so code must use the members themselves rather than arithmetic on
 * values. A cast from 13, 17, or anything above 29 gives an unnamed value.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x230000A6u)]
public enum PropertyOp : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    [System.ComponentModel.Description("Subtract")]
    Subtract = 1, // 0x00000001
    [System.ComponentModel.Description("Set")]
    Set = 2, // 0x00000002
    [System.ComponentModel.Description("Add")]
    Add = 3, // 0x00000003
    [System.ComponentModel.Description("Multiply")]
    Multiply = 4, // 0x00000004
    [System.ComponentModel.Description("Divide")]
    Divide = 5, // 0x00000005
    [System.ComponentModel.Description("Or")]
    Or = 6, // 0x00000006
    [System.ComponentModel.Description("Xor")]
    Xor = 7, // 0x00000007
    [System.ComponentModel.Description("And")]
    And = 8, // 0x00000008
    [System.ComponentModel.Description("On")]
    On = 9, // 0x00000009
    [System.ComponentModel.Description("Off")]
    Off = 10, // 0x0000000A
    [System.ComponentModel.Description("Toggle")]
    Toggle = 11, // 0x0000000B
    /// <summary>
    /// After Push at 12, 13 has no member, and LessThan comes at 14.
    /// </summary>
    [System.ComponentModel.Description("Push")]
    Push = 12, // 0x0000000C
    [System.ComponentModel.Description("LessThan")]
    LessThan = 14, // 0x0000000E
    [System.ComponentModel.Description("Equals")]
    Equals = 15, // 0x0000000F
    [System.ComponentModel.Description("GreaterThan")]
    GreaterThan = 16, // 0x00000010
    /// <summary>
    /// NotEquals is 18, three above Equals at 15, since 16 is GreaterThan and 17 is unnamed.
    /// DoesNotContain at 29 is ten above Contains at 19, while NotExists at 23 is one above Exists
    /// at 22. So no single offset turns an operation into its negated form.
    /// </summary>
    [System.ComponentModel.Description("NotEquals")]
    NotEquals = 18, // 0x00000012
    [System.ComponentModel.Description("Contains")]
    Contains = 19, // 0x00000013
    [System.ComponentModel.Description("LessThanOrEquals")]
    LessThanOrEquals = 20, // 0x00000014
    [System.ComponentModel.Description("GreaterThanOrEquals")]
    GreaterThanOrEquals = 21, // 0x00000015
    [System.ComponentModel.Description("Exists")]
    Exists = 22, // 0x00000016
    [System.ComponentModel.Description("NotExists")]
    NotExists = 23, // 0x00000017
    [System.ComponentModel.Description("Random")]
    Random = 24, // 0x00000018
    [System.ComponentModel.Description("Difference")]
    Difference = 25, // 0x00000019
    [System.ComponentModel.Description("LogicalOr")]
    LogicalOr = 26, // 0x0000001A
    [System.ComponentModel.Description("LogicalNot")]
    LogicalNot = 27, // 0x0000001B
    [System.ComponentModel.Description("LogicalAnd")]
    LogicalAnd = 28, // 0x0000001C
    [System.ComponentModel.Description("DoesNotContain")]
    DoesNotContain = 29, // 0x0000001D
}
