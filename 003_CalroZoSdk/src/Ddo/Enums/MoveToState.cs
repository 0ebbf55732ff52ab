/*
 * Names the states of a move-to operation as uint values 0 through 0x1A, 27 members with no gaps,
 * and each Description repeats its member name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587202933)]
public enum MoveToState : uint {
    [Description("Invalid")]
    Invalid = 0x0,
    [Description("ProgressFailed")]
    ProgressFailed = 0x1,
    [Description("CannotFindTarget")]
    CannotFindTarget = 0x2,
    [Description("Interrupted")]
    Interrupted = 0x3,
    [Description("TooFarAway")]
    TooFarAway = 0x4,
    [Description("TimedOut")]
    TimedOut = 0x5,
    [Description("UnexpectedFailure")]
    UnexpectedFailure = 0x6,
    [Description("AcquiringTarget")]
    AcquiringTarget = 0x7,
    [Description("Unreachable")]
    Unreachable = 0x8,
    /// <summary>
    /// The values are not split into success and failure blocks: Succeeded is 9, between
    /// Unreachable at 8 and CannotMove at 0xA. Code that classifies a state must check members one
    /// by one instead of comparing against a threshold.
    /// </summary>
    [Description("Succeeded")]
    Succeeded = 0x9,
    [Description("CannotMove")]
    CannotMove = 0xA,
    [Description("Moving")]
    Moving = 0xB,
    [Description("PathPlanningFailed")]
    PathPlanningFailed = 0xC,
    [Description("AdjustingHeading")]
    AdjustingHeading = 0xD,
    [Description("AtLastSegmentNode")]
    AtLastSegmentNode = 0xE,
    [Description("PathPlanning")]
    PathPlanning = 0xF,
    /// <summary>
    /// Failed is 0x10, apart from other failure names such as ProgressFailed at 1 and JumpFailed at
    /// 0x1A.
    /// </summary>
    [Description("Failed")]
    Failed = 0x10,
    [Description("AtSegmentNode")]
    AtSegmentNode = 0x11,
    [Description("PreparingToMove")]
    PreparingToMove = 0x12,
    [Description("Queueing")]
    Queueing = 0x13,
    [Description("Searching")]
    Searching = 0x14,
    [Description("Normal")]
    Normal = 0x15,
    [Description("Slowing")]
    Slowing = 0x16,
    [Description("Pushing")]
    Pushing = 0x17,
    [Description("Stuck")]
    Stuck = 0x18,
    [Description("LadderFailed")]
    LadderFailed = 0x19,
    [Description("JumpFailed")]
    JumpFailed = 0x1A,
}
