/*
 * Gives spell component kinds consecutive uint codes 0 through 6, with a Description on each
 * member repeating its name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x230000B0)]
    public enum SpellComponentType : uint
    {
        [Description("Undef")]
        Undef = 0x00000000,
        [Description("Focus")]
        Focus = 0x00000001,
        [Description("Material")]
        Material = 0x00000002,
        [Description("Somatic")]
        Somatic = 0x00000003,
        [Description("DivineFocus")]
        DivineFocus = 0x00000004,
        /// <summary>
        /// None (5) is a separate member from Undef (0), and Undef is the default value.
        /// </summary>
        [Description("None")]
        None = 0x00000005,
        [Description("Verbal")]
        Verbal = 0x00000006,
    }
}
