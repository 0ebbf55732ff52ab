/*
 * Four uint language codes from 0x10000006 to 0x10000009; EN_GB has the same number as
 * KynMapType.Large.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300004Eu)]
public enum Languages : uint
{
	[Description("ZH_CN")]
	ZH_CN = 0x10000006u,
	[Description("FR")]
	FR = 0x10000007u,
	[Description("DE")]
	DE = 0x10000008u,
	[Description("EN_GB")]
	EN_GB = 0x10000009u
}
