/*
 * Names the cell positions in an enhancement tree: a grid of six rows by five columns numbered row
 * by row, then seven Auto slots after the grid. Undef at 0 is the default value, and every
 * Description string repeats its member name.
 */
namespace CalroZo.Sdk.Ddo.Enums
{
    [Properties.EnumSource(587203241)]
    public enum EnhancementTree_EnhancementCellLocation : uint
    {
        [System.ComponentModel.Description("Undef")]
        Undef = 0x0,
        /// <summary>
        /// Grid cells follow value = (row - 1) * 5 + column, with rows and columns counted from 1;
        /// for example, Row3Col2 is 2 * 5 + 2 = 12 = 0xC.
        /// </summary>
        [System.ComponentModel.Description("Row1Col1")]
        Row1Col1 = 0x1,
        [System.ComponentModel.Description("Row1Col2")]
        Row1Col2 = 0x2,
        [System.ComponentModel.Description("Row1Col3")]
        Row1Col3 = 0x3,
        [System.ComponentModel.Description("Row1Col4")]
        Row1Col4 = 0x4,
        [System.ComponentModel.Description("Row1Col5")]
        Row1Col5 = 0x5,
        [System.ComponentModel.Description("Row2Col1")]
        Row2Col1 = 0x6,
        [System.ComponentModel.Description("Row2Col2")]
        Row2Col2 = 0x7,
        [System.ComponentModel.Description("Row2Col3")]
        Row2Col3 = 0x8,
        [System.ComponentModel.Description("Row2Col4")]
        Row2Col4 = 0x9,
        [System.ComponentModel.Description("Row2Col5")]
        Row2Col5 = 0xA,
        [System.ComponentModel.Description("Row3Col1")]
        Row3Col1 = 0xB,
        [System.ComponentModel.Description("Row3Col2")]
        Row3Col2 = 0xC,
        [System.ComponentModel.Description("Row3Col3")]
        Row3Col3 = 0xD,
        [System.ComponentModel.Description("Row3Col4")]
        Row3Col4 = 0xE,
        [System.ComponentModel.Description("Row3Col5")]
        Row3Col5 = 0xF,
        [System.ComponentModel.Description("Row4Col1")]
        Row4Col1 = 0x10,
        [System.ComponentModel.Description("Row4Col2")]
        Row4Col2 = 0x11,
        [System.ComponentModel.Description("Row4Col3")]
        Row4Col3 = 0x12,
        /// <summary>
        /// Reversing the formula with integer division, row = (value - 1) / 5 + 1 and column =
        /// (value - 1) % 5 + 1; 0x13 = 19 gives 18 / 5 + 1 = 4 and 18 % 5 + 1 = 4, so Row4Col4.
        /// </summary>
        [System.ComponentModel.Description("Row4Col4")]
        Row4Col4 = 0x13,
        [System.ComponentModel.Description("Row4Col5")]
        Row4Col5 = 0x14,
        [System.ComponentModel.Description("Row5Col1")]
        Row5Col1 = 0x15,
        [System.ComponentModel.Description("Row5Col2")]
        Row5Col2 = 0x16,
        [System.ComponentModel.Description("Row5Col3")]
        Row5Col3 = 0x17,
        [System.ComponentModel.Description("Row5Col4")]
        Row5Col4 = 0x18,
        [System.ComponentModel.Description("Row5Col5")]
        Row5Col5 = 0x19,
        [System.ComponentModel.Description("Row6Col1")]
        Row6Col1 = 0x1A,
        [System.ComponentModel.Description("Row6Col2")]
        Row6Col2 = 0x1B,
        [System.ComponentModel.Description("Row6Col3")]
        Row6Col3 = 0x1C,
        [System.ComponentModel.Description("Row6Col4")]
        Row6Col4 = 0x1D,
        /// <summary>
        /// Row6Col5 = 5 * 5 + 5 = 30 = 0x1E is the last grid cell, so the 30 grid values run
        /// without gaps from 1 to 30.
        /// </summary>
        [System.ComponentModel.Description("Row6Col5")]
        Row6Col5 = 0x1E,
        /// <summary>
        /// Auto slots continue right after the grid as Auto n = 30 + n, from 0x1F (31) to 0x25
        /// (37); any value above 30 therefore falls outside the row and column formula.
        /// </summary>
        [System.ComponentModel.Description("Auto1")]
        Auto1 = 0x1F,
        [System.ComponentModel.Description("Auto2")]
        Auto2 = 0x20,
        [System.ComponentModel.Description("Auto3")]
        Auto3 = 0x21,
        [System.ComponentModel.Description("Auto4")]
        Auto4 = 0x22,
        [System.ComponentModel.Description("Auto5")]
        Auto5 = 0x23,
        [System.ComponentModel.Description("Auto6")]
        Auto6 = 0x24,
        [System.ComponentModel.Description("Auto7")]
        Auto7 = 0x25
    }
}
