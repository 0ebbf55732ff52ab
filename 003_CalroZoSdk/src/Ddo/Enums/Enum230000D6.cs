/*
 * Names UInt32 codes for water volume kinds with Invalid at 0. Values 2 and 3 are unnamed, so
 * WaterVolume is 1 and WaterSurfaceVolume jumps to 4.
 */
using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202774)]
public enum Enum230000D6 : UInt32
{
    [Description("Invalid")]
    Invalid = 0x00000000, 
    [Description("WaterVolume")]
    WaterVolume = 0x00000001, 
    [Description("WaterSurfaceVolume")]
    WaterSurfaceVolume = 0x00000004, 
    [Description("WaterWadeVolume")]
    WaterWadeVolume = 0x00000005, 
}
