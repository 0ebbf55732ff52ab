/*
 * Maps raw uint connection numbers to named members, each with a DescriptionAttribute equal to its
 * identifier. The values fall in two blocks: a low block from 1 to 154 with wide gaps, and a high
 * block from 0x10000001 to 0x10000017 with no gaps. Within a prefix, the Top, Bottom and plain
 * Mroom members are not in one fixed order, so one member cannot be computed from another by
 * adding an offset. No member is 0, so default(PortalConnections) and any unset field are unnamed
 * and print as "0".
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The attribute holds one uint number for the type as a whole, apart from the member values.
/// Stored connection numbers depend on the members keeping their values.
/// </summary>
[Properties.EnumSource(0x2300004Fu)]
public enum PortalConnections : uint
{
    /// <summary>
    /// This is the lowest member; 0 has no name, and neither do 2 through 7.
    /// </summary>
    [System.ComponentModel.Description("Foundation_Hallway")]
    Foundation_Hallway = 1, // 0x00000001
    /// <summary>
    /// For the Foundation prefix the order is Mroom 8, Top 9, Bottom 10. Compare Sewer below, where
    /// Top comes first.
    /// </summary>
    [System.ComponentModel.Description("Foundation_Mroom")]
    Foundation_Mroom = 8, // 0x00000008
    [System.ComponentModel.Description("Foundation_Mroom_Top")]
    Foundation_Mroom_Top = 9, // 0x00000009
    [System.ComponentModel.Description("Foundation_Mroom_Bottom")]
    Foundation_Mroom_Bottom = 10, // 0x0000000A
    /// <summary>
    /// 11 through 58 have no member; the Cave group starts at 59 and runs without gaps to 62.
    /// </summary>
    [System.ComponentModel.Description("Cave_Hallway")]
    Cave_Hallway = 59, // 0x0000003B
    [System.ComponentModel.Description("Cave_Mroom")]
    Cave_Mroom = 60, // 0x0000003C
    [System.ComponentModel.Description("Cave_Mroom_Top")]
    Cave_Mroom_Top = 61, // 0x0000003D
    [System.ComponentModel.Description("Cave_Mroom_Bottom")]
    Cave_Mroom_Bottom = 62, // 0x0000003E
    /// <summary>
    /// After a gap from 63 to 86, the Sewer group starts. Here Sewer_Mroom_Top is 88 and
    /// Sewer_Mroom is 89, the reverse of the Foundation order, where Foundation_Mroom is 8 and
    /// Foundation_Mroom_Top is 9.
    /// </summary>
    [System.ComponentModel.Description("Sewer_Hallway")]
    Sewer_Hallway = 87, // 0x00000057
    [System.ComponentModel.Description("Sewer_Mroom_Top")]
    Sewer_Mroom_Top = 88, // 0x00000058
    [System.ComponentModel.Description("Sewer_Mroom")]
    Sewer_Mroom = 89, // 0x00000059
    [System.ComponentModel.Description("Sewer_Mroom_Bottom")]
    Sewer_Mroom_Bottom = 90, // 0x0000005A
    [System.ComponentModel.Description("Foundation_Mroom2x")]
    Foundation_Mroom2x = 91, // 0x0000005B
    [System.ComponentModel.Description("Foundation_Mroom_Slope_Side")]
    Foundation_Mroom_Slope_Side = 92, // 0x0000005C
    [System.ComponentModel.Description("Pipe_Hallway")]
    Pipe_Hallway = 93, // 0x0000005D
    [System.ComponentModel.Description("Pipe_Vert")]
    Pipe_Vert = 94, // 0x0000005E
    [System.ComponentModel.Description("Cathedral_Mroom_Top")]
    Cathedral_Mroom_Top = 95, // 0x0000005F
    [System.ComponentModel.Description("Cathedral_Hallway")]
    Cathedral_Hallway = 96, // 0x00000060
    [System.ComponentModel.Description("Cathedral_Mroom")]
    Cathedral_Mroom = 97, // 0x00000061
    [System.ComponentModel.Description("Cathedral_Mroom_Bottom")]
    Cathedral_Mroom_Bottom = 98, // 0x00000062
    [System.ComponentModel.Description("Interior_Mroom")]
    Interior_Mroom = 99, // 0x00000063
    [System.ComponentModel.Description("Cathedral_Mroom_2x")]
    Cathedral_Mroom_2x = 100, // 0x00000064
    /// <summary>
    /// 101 through 133 have no member. Numbers 134 to 154 are all named.
    /// </summary>
    [System.ComponentModel.Description("Temple_Hallway")]
    Temple_Hallway = 134, // 0x00000086
    [System.ComponentModel.Description("Temple_Mroom_Top")]
    Temple_Mroom_Top = 135, // 0x00000087
    [System.ComponentModel.Description("Temple_Mroom")]
    Temple_Mroom = 136, // 0x00000088
    [System.ComponentModel.Description("Temple_Mroom_Bottom")]
    Temple_Mroom_Bottom = 137, // 0x00000089
    /// <summary>
    /// Ming uses a third order: Mroom 138, Bottom 139, Top 140.
    /// </summary>
    [System.ComponentModel.Description("Ming_Mroom")]
    Ming_Mroom = 138, // 0x0000008A
    [System.ComponentModel.Description("Ming_Mroom_Bottom")]
    Ming_Mroom_Bottom = 139, // 0x0000008B
    [System.ComponentModel.Description("Ming_Mroom_Top")]
    Ming_Mroom_Top = 140, // 0x0000008C
    [System.ComponentModel.Description("Ming_Hallway")]
    Ming_Hallway = 141, // 0x0000008D
    [System.ComponentModel.Description("Ming_Hallway_Small")]
    Ming_Hallway_Small = 142, // 0x0000008E
    [System.ComponentModel.Description("Ming_Dbl_Mroom")]
    Ming_Dbl_Mroom = 143, // 0x0000008F
    [System.ComponentModel.Description("Interior_Mroom_Bottom")]
    Interior_Mroom_Bottom = 144, // 0x00000090
    [System.ComponentModel.Description("Interior_Mroom_Top")]
    Interior_Mroom_Top = 145, // 0x00000091
    [System.ComponentModel.Description("Cave2x_Mroom")]
    Cave2x_Mroom = 146, // 0x00000092
    [System.ComponentModel.Description("Cave2x_Mroom_Top")]
    Cave2x_Mroom_Top = 147, // 0x00000093
    [System.ComponentModel.Description("Cave2x_Hallway")]
    Cave2x_Hallway = 148, // 0x00000094
    [System.ComponentModel.Description("Cave2x_Mroom_Bottom")]
    Cave2x_Mroom_Bottom = 149, // 0x00000095
    [System.ComponentModel.Description("Cave2x_Mroom2x")]
    Cave2x_Mroom2x = 150, // 0x00000096
    [System.ComponentModel.Description("Shavarath_Mroom_Top")]
    Shavarath_Mroom_Top = 151, // 0x00000097
    [System.ComponentModel.Description("Shavarath_Hallway")]
    Shavarath_Hallway = 152, // 0x00000098
    [System.ComponentModel.Description("Shavarath_Mroom_Bottom")]
    Shavarath_Mroom_Bottom = 153, // 0x00000099
    [System.ComponentModel.Description("Shavarath_Mroom")]
    Shavarath_Mroom = 154, // 0x0000009A
    /// <summary>
    /// The high block starts at 268435457, which is 0x10000001. It has the 0x10000000 bit set,
    /// which no value up to 154 has, so a test on that bit tells the two blocks apart. The value is
    /// still below 2^31, so a cast to int keeps it positive.
    /// </summary>
    [System.ComponentModel.Description("Underdark_Hallway")]
    Underdark_Hallway = 268435457, // 0x10000001
    [System.ComponentModel.Description("Underdark_Hallway_Bottom")]
    Underdark_Hallway_Bottom = 268435458, // 0x10000002
    [System.ComponentModel.Description("Underdark_Hallway_Top")]
    Underdark_Hallway_Top = 268435459, // 0x10000003
    [System.ComponentModel.Description("Invisible_Hallway")]
    Invisible_Hallway = 268435460, // 0x10000004
    /// <summary>
    /// These Cave hallway variants sit in the high block, apart from Cave_Hallway at 59. The shared
    /// prefix does not tell which block a member is in.
    /// </summary>
    [System.ComponentModel.Description("Cave_Hallway_Top_10")]
    Cave_Hallway_Top_10 = 268435461, // 0x10000005
    [System.ComponentModel.Description("Cave_Hallway_Bottom_10")]
    Cave_Hallway_Bottom_10 = 268435462, // 0x10000006
    [System.ComponentModel.Description("Cave_Hallway_Top_15")]
    Cave_Hallway_Top_15 = 268435463, // 0x10000007
    [System.ComponentModel.Description("Cave_Hallway_Bottom_15")]
    Cave_Hallway_Bottom_15 = 268435464, // 0x10000008
    [System.ComponentModel.Description("Interior_Hallway")]
    Interior_Hallway = 268435465, // 0x10000009
    [System.ComponentModel.Description("Cave_Half_Mroom")]
    Cave_Half_Mroom = 268435466, // 0x1000000A
    [System.ComponentModel.Description("Cave_Half_Mroom_Bottom")]
    Cave_Half_Mroom_Bottom = 268435467, // 0x1000000B
    [System.ComponentModel.Description("Cave_Half_Hallway")]
    Cave_Half_Hallway = 268435468, // 0x1000000C
    [System.ComponentModel.Description("Cave_Half_Mroom_Top")]
    Cave_Half_Mroom_Top = 268435469, // 0x1000000D
    [System.ComponentModel.Description("Cave_Half_Mroom2x")]
    Cave_Half_Mroom2x = 268435470, // 0x1000000E
    [System.ComponentModel.Description("Invisible_Hallway_Bottom")]
    Invisible_Hallway_Bottom = 268435471, // 0x1000000F
    [System.ComponentModel.Description("Invisible_Hallway_Top")]
    Invisible_Hallway_Top = 268435472, // 0x10000010
    [System.ComponentModel.Description("Invisible_Mroom_Top")]
    Invisible_Mroom_Top = 268435473, // 0x10000011
    [System.ComponentModel.Description("Invisible_Mroom")]
    Invisible_Mroom = 268435474, // 0x10000012
    [System.ComponentModel.Description("Invisible_Mroom_Bottom")]
    Invisible_Mroom_Bottom = 268435475, // 0x10000013
    [System.ComponentModel.Description("Interior_Thin_Mroom_Top")]
    Interior_Thin_Mroom_Top = 268435476, // 0x10000014
    [System.ComponentModel.Description("Interior_Thin_Mroom_Bottom")]
    Interior_Thin_Mroom_Bottom = 268435477, // 0x10000015
    [System.ComponentModel.Description("Interior_Thin_Hallway")]
    Interior_Thin_Hallway = 268435478, // 0x10000016
    /// <summary>
    /// 0x10000017 is the last named value; 0x10000018 and beyond, and 155 through 0x10000000, are
    /// unnamed.
    /// </summary>
    [System.ComponentModel.Description("Interior_Thin_Mroom")]
    Interior_Thin_Mroom = 268435479, // 0x10000017
}
