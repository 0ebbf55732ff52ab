/*
 * Names the states of a unit download as uint values 0 to 17 with no gaps. Each Description equals
 * its member name, so text matched against either form finds the same member.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>UnitDownloadState - 18 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203087)]
public enum UnitDownloadState : uint
{
    /// <summary>
    /// None at 0 is the default, so an unset field reads as None rather than NotAvailable at 1.
    /// </summary>
    [Description("None")]
    None = 0,
    [Description("NotAvailable")]
    NotAvailable = 1,
    [Description("AvailableForDownload")]
    AvailableForDownload = 2,
    [Description("Examining")]
    Examining = 3,
    [Description("RepairRequired")]
    RepairRequired = 4,
    [Description("Repairing")]
    Repairing = 5,
    [Description("QueuedForDownload")]
    QueuedForDownload = 6,
    [Description("ApplyingForwardPatches")]
    ApplyingForwardPatches = 7,
    [Description("Allocating")]
    Allocating = 8,
    [Description("ResumingDownload")]
    ResumingDownload = 9,
    [Description("Downloading")]
    Downloading = 10,
    [Description("DownloadPaused")]
    DownloadPaused = 11,
    [Description("Downloaded")]
    Downloaded = 12,
    [Description("PerformingPostEvents")]
    PerformingPostEvents = 13,
    [Description("ReadyToInstall")]
    ReadyToInstall = 14,
    [Description("UpToDate")]
    UpToDate = 15,
    [Description("Playable")]
    Playable = 16,
    [Description("RepairRestartRequired")]
    RepairRestartRequired = 17,
}
