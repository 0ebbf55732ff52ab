/*
 * Assigns variable types uint codes 0 to 4.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x230001A8)]
    public enum StringInfoRendering_VarType : uint
    {
        [Description("Undef")]
        Undef = 0x00000000,
        [Description("String")]
        String = 0x00000001,
        [Description("Float")]
        Float = 0x00000002,
        [Description("StringInfo")]
        StringInfo = 0x00000003,
        [Description("Integer")]
        Integer = 0x00000004,
        /// <summary>
        /// Int is an alias for Integer with the same value 4 and the same Description, so ToString
        /// on 4 may return either name.
        /// </summary>
        [Description("Integer")]
        Int = Integer,
    }
}
