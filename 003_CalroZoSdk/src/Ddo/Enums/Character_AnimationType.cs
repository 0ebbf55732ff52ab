/*
 * Lists animation types as uint codes 0 to 9, with Invalid at 0 and each other code naming a race
 * and sex, or Warforged.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202905)]
public enum Character_AnimationType : uint
{
    [Description("Invalid")]
    Invalid = 0,
    /// <summary>
    /// Codes are not grouped by race or sex, e.g. Halfling_Female is 1 and Halfling_Male is 9, so
    /// no arithmetic on a value picks out either.
    /// </summary>
    [Description("Halfling_Female")]
    Halfling_Female = 1,
    [Description("Dwarf_Female")]
    Dwarf_Female = 2,
    [Description("Elf_Male")]
    Elf_Male = 3,
    [Description("Dwarf_Male")]
    Dwarf_Male = 4,
    [Description("Elf_Female")]
    Elf_Female = 5,
    [Description("Human_Male")]
    Human_Male = 6,
    [Description("Warforged")]
    Warforged = 7,
    [Description("Human_Female")]
    Human_Female = 8,
    [Description("Halfling_Male")]
    Halfling_Male = 9
}
