/*
 * Unsigned 32-bit wind speed codes, each with a Description text matching its name.
 */
using System;
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums {
    [EnumSource(587203360)]
    public enum WindSpeed : UInt32 {
        /// <summary>
        /// Zero is the default value, so an unset field reads as Undef.
        /// </summary>
        [Description("Undef")]
        Undef = 0x00,

        [Description("Interior")]
        Interior = 0x01,

        [Description("Medium")]
        Medium = 0x02,

        [Description("Low")]
        Low = 0x03,

        [Description("LowMed")]
        LowMed = 0x04,

        [Description("High")]
        High = 0x05
    } // end WindSpeed
}
