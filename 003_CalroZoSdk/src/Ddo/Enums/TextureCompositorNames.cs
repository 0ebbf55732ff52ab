namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// table describing each texture layer object file to base name of texture
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202907u)]
public enum TextureCompositorNames : uint
{
	/// <summary>
	/// tctest_Face
	/// </summary>
	[System.ComponentModel.Description("tctest_Face")]
	tctest_Face = 268435457u,

	/// <summary>
	/// Av_Human_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Human_Male_Face")]
	Av_Human_Male_Face = 268435458u,

	/// <summary>
	/// Av_Dwarf_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Dwarf_Male_Face")]
	Av_Dwarf_Male_Face = 268435459u,

	/// <summary>
	/// Av_Dwarf_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Dwarf_Female_Face")]
	Av_Dwarf_Female_Face = 268435460u,

	/// <summary>
	/// Av_Elf_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Elf_Female_Face")]
	Av_Elf_Female_Face = 268435461u,

	/// <summary>
	/// Av_Human_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Human_Female_Face")]
	Av_Human_Female_Face = 268435462u,

	/// <summary>
	/// Av_Halfling_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Halfling_Male_Face")]
	Av_Halfling_Male_Face = 268435463u,

	/// <summary>
	/// Av_Elf_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Elf_Male_Face")]
	Av_Elf_Male_Face = 268435464u,

	/// <summary>
	/// Av_Halfling_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Halfling_Female_Face")]
	Av_Halfling_Female_Face = 268435465u,

	/// <summary>
	/// Av_Warforge_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Warforge_Face")]
	Av_Warforge_Face = 268435466u,

	/// <summary>
	/// Av_Halforc_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Halforc_Male_Face")]
	Av_Halforc_Male_Face = 268435468u,

	/// <summary>
	/// Av_Halforc_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Halforc_Female_Face")]
	Av_Halforc_Female_Face = 268435469u,

	/// <summary>
	/// Av_Halfelf_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Halfelf_Male_Face")]
	Av_Halfelf_Male_Face = 268435470u,

	/// <summary>
	/// Av_Halfelf_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Halfelf_Female_Face")]
	Av_Halfelf_Female_Face = 268435471u,

	/// <summary>
	/// Av_Iconic_Bladeforged_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Iconic_Bladeforged_Face")]
	Av_Iconic_Bladeforged_Face = 268435473u,

	/// <summary>
	/// Av_Iconic_Shadarakai_Female_Assassin_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Iconic_Shadarakai_Female_Assassin_Face")]
	Av_Iconic_Shadarakai_Female_Assassin_Face = 268435475u,

	/// <summary>
	/// Av_Iconic_Shadarakai_Male_Assassin_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Iconic_Shadarakai_Male_Assassin_Face")]
	Av_Iconic_Shadarakai_Male_Assassin_Face = 268435476u,

	/// <summary>
	/// Av_Iconic_BattleRager_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Iconic_BattleRager_Female_Face")]
	Av_Iconic_BattleRager_Female_Face = 268435477u,

	/// <summary>
	/// Av_Iconic_BattleRager_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Iconic_BattleRager_Male_Face")]
	Av_Iconic_BattleRager_Male_Face = 268435478u,

	/// <summary>
	/// Av_Gnome_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Gnome_Female_Face")]
	Av_Gnome_Female_Face = 268435479u,

	/// <summary>
	/// Av_Gnome_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Gnome_Male_Face")]
	Av_Gnome_Male_Face = 268435480u,

	/// <summary>
	/// Av_Iconic_DeepGnome_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Iconic_DeepGnome_Female_Face")]
	Av_Iconic_DeepGnome_Female_Face = 268435481u,

	/// <summary>
	/// Av_Iconic_DeepGnome_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Iconic_DeepGnome_Male_Face")]
	Av_Iconic_DeepGnome_Male_Face = 268435482u,

	/// <summary>
	/// Av_Dragonborn_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Dragonborn_Female_Face")]
	Av_Dragonborn_Female_Face = 268435483u,

	/// <summary>
	/// Av_Dragonborn_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Dragonborn_Male_Face")]
	Av_Dragonborn_Male_Face = 268435484u,

	/// <summary>
	/// Av_Aasimar_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Aasimar_Female_Face")]
	Av_Aasimar_Female_Face = 268435485u,

	/// <summary>
	/// Av_Aasimar_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Aasimar_Male_Face")]
	Av_Aasimar_Male_Face = 268435486u,

	/// <summary>
	/// Av_Wildelf_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Wildelf_Female_Face")]
	Av_Wildelf_Female_Face = 268435487u,

	/// <summary>
	/// Av_Wildelf_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Wildelf_Male_Face")]
	Av_Wildelf_Male_Face = 268435488u,

	/// <summary>
	/// Av_Tiefling_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Tiefling_Female_Face")]
	Av_Tiefling_Female_Face = 268435489u,

	/// <summary>
	/// Av_Tiefling_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Tiefling_Male_Face")]
	Av_Tiefling_Male_Face = 268435490u,

	/// <summary>
	/// Av_Shifter_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Shifter_Female_Face")]
	Av_Shifter_Female_Face = 268435491u,

	/// <summary>
	/// Av_Shifter_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Shifter_Male_Face")]
	Av_Shifter_Male_Face = 268435492u,

	/// <summary>
	/// Av_Tabaxi_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Tabaxi_Female_Face")]
	Av_Tabaxi_Female_Face = 268435493u,

	/// <summary>
	/// Av_Tabaxi_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Tabaxi_Male_Face")]
	Av_Tabaxi_Male_Face = 268435494u,

	/// <summary>
	/// Av_Eladrin_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Eladrin_Female_Face")]
	Av_Eladrin_Female_Face = 268435495u,

	/// <summary>
	/// Av_Eladrin_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Eladrin_Male_Face")]
	Av_Eladrin_Male_Face = 268435496u,

	/// <summary>
	/// Av_Dhampir_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Dhampir_Female_Face")]
	Av_Dhampir_Female_Face = 268435497u,

	/// <summary>
	/// Av_Dhampir_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Dhampir_Male_Face")]
	Av_Dhampir_Male_Face = 268435498u,

	/// <summary>
	/// Av_Duergar_Female_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Duergar_Female_Face")]
	Av_Duergar_Female_Face = 268435500u,

	/// <summary>
	/// Av_Duergar_Male_Face
	/// </summary>
	[System.ComponentModel.Description("Av_Duergar_Male_Face")]
	Av_Duergar_Male_Face = 268435501u
}
