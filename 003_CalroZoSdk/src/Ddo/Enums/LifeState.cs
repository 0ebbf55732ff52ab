/*
 * Uint life states with Undef at 0; 1 is skipped, so Dead starts at 2.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000109u)]
public enum LifeState : uint
{
	[Description("Undef")]
	Undef = 0u,
	[Description("Dead")]
	Dead = 2u,
	[Description("Incapacitated")]
	Incapacitated = 3u,
	[Description("Alive")]
	Alive = 4u
}
