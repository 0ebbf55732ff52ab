/*
 * Maps uint codes to names for a large set of material and shader parameters. Each member carries
 * a Description string that repeats its member name exactly. The values fall into four bands by
 * thousands digit: 1000–1207, 2000–2014, 3000–3079 and 4000–4007, with Invalid at 0. The bands
 * have gaps, so a member's value can't be worked out from its position. Casting a uint that lands
 * in a gap gives an unnamed enum value, not an error.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Because the base type is uint, no member can be negative. Any value up to 4294967295 can be cast
/// to this type, but only the numbers listed here have names. Code that casts a uint to this enum
/// depends on these exact numbers.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202783u)]
public enum Enum2300002C : uint
{
    /// <summary>
    /// Zero is the value of any field of this type that is never assigned. An unset parameter
    /// therefore reads as Invalid rather than as one of the real codes, which start at 1000.
    /// </summary>
    [Description("Invalid")]
    Invalid = 0,
    /// <summary>
    /// SpecularPower stands alone at the start of the 1000 band. The paired texture-coordinate
    /// series begin right after it, at 1001.
    /// </summary>
    [Description("SpecularPower")]
    SpecularPower = 1000,
    /// <summary>
    /// UScale and VScale alternate through eight slots, and the unsuffixed name is slot 1. UScale n
    /// = 999 + 2n and VScale n = 1000 + 2n, so UScale4 is 999 + 8 = 1007 and VScale8 is 1000 + 16 =
    /// 1016.
    /// </summary>
    [Description("UScale")]
    UScale = 1001,
    [Description("VScale")]
    VScale = 1002,
    [Description("UScale2")]
    UScale2 = 1003,
    [Description("VScale2")]
    VScale2 = 1004,
    [Description("UScale3")]
    UScale3 = 1005,
    [Description("VScale3")]
    VScale3 = 1006,
    [Description("UScale4")]
    UScale4 = 1007,
    [Description("VScale4")]
    VScale4 = 1008,
    [Description("UScale5")]
    UScale5 = 1009,
    [Description("VScale5")]
    VScale5 = 1010,
    [Description("UScale6")]
    UScale6 = 1011,
    [Description("VScale6")]
    VScale6 = 1012,
    [Description("UScale7")]
    UScale7 = 1013,
    [Description("VScale7")]
    VScale7 = 1014,
    [Description("UScale8")]
    UScale8 = 1015,
    [Description("VScale8")]
    VScale8 = 1016,
    /// <summary>
    /// The translate pairs follow the same odd/even pattern straight after VScale8. UTranslate n =
    /// 1015 + 2n and VTranslate n = 1016 + 2n, giving 1017 for UTranslate and 1032 for VTranslate8.
    /// </summary>
    [Description("UTranslate")]
    UTranslate = 1017,
    [Description("VTranslate")]
    VTranslate = 1018,
    [Description("UTranslate2")]
    UTranslate2 = 1019,
    [Description("VTranslate2")]
    VTranslate2 = 1020,
    [Description("UTranslate3")]
    UTranslate3 = 1021,
    [Description("VTranslate3")]
    VTranslate3 = 1022,
    [Description("UTranslate4")]
    UTranslate4 = 1023,
    [Description("VTranslate4")]
    VTranslate4 = 1024,
    [Description("UTranslate5")]
    UTranslate5 = 1025,
    [Description("VTranslate5")]
    VTranslate5 = 1026,
    [Description("UTranslate6")]
    UTranslate6 = 1027,
    [Description("VTranslate6")]
    VTranslate6 = 1028,
    [Description("UTranslate7")]
    UTranslate7 = 1029,
    [Description("VTranslate7")]
    VTranslate7 = 1030,
    [Description("UTranslate8")]
    UTranslate8 = 1031,
    [Description("VTranslate8")]
    VTranslate8 = 1032,
    /// <summary>
    /// UVRotate is a single series rather than a pair, so it steps by one. UVRotate n = 1032 + n,
    /// running from 1033 for UVRotate to 1040 for UVRotate8.
    /// </summary>
    [Description("UVRotate")]
    UVRotate = 1033,
    [Description("UVRotate2")]
    UVRotate2 = 1034,
    [Description("UVRotate3")]
    UVRotate3 = 1035,
    [Description("UVRotate4")]
    UVRotate4 = 1036,
    [Description("UVRotate5")]
    UVRotate5 = 1037,
    [Description("UVRotate6")]
    UVRotate6 = 1038,
    [Description("UVRotate7")]
    UVRotate7 = 1039,
    [Description("UVRotate8")]
    UVRotate8 = 1040,
    [Description("DetailMapUScale")]
    DetailMapUScale = 1041,
    [Description("DetailMapVScale")]
    DetailMapVScale = 1042,
    [Description("AlphaTestRef")]
    AlphaTestRef = 1043,
    /// <summary>
    /// The c_Water members run without a gap from 1044 to 1069. More c_Water members appear from
    /// 1170 onward and in the 2000 band, so the prefix does not mark one numeric range.
    /// </summary>
    [Description("c_WaterWaveSpeed")]
    c_WaterWaveSpeed = 1044,
    [Description("c_WaterWaveFrequency")]
    c_WaterWaveFrequency = 1045,
    [Description("c_WaterWaveAmplitude")]
    c_WaterWaveAmplitude = 1046,
    [Description("c_WaterReflectionBumpDistortionAmount")]
    c_WaterReflectionBumpDistortionAmount = 1047,
    [Description("c_WaterRefractionBumpDistortionAmount")]
    c_WaterRefractionBumpDistortionAmount = 1048,
    [Description("c_WaterFresnelBumpAmount")]
    c_WaterFresnelBumpAmount = 1049,
    [Description("c_WaterFresnelBias")]
    c_WaterFresnelBias = 1050,
    [Description("c_WaterFresnelExponent")]
    c_WaterFresnelExponent = 1051,
    [Description("c_WaterReflectionAmount")]
    c_WaterReflectionAmount = 1052,
    [Description("c_WaterRefractionAmount")]
    c_WaterRefractionAmount = 1053,
    [Description("c_WaterSpecularPower")]
    c_WaterSpecularPower = 1054,
    [Description("c_WaterBumpTextureScale")]
    c_WaterBumpTextureScale = 1055,
    [Description("c_WaterBumpSpeed")]
    c_WaterBumpSpeed = 1056,
    [Description("c_WaterNormal0SpeedU")]
    c_WaterNormal0SpeedU = 1057,
    [Description("c_WaterNormal0SpeedV")]
    c_WaterNormal0SpeedV = 1058,
    [Description("c_WaterNormal1SpeedU")]
    c_WaterNormal1SpeedU = 1059,
    [Description("c_WaterNormal1SpeedV")]
    c_WaterNormal1SpeedV = 1060,
    [Description("c_WaterNormal2SpeedU")]
    c_WaterNormal2SpeedU = 1061,
    [Description("c_WaterNormal2SpeedV")]
    c_WaterNormal2SpeedV = 1062,
    [Description("c_WaterNormal0Scale")]
    c_WaterNormal0Scale = 1063,
    [Description("c_WaterNormal1Scale")]
    c_WaterNormal1Scale = 1064,
    [Description("c_WaterNormal2Scale")]
    c_WaterNormal2Scale = 1065,
    [Description("c_WaterOverbrightAmount")]
    c_WaterOverbrightAmount = 1066,
    [Description("c_WaterFakeSpecularThreshold")]
    c_WaterFakeSpecularThreshold = 1067,
    [Description("c_WaterFogAmount")]
    c_WaterFogAmount = 1068,
    [Description("c_WaterEnvironmentBlendFactor")]
    c_WaterEnvironmentBlendFactor = 1069,
    /// <summary>
    /// The Early pairs repeat the translate pattern shifted by 53. UTranslateEarly n = 1068 + 2n
    /// and VTranslateEarly n = 1069 + 2n, so UTranslateEarly5 is 1078 and VTranslateEarly8 is 1085.
    /// Values 1086 to 1099 have no name.
    /// </summary>
    [Description("UTranslateEarly")]
    UTranslateEarly = 1070,
    [Description("VTranslateEarly")]
    VTranslateEarly = 1071,
    [Description("UTranslateEarly2")]
    UTranslateEarly2 = 1072,
    [Description("VTranslateEarly2")]
    VTranslateEarly2 = 1073,
    [Description("UTranslateEarly3")]
    UTranslateEarly3 = 1074,
    [Description("VTranslateEarly3")]
    VTranslateEarly3 = 1075,
    [Description("UTranslateEarly4")]
    UTranslateEarly4 = 1076,
    [Description("VTranslateEarly4")]
    VTranslateEarly4 = 1077,
    [Description("UTranslateEarly5")]
    UTranslateEarly5 = 1078,
    [Description("VTranslateEarly5")]
    VTranslateEarly5 = 1079,
    [Description("UTranslateEarly6")]
    UTranslateEarly6 = 1080,
    [Description("VTranslateEarly6")]
    VTranslateEarly6 = 1081,
    [Description("UTranslateEarly7")]
    UTranslateEarly7 = 1082,
    [Description("VTranslateEarly7")]
    VTranslateEarly7 = 1083,
    [Description("UTranslateEarly8")]
    UTranslateEarly8 = 1084,
    [Description("VTranslateEarly8")]
    VTranslateEarly8 = 1085,
    /// <summary>
    /// The c_Mirror members take 1100 to 1106, and 1107 to 1118 have no name.
    /// </summary>
    [Description("c_MirrorReflectionBumpDistortionAmount")]
    c_MirrorReflectionBumpDistortionAmount = 1100,
    [Description("c_MirrorFresnelExponent")]
    c_MirrorFresnelExponent = 1101,
    [Description("c_MirrorFresnelBias")]
    c_MirrorFresnelBias = 1102,
    [Description("c_MirrorNormalTextureScale")]
    c_MirrorNormalTextureScale = 1103,
    [Description("c_MirrorNormalSpeedU")]
    c_MirrorNormalSpeedU = 1104,
    [Description("c_MirrorNormalSpeedV")]
    c_MirrorNormalSpeedV = 1105,
    [Description("c_MirrorFresnelBumpAmount")]
    c_MirrorFresnelBumpAmount = 1106,
    /// <summary>
    /// c_VtxDisp_X_Amplitude sits apart at 1119. The other eight c_VtxDisp members, including the
    /// rest of the X group, are at 1192 to 1199, so a lookup by range must cover both places.
    /// </summary>
    [Description("c_VtxDisp_X_Amplitude")]
    c_VtxDisp_X_Amplitude = 1119,
    /// <summary>
    /// The c_Window members fill 1120 to 1127, and nothing is named from 1128 to 1139.
    /// </summary>
    [Description("c_WindowRefractionBumpDistortionAmount")]
    c_WindowRefractionBumpDistortionAmount = 1120,
    [Description("c_WindowFresnelExponent")]
    c_WindowFresnelExponent = 1121,
    [Description("c_WindowFresnelBias")]
    c_WindowFresnelBias = 1122,
    [Description("c_WindowNormalTextureScale")]
    c_WindowNormalTextureScale = 1123,
    [Description("c_WindowNormalSpeedU")]
    c_WindowNormalSpeedU = 1124,
    [Description("c_WindowNormalSpeedV")]
    c_WindowNormalSpeedV = 1125,
    [Description("c_WindowFresnelBumpAmount")]
    c_WindowFresnelBumpAmount = 1126,
    [Description("c_WindowRefractionColorScale")]
    c_WindowRefractionColorScale = 1127,
    /// <summary>
    /// The c_AEDistortion members occupy 1140 to 1149. The three normal scales come first, then the
    /// U and V speeds interleaved per index (U0 = 1143, V0 = 1144, up to V2 = 1148), then the
    /// amount at 1149.
    /// </summary>
    [Description("c_AEDistortionNormalScale0")]
    c_AEDistortionNormalScale0 = 1140,
    [Description("c_AEDistortionNormalScale1")]
    c_AEDistortionNormalScale1 = 1141,
    [Description("c_AEDistortionNormalScale2")]
    c_AEDistortionNormalScale2 = 1142,
    [Description("c_AEDistortionNormalUSpeed0")]
    c_AEDistortionNormalUSpeed0 = 1143,
    [Description("c_AEDistortionNormalVSpeed0")]
    c_AEDistortionNormalVSpeed0 = 1144,
    [Description("c_AEDistortionNormalUSpeed1")]
    c_AEDistortionNormalUSpeed1 = 1145,
    [Description("c_AEDistortionNormalVSpeed1")]
    c_AEDistortionNormalVSpeed1 = 1146,
    [Description("c_AEDistortionNormalUSpeed2")]
    c_AEDistortionNormalUSpeed2 = 1147,
    [Description("c_AEDistortionNormalVSpeed2")]
    c_AEDistortionNormalVSpeed2 = 1148,
    [Description("c_AEDistortionAmount")]
    c_AEDistortionAmount = 1149,
    /// <summary>
    /// c_HeatDistortionAmount stands alone at 1160, and both 1150 to 1159 and 1161 to 1169 are
    /// unnamed.
    /// </summary>
    [Description("c_HeatDistortionAmount")]
    c_HeatDistortionAmount = 1160,
    [Description("c_WaterShorelineMaxDepth")]
    c_WaterShorelineMaxDepth = 1170,
    [Description("c_WaterFogMinDepth")]
    c_WaterFogMinDepth = 1171,
    /// <summary>
    /// The value 1172 is skipped between c_WaterFogMinDepth and this member, so casting 1172 to
    /// this enum gives a value with no name.
    /// </summary>
    [Description("c_WaterFogDepthFactor")]
    c_WaterFogDepthFactor = 1173,
    [Description("c_DepthBlendFactor")]
    c_DepthBlendFactor = 1174,
    [Description("c_TieDye_Power")]
    c_TieDye_Power = 1175,
    [Description("c_TieDye_Offset")]
    c_TieDye_Offset = 1176,
    [Description("c_TieDye_Whiteness")]
    c_TieDye_Whiteness = 1177,
    [Description("c_Wind_MaxDisplacement")]
    c_Wind_MaxDisplacement = 1178,
    [Description("c_Wind_VerticalMotion")]
    c_Wind_VerticalMotion = 1179,
    [Description("c_Wind_Phase")]
    c_Wind_Phase = 1180,
    /// <summary>
    /// The value 1181 is skipped here. From this member the numbers run without a gap to 1207, the
    /// end of the 1000 band.
    /// </summary>
    [Description("c_WaterFoamOffsetU")]
    c_WaterFoamOffsetU = 1182,
    [Description("c_WaterFoamOffsetV")]
    c_WaterFoamOffsetV = 1183,
    [Description("c_WaterFoamTileU")]
    c_WaterFoamTileU = 1184,
    [Description("c_WaterFoamTileV")]
    c_WaterFoamTileV = 1185,
    [Description("c_WaterDepthOffsetU")]
    c_WaterDepthOffsetU = 1186,
    [Description("c_WaterDepthOffsetV")]
    c_WaterDepthOffsetV = 1187,
    [Description("c_NormalWaveRotation")]
    c_NormalWaveRotation = 1188,
    [Description("c_DepthBasedOpacityOffset")]
    c_DepthBasedOpacityOffset = 1189,
    [Description("c_FoamAlphaFadeFactor")]
    c_FoamAlphaFadeFactor = 1190,
    [Description("DyeDarkenAmount")]
    DyeDarkenAmount = 1191,
    [Description("c_VtxDisp_X_Frequency")]
    c_VtxDisp_X_Frequency = 1192,
    [Description("c_VtxDisp_X_Speed")]
    c_VtxDisp_X_Speed = 1193,
    [Description("c_VtxDisp_Y_Amplitude")]
    c_VtxDisp_Y_Amplitude = 1194,
    [Description("c_VtxDisp_Y_Frequency")]
    c_VtxDisp_Y_Frequency = 1195,
    [Description("c_VtxDisp_Y_Speed")]
    c_VtxDisp_Y_Speed = 1196,
    [Description("c_VtxDisp_Z_Amplitude")]
    c_VtxDisp_Z_Amplitude = 1197,
    [Description("c_VtxDisp_Z_Frequency")]
    c_VtxDisp_Z_Frequency = 1198,
    [Description("c_VtxDisp_Z_Speed")]
    c_VtxDisp_Z_Speed = 1199,
    [Description("c_TriplanarTextureScale")]
    c_TriplanarTextureScale = 1200,
    [Description("c_SnowBlendingEdgeFactor")]
    c_SnowBlendingEdgeFactor = 1201,
    [Description("c_SnowBlendingOpacity")]
    c_SnowBlendingOpacity = 1202,
    [Description("c_AlphaBlendMax")]
    c_AlphaBlendMax = 1203,
    /// <summary>
    /// The four lobe values close the 1000 band, alternating lobe 1 and lobe 2: heights at 1204 and
    /// 1205, then widths at 1206 and 1207.
    /// </summary>
    [Description("c_SpecularPower_AnisoLobe1_Height")]
    c_SpecularPower_AnisoLobe1_Height = 1204,
    [Description("c_SpecularPower_AnisoLobe2_Height")]
    c_SpecularPower_AnisoLobe2_Height = 1205,
    [Description("c_SpecularPower_AnisoLobe1_Width")]
    c_SpecularPower_AnisoLobe1_Width = 1206,
    [Description("c_SpecularPower_AnisoLobe2_Width")]
    c_SpecularPower_AnisoLobe2_Width = 1207,
    /// <summary>
    /// The 2000 band holds the color members from DiffuseColor at 2000 to GlowColor at 2014. The
    /// value 2012 is skipped, so c_MaterialDyeColor2 is 2013 rather than following on from
    /// c_WaterShorelineColor at 2011.
    /// </summary>
    [Description("DiffuseColor")]
    DiffuseColor = 2000,
    [Description("SpecularColor")]
    SpecularColor = 2001,
    [Description("ReflectionColor")]
    ReflectionColor = 2002,
    [Description("DyeColor")]
    DyeColor = 2003,
    [Description("c_WaterDeepColor")]
    c_WaterDeepColor = 2004,
    [Description("c_WaterShallowColor")]
    c_WaterShallowColor = 2005,
    [Description("c_WaterSpecularColor")]
    c_WaterSpecularColor = 2006,
    [Description("c_WaterNearColor")]
    c_WaterNearColor = 2007,
    [Description("c_WaterFarColor")]
    c_WaterFarColor = 2008,
    [Description("c_WaterColor")]
    c_WaterColor = 2009,
    [Description("c_WaterFogColor")]
    c_WaterFogColor = 2010,
    [Description("c_WaterShorelineColor")]
    c_WaterShorelineColor = 2011,
    [Description("c_MaterialDyeColor2")]
    c_MaterialDyeColor2 = 2013,
    [Description("GlowColor")]
    GlowColor = 2014,
    /// <summary>
    /// The 3000 band holds the members named as maps or textures. DiffuseMap n = 2999 + n, so
    /// DiffuseMap is 3000 and DiffuseMap8 is 3007. Values 3008 and 3009 have no name.
    /// </summary>
    [Description("DiffuseMap")]
    DiffuseMap = 3000,
    [Description("DiffuseMap2")]
    DiffuseMap2 = 3001,
    [Description("DiffuseMap3")]
    DiffuseMap3 = 3002,
    [Description("DiffuseMap4")]
    DiffuseMap4 = 3003,
    [Description("DiffuseMap5")]
    DiffuseMap5 = 3004,
    [Description("DiffuseMap6")]
    DiffuseMap6 = 3005,
    [Description("DiffuseMap7")]
    DiffuseMap7 = 3006,
    [Description("DiffuseMap8")]
    DiffuseMap8 = 3007,
    /// <summary>
    /// From 3010 onward, 3012, 3023 and 3025 are skipped, so neighbouring members don't always
    /// differ by one.
    /// </summary>
    [Description("DetailMap")]
    DetailMap = 3010,
    [Description("NormalMap")]
    NormalMap = 3011,
    [Description("GlowMap")]
    GlowMap = 3013,
    [Description("DetailNormalMap")]
    DetailNormalMap = 3014,
    [Description("EnvironmentMap")]
    EnvironmentMap = 3015,
    [Description("FakeSpecularEnvMap")]
    FakeSpecularEnvMap = 3016,
    [Description("VerticalPaletteMap")]
    VerticalPaletteMap = 3017,
    [Description("EmissiveMap")]
    EmissiveMap = 3018,
    [Description("BakedLightingMap")]
    BakedLightingMap = 3019,
    [Description("OpacityAlphaMap")]
    OpacityAlphaMap = 3020,
    [Description("GlossAlphaMap")]
    GlossAlphaMap = 3021,
    [Description("TerrainMaskTexture")]
    TerrainMaskTexture = 3022,
    [Description("DyeAlphaMap")]
    DyeAlphaMap = 3024,
    [Description("DistortionMap")]
    DistortionMap = 3026,
    /// <summary>
    /// A wide gap from 3027 to 3074 separates DistortionMap from the last five map members, which
    /// sit at 3075 to 3079.
    /// </summary>
    [Description("WaterFlowMap")]
    WaterFlowMap = 3075,
    [Description("TieDyeColorMap")]
    TieDyeColorMap = 3076,
    [Description("SphereMap")]
    SphereMap = 3077,
    [Description("NormalMap2")]
    NormalMap2 = 3078,
    [Description("WaterFoamMap")]
    WaterFoamMap = 3079,
    /// <summary>
    /// The 4000 band runs from 4000 to 4007 with no gap. Obsolete0 still holds 4000, so a uint of
    /// 4000 maps to that name.
    /// </summary>
    [Description("Obsolete0")]
    Obsolete0 = 4000,
    [Description("DepthTest")]
    DepthTest = 4001,
    [Description("DepthWrite")]
    DepthWrite = 4002,
    [Description("DoubleSided")]
    DoubleSided = 4003,
    [Description("AlphaTest")]
    AlphaTest = 4004,
    [Description("DiffuseMapWrapU")]
    DiffuseMapWrapU = 4005,
    [Description("DiffuseMapWrapV")]
    DiffuseMapWrapV = 4006,
    [Description("AlphaBlendPass")]
    AlphaBlendPass = 4007,
}
