/*
 * Names preload resource numbers as a uint-based enum, each member with a description equal to its
 * identifier. Named values cluster in three ranges by top byte: 0x04 for the Av setups, 0x22 for
 * the UI layouts and 0x33 for the face compositors. Inside each range the numbers are sparse, so
 * adjacent numbers are often unnamed. All values are below 2^31, so a cast to int keeps them
 * positive.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The attribute carries one uint number for the type, apart from the member values. Preload
/// numbers must stay as written for stored or exchanged values to map back.
/// </summary>
[Properties.EnumSource(0x28000014u)]
public enum Preloadresources : uint
{
    /// <summary>
    /// Undefined is 0, so the default value of this type is named.
    /// </summary>
    [System.ComponentModel.Description("Undefined")]
    Undefined = 0,
    /// <summary>
    /// The setup members run from 0x04000007 to 0x040026D0 in irregular steps. For example,
    /// 0x0400068B and 0x0400068C are adjacent, while the next member is 0x04000694, so a cast from
    /// 0x0400068D is unnamed.
    /// </summary>
    [System.ComponentModel.Description("Av_Hum_Male_Setup")]
    Av_Hum_Male_Setup = 67108871, // 0x04000007
    [System.ComponentModel.Description("Av_Dwarf_Male_Setup")]
    Av_Dwarf_Male_Setup = 67109335, // 0x040001D7
    [System.ComponentModel.Description("Av_Hum_Female_Setup")]
    Av_Hum_Female_Setup = 67109753, // 0x04000379
    [System.ComponentModel.Description("Av_Dwarf_Female_Setup")]
    Av_Dwarf_Female_Setup = 67110506, // 0x0400066A
    [System.ComponentModel.Description("Av_Elf_Male_Setup")]
    Av_Elf_Male_Setup = 67110516, // 0x04000674
    [System.ComponentModel.Description("Av_Halfling_Male_Setup")]
    Av_Halfling_Male_Setup = 67110539, // 0x0400068B
    [System.ComponentModel.Description("Av_Warforge_Setup")]
    Av_Warforge_Setup = 67110540, // 0x0400068C
    [System.ComponentModel.Description("Av_Elf_Female_Setup")]
    Av_Elf_Female_Setup = 67110548, // 0x04000694
    [System.ComponentModel.Description("Av_Halfling_Female_Setup")]
    Av_Halfling_Female_Setup = 67110569, // 0x040006A9
    [System.ComponentModel.Description("Av_Gnome_Male_Setup")]
    Av_Gnome_Male_Setup = 67118799, // 0x040026CF
    [System.ComponentModel.Description("Av_Gnome_Female_Setup")]
    Av_Gnome_Female_Setup = 67118800, // 0x040026D0
    /// <summary>
    /// These four UI layout ids are 0x22000023 and then 0x22000025 to 0x22000027; 0x22000024 has no
    /// member.
    /// </summary>
    [System.ComponentModel.Description("Text_UILayout")]
    Text_UILayout = 570425379, // 0x22000023
    [System.ComponentModel.Description("Box_UILayout")]
    Box_UILayout = 570425381, // 0x22000025
    [System.ComponentModel.Description("Button_UILayout")]
    Button_UILayout = 570425382, // 0x22000026
    [System.ComponentModel.Description("Scrollbar_UILayout")]
    Scrollbar_UILayout = 570425383, // 0x22000027
    /// <summary>
    /// The compositors are contiguous from 0x33000001 to 0x33000009, then jump to 0x33000018,
    /// 0x33000019 and 0x3300001E. So 0x3300000A casts to an unnamed value.
    /// </summary>
    [System.ComponentModel.Description("Av_Hum_Male_Face_Compositor")]
    Av_Hum_Male_Face_Compositor = 855638017, // 0x33000001
    [System.ComponentModel.Description("Av_Dwarf_Male_Face_Compositor")]
    Av_Dwarf_Male_Face_Compositor = 855638018, // 0x33000002
    [System.ComponentModel.Description("Av_Dwarf_Female_Face_Compositor")]
    Av_Dwarf_Female_Face_Compositor = 855638019, // 0x33000003
    [System.ComponentModel.Description("Av_Hum_Female_Face_Compositor")]
    Av_Hum_Female_Face_Compositor = 855638020, // 0x33000004
    [System.ComponentModel.Description("Av_Elf_Female_Face_Compositor")]
    Av_Elf_Female_Face_Compositor = 855638021, // 0x33000005
    [System.ComponentModel.Description("Av_Halfling_Female_Face_Compositor")]
    Av_Halfling_Female_Face_Compositor = 855638022, // 0x33000006
    [System.ComponentModel.Description("Av_Elf_Male_Face_Compositor")]
    Av_Elf_Male_Face_Compositor = 855638023, // 0x33000007
    [System.ComponentModel.Description("Av_Halfling_Male_Face_Compositor")]
    Av_Halfling_Male_Face_Compositor = 855638024, // 0x33000008
    [System.ComponentModel.Description("Av_Warforge_Face_Compositor")]
    Av_Warforge_Face_Compositor = 855638025, // 0x33000009
    [System.ComponentModel.Description("Av_Gnome_Male_Face_Compositor")]
    Av_Gnome_Male_Face_Compositor = 855638040, // 0x33000018
    [System.ComponentModel.Description("Av_Gnome_Female_Face_Compositor")]
    Av_Gnome_Female_Face_Compositor = 855638041, // 0x33000019
    [System.ComponentModel.Description("Av_Dbm_Male_Face_Compositor")]
    Av_Dbm_Male_Face_Compositor = 855638046, // 0x3300001E
}
