/*
 * Maps uint codes 1, 2, 3 and 7 to names repeated verbatim as descriptions. No member is 0, so
 * default(DryadTreeType) is undefined.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203255u)]
public enum DryadTreeType : uint
{
	[Description("sc_fr_kgf_tree_elm_a")]
	sc_fr_kgf_tree_elm_a = 0x1u,
	[Description("sc_fr_kgf_tree_blackgum_a")]
	sc_fr_kgf_tree_blackgum_a = 0x2u,
	[Description("sc_fr_kgf_tree_maple_a")]
	sc_fr_kgf_tree_maple_a = 0x3u,
	[Description("sc_fr_kgf_tree_epic_a")]
	sc_fr_kgf_tree_epic_a = 0x7u,
}
