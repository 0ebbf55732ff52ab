using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

#nullable enable
#pragma warning disable CS8632 // Allow annotations outside directives
#pragma warning disable CS1584 // Ignore malformed XML comments
#pragma warning disable CS1658 // Ignore version-based XML comment warnings

/// <summary>
/// DDO Client 'Uniquedb' Type
/// </summary>
[EnumSource(0x28000002)]
public enum Uniquedb : uint
{
    /// <summary>
    /// Undefined Uniquedb
    /// </summary>
    [Description("Undef")]
    Undef = 0x00000000,

    /// <inheritdoc cref="Render_DistantSpriteBillboardsMaterialTemplate"/>
    [Description("SkyGradientMesh")]
    SkyGradientMesh = 0x06000000,

    /// <inheritdoc cref="DnDCameraState"/>
    [Description("DefaultThirdPersonCameraState")]
    DefaultThirdPersonCameraState = 0x08000006,

    /// <summary>
    /// Legacy Camera State for DnD Mode
    /// </summary>
    [Description("DnDCameraState")]
    DnDCameraState = 0x08000006,

    /// <inheritdoc cref="DnDCameraState"/>
    [Description("DefaultCameraState")]
    DefaultCameraState = 0x08000007,

    /// <inheritdoc cref="DnDCameraState"/>
    [Description("DefaultFirstPersonCameraState")]
    DefaultFirstPersonCameraState = 0x08000008,

    /// <inheritdoc cref="DnDCameraState"/>
    [Description("DefaultFlightCameraState")]
    DefaultFlightCameraState = 0x08000009,

    /// <inheritdoc cref="PlacesTable"/>
    [Description("SegmentTable")]
    SegmentTable = 0x0E000002,

    /// <summary>
    /// Records of all places in the world.
    /// </summary>
    [Description("PlacesTable")]
    PlacesTable = 0x0E000004,

    /// <inheritdoc cref="PlacesTable"/>
    [Description("MapNotes")]
    MapNotes = 0x0E000006,

    /// <summary>
    /// Name Filter Table
    /// </summary>
    [Description("NameFilterTable")]
    NameFilterTable = 0x0E200000,

    /// <summary>
    /// Taboo Table
    /// </summary>
    [Description("TabooTable")]
    TabooTable = 0x0EBADA55,

    /// <inheritdoc cref="RenderLODClasses"/>
    [Description("DungeonAppearanceTable")]
    DungeonAppearanceTable = 0x20000000,

    /// <inheritdoc cref="UIScene_Pregame_Propel"/>
    [Description("UIScene_Pregame")]
    UIScene_Pregame = 0x2100002A,

    /// <summary>
    /// UI Scene for Propel Server
    /// </summary>
    [Description("UIScene_Pregame_Propel")]
    UIScene_Pregame_Propel = 0x2100002B,

    /// <summary>
    /// UI Scene for Forgotten Realms Server
    /// </summary>
    [Description("UIScene_Pregame_ForgottenRealms")]
    UIScene_Pregame_ForgottenRealms = 0x21000030,

    /// <summary>
    /// UI Scene for Myth Drannor Server
    /// </summary>
    [Description("UIScene_Pregame_MythDrannor")]
    UIScene_Pregame_MythDrannor = 0x21000036,

    /// <inheritdoc cref="Render_RainThunder3SoundEffect"/>
    [Description("Render_RainLoop0SoundEffect")]
    Render_RainLoop0SoundEffect = 0x2A000000,

    /// <inheritdoc cref="Render_RainThunder3SoundEffect"/>
    [Description("Render_RainThunder0SoundEffect")]
    Render_RainThunder0SoundEffect = 0x2A000001,

    /// <inheritdoc cref="Render_RainThunder3SoundEffect"/>
    [Description("Render_RainThunder1SoundEffect")]
    Render_RainThunder1SoundEffect = 0x2A000002,

    /// <inheritdoc cref="Render_RainThunder3SoundEffect"/>
    [Description("Render_RainThunder2SoundEffect")]
    Render_RainThunder2SoundEffect = 0x2A000003,

    /// <summary>
    /// Sound Effect Played During Rain Thunder
    /// </summary>
    [Description("Render_RainThunder3SoundEffect")]
    Render_RainThunder3SoundEffect = 0x2A000004,

    /// <inheritdoc cref="Render_CharSelect0SoundEffect"/>
    [Description("Render_CharGen0SoundEffect")]
    Render_CharGen0SoundEffect = 0x2A000633,

    /// <summary>
    /// Sound Effect Played When You Enter Select Character
    /// </summary>
    [Description("Render_CharSelect0SoundEffect")]
    Render_CharSelect0SoundEffect = 0x2A000827,

    /// <summary>
    /// Sound Effect Played When AI Is Typing
    /// </summary>
    [Description("ChatMarker_TypingFeedback")]
    ChatMarker_TypingFeedback = 0x2A000852,

    /// <inheritdoc cref="ChatMarker_TypingFeedback"/>
    [Description("ChatMarker_TypingFeedback_02")]
    ChatMarker_TypingFeedback_02 = 0x2A000853,

    /// <summary>
    /// Sound Effect Played When Thunder Clapped
    /// </summary>
    [Description("Render_ThunderClap0SoundEffect")]
    Render_ThunderClap0SoundEffect = 0x2A00328C,

    /// <inheritdoc cref="Render_ThunderClap0SoundEffect"/>
    [Description("Render_ThunderClap1SoundEffect")]
    Render_ThunderClap1SoundEffect = 0x2A00328D,

    /// <inheritdoc cref="Render_ThunderClap0SoundEffect"/>
    [Description("Render_ThunderClap2SoundEffect")]
    Render_ThunderClap2SoundEffect = 0x2A00328E,

    /// <inheritdoc cref="Render_ThunderClap0SoundEffect"/>
    [Description("Render_ThunderClap3SoundEffect")]
    Render_ThunderClap3SoundEffect = 0x2A00328F,

    /// <inheritdoc cref="Render_ThunderClap0SoundEffect"/>
    [Description("Render_ThunderClap4SoundEffect")]
    Render_ThunderClap4SoundEffect = 0x2A003290,

    /// <inheritdoc cref="Render_ThunderClap0SoundEffect"/>
    [Description("Render_ThunderClap5SoundEffect")]
    Render_ThunderClap5SoundEffect = 0x2A003291,

    /// <inheritdoc cref="DailyReward_chest_gold_SoundEffect"/>
    [Description("DailyReward_chest_silver_SoundEffect")]
    DailyReward_chest_silver_SoundEffect = 0x2A0059A3,

    /// <summary>
    /// Sound Effect Played When Collect Daily Reward
    /// </summary>
    [Description("DailyReward_chest_gold_SoundEffect")]
    DailyReward_chest_gold_SoundEffect = 0x2A0059A4,

    /// <inheritdoc cref="DailyReward_chest_gold_SoundEffect"/>
    [Description("DailyReward_low_tier_reward_01_SoundEffect")]
    DailyReward_low_tier_reward_01_SoundEffect = 0x2A0059A5,

    /// <inheritdoc cref="DailyReward_chest_gold_SoundEffect"/>
    [Description("DailyReward_med_tier_reward_01_SoundEffect")]
    DailyReward_med_tier_reward_01_SoundEffect = 0x2A0059A6,

    /// <inheritdoc cref="DailyReward_chest_gold_SoundEffect"/>
    [Description("DailyReward_high_tier_reward_01_SoundEffect")]
    DailyReward_high_tier_reward_01_SoundEffect = 0x2A0059A7,

    /// <inheritdoc cref="DailyReward_chest_gold_SoundEffect"/>
    [Description("DailyReward_dice_gamble_01_SoundEffect")]
    DailyReward_dice_gamble_01_SoundEffect = 0x2A0059A8,

    /// <inheritdoc cref="Render_Mat_Unlit_OpacityAlphaTex_NoFog"/>
    [Description("VPAutoGlareMaterialTemplate")]
    VPAutoGlareMaterialTemplate = 0x2B000001,

    /// <inheritdoc cref="Render_Mat_Unlit_OpacityAlphaTex_NoFog"/>
    [Description("VPFrameBufferBloomMaterialTemplate")]
    VPFrameBufferBloomMaterialTemplate = 0x2B000002,

    /// <inheritdoc cref="Render_Mat_Unlit_OpacityAlphaTex_NoFog"/>
    [Description("VPGlareBlurFilterMaterialTemplate")]
    VPGlareBlurFilterMaterialTemplate = 0x2B000003,

    /// <inheritdoc cref="Render_DistantSpriteMaterialTemplate"/>
    [Description("Render_DistantSpriteMaterialTemplate")]
    Render_DistantSpriteMaterialTemplate = 0x2B000004,

    /// <summary>
    /// Material for Blur Filter
    /// </summary>
    [Description("DX9BlurFilterMaterialTemplate")]
    DX9BlurFilterMaterialTemplate = 0x2B000031,

    /// <inheritdoc cref="DecalDynamicLightMaterial"/>
    [Description("BakedShadowMaterialTemplate")]
    BakedShadowMaterialTemplate = 0x2B000042,

    /// <inheritdoc cref="FrillMaterial_DepthFade_PreLit_Anim"/>
    [Description("FrillMaterial_DepthFade_PreLit_NoAnim_Alpha")]
    FrillMaterial_DepthFade_PreLit_NoAnim_Alpha = 0x2B00004A,

    /// <inheritdoc cref="FrillMaterial_DepthFade_PreLit_Anim"/>
    [Description("FrillMaterial_DepthFade_PreLit_Anim_Alpha")]
    FrillMaterial_DepthFade_PreLit_Anim_Alpha = 0x2B00004B,

    /// <summary>
    /// Material for Frill Entities
    /// </summary>
    [Description("FrillMaterial_Opaque_DepthScale_PreLit_NoAnim_Alpha")]
    FrillMaterial_Opaque_DepthScale_PreLit_NoAnim_Alpha = 0x2B00004C,

    /// <inheritdoc cref="FrillMaterial_Opaque_DepthScale_PreLit_NoAnim_Alpha"/>
    [Description("FrillMaterial_Opaque_DepthScale_PreLit_Anim_Alpha")]
    FrillMaterial_Opaque_DepthScale_PreLit_Anim_Alpha = 0x2B00004D,

    /// <inheritdoc cref="FrillMaterial_DepthFade_PreLit_Anim"/>
    [Description("FrillMaterial_DepthFade_PreLit_NoAnim")]
    FrillMaterial_DepthFade_PreLit_NoAnim = 0x2B00004E,

    /// <inheritdoc cref="FrillMaterial_DepthFade_PreLit_Anim"/>
    [Description("FrillMaterial_DepthFade_PreLit_Anim")]
    FrillMaterial_DepthFade_PreLit_Anim = 0x2B00004F,

    /// <inheritdoc cref="FrillMaterial_Opaque_DepthScale_PreLit_NoAnim_Alpha"/>
    [Description("FrillMaterial_Opaque_DepthScale_PreLit_NoAnim")]
    FrillMaterial_Opaque_DepthScale_PreLit_NoAnim = 0x2B000050,

    /// <inheritdoc cref="FrillMaterial_Opaque_DepthScale_PreLit_NoAnim_Alpha"/>
    [Description("FrillMaterial_Opaque_DepthScale_PreLit_Anim")]
    FrillMaterial_Opaque_DepthScale_PreLit_Anim = 0x2B000051,

    /// <inheritdoc cref="Render_SpriteNormalGenAlphaMaterialTemplate"/>
    [Description("Render_SpriteNormalGenMaterialTemplate")]
    Render_SpriteNormalGenMaterialTemplate = 0x2B000096,

    /// <summary>
    /// Material for Nomal Gen
    /// </summary>
    [Description("Render_SpriteNormalGenAlphaMaterialTemplate")]
    Render_SpriteNormalGenAlphaMaterialTemplate = 0x2B000097,

    /// <summary>
    /// Normal of Distant Landscape
    /// </summary>
    [Description("Render_DistantLandscapeMaterialTemplate_NormalMapped")]
    Render_DistantLandscapeMaterialTemplate_NormalMapped = 0x2B0000E8,

    /// <inheritdoc cref="Render_DistantLandscapeMaterialTemplate_NormalMapped"/>
    [Description("Render_DistantSpriteBillboardsMaterialTemplate")]
    Render_DistantSpriteBillboardsMaterialTemplate = 0x2B0000EA,

    /// <summary>
    /// No Fog Unlit Material
    /// </summary>
    [Description("Render_Mat_Unlit_NoFog")]
    Render_Mat_Unlit_NoFog = 0x2B000132,

    /// <summary>
    /// Streak Material
    /// </summary>
    [Description("Render_Mat_Streak_VtxColor_Additive")]
    Render_Mat_Streak_VtxColor_Additive = 0x2B00013E,

    /// <summary>
    /// Default For Material Check
    /// </summary>
    [Description("Render_DefaultMaterial")]
    Render_DefaultMaterial = 0x2B00013F,

    /// <summary>
    /// Debug
    /// </summary>
    [Description("Render_DebugShadowMaps")]
    Render_DebugShadowMaps = 0x2B000140,

    /// <summary>
    /// Shadow
    /// </summary>
    [Description("Render_ShadowSplitMapMaterial")]
    Render_ShadowSplitMapMaterial = 0x2B000141,

    /// <summary>
    /// Silhouette Material
    /// </summary>
    [Description("Render_SilhouetteMaterial")]
    Render_SilhouetteMaterial = 0x2B000142,

    /// <inheritdoc cref="Render_Mat_Unlit_NoFog"/>
    [Description("Render_Mat_DefaultDepthPass")]
    Render_Mat_DefaultDepthPass = 0x2B00018E,

    /// <summary>
    /// Depth Test Material
    /// </summary>
    [Description("Render_Mat_DepthTest")]
    Render_Mat_DepthTest = 0x2B00018F,

    /// <summary>
    /// World Edit Terrain Show Overlap
    /// </summary>
    [Description("Render_Mat_Terrain_DepthComplexity")]
    Render_Mat_Terrain_DepthComplexity = 0x2B000191,

    /// <inheritdoc cref="Render_Mat_Terrain_DepthComplexity"/>
    [Description("Render_Mat_Terrain_DepthComplexity_Blackout")]
    Render_Mat_Terrain_DepthComplexity_Blackout = 0x2B000192,

    /// <inheritdoc cref="Render_Mat_Unlit_VtxColor_NoFog"/>
    [Description("Render_Mat_Unlit_VtxColor_NoFog")]
    Render_Mat_Unlit_VtxColor_NoFog = 0x2B000249,

    /// <inheritdoc cref="Render_DistantLandscapeMaterialTemplate_NormalMapped"/>
    [Description("Render_DistantLandscapeMaterialTemplate")]
    Render_DistantLandscapeMaterialTemplate = 0x2B000251,

    /// <inheritdoc cref="Render_LandscapeNormalGenMaterialTemplate"/>
    [Description("Render_LandscapeNormalGenMaterialTemplate")]
    Render_LandscapeNormalGenMaterialTemplate = 0x2B000252,

    /// <summary>
    /// Decal Dynamic-Light Material, Alpha Passes (8)
    /// </summary>
    [Description("Render_Mat_DecalDynamicLight_AlphaPass")]
    Render_Mat_DecalDynamicLight_AlphaPass = 0x2B000253,

    /// <inheritdoc cref="Render_Mat_MipVis"/>
    [Description("Render_Mat_TextureDensityVis")]
    Render_Mat_TextureDensityVis = 0x2B000269,

    /// <summary>
    /// Show Mip Levels in Debug Build
    /// </summary>
    [Description("Render_Mat_MipVis")]
    Render_Mat_MipVis = 0x2B00026A,

    /// <summary>
    /// Show Normal Map Visibility in Debug Build
    /// </summary>
    [Description("Render_Mat_NormalMapVisibility")]
    Render_Mat_NormalMapVisibility = 0x2B00026B,

    /// <summary>
    /// Change Normal Map Strength to 150% in Debug Build
    /// </summary>
    [Description("Render_Mat_NormalMapStrength")]
    Render_Mat_NormalMapStrength = 0x2B00026C,

    /// <summary>
    /// Terrain Mat - XY Planar Projection
    /// </summary>
    [Description("Render_Mat_Terrain_XYProj_ColorTexSRT")]
    Render_Mat_Terrain_XYProj_ColorTexSRT = 0x2B000283,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndGlossTexSRT")]
    Render_Mat_Terrain_XYProj_ColorAndGlossTexSRT = 0x2B000284,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT")]
    Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT = 0x2B000285,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalTexSRT = 0x2B000286,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndGlossTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_XYProj_ColorAndGlossTexSRT_TSNormalTexSRT = 0x2B000287,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_TSNormalTexSRT = 0x2B000288,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XYProj_ColorTexSRT_BakedLightTex = 0x2B000289,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XYProj_ColorAndGlossTexSRT_BakedLightTex = 0x2B00028A,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_BakedLightTex = 0x2B00028B,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B00028C,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndGlossTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XYProj_ColorAndGlossTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B00028D,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B00028E,

    /// <summary>
    /// Terrain Mat - XZ Planar Projection
    /// </summary>
    [Description("Render_Mat_Terrain_XZProj_ColorTexSRT")]
    Render_Mat_Terrain_XZProj_ColorTexSRT = 0x2B00028F,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndGlossTexSRT")]
    Render_Mat_Terrain_XZProj_ColorAndGlossTexSRT = 0x2B000290,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT")]
    Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT = 0x2B000291,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_XZProj_ColorTexSRT_TSNormalTexSRT = 0x2B000292,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndGlossTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_XZProj_ColorAndGlossTexSRT_TSNormalTexSRT = 0x2B000293,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_TSNormalTexSRT = 0x2B000294,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XZProj_ColorTexSRT_BakedLightTex = 0x2B000295,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XZProj_ColorAndGlossTexSRT_BakedLightTex = 0x2B000296,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_BakedLightTex = 0x2B000297,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XZProj_ColorTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B000298,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndGlossTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XZProj_ColorAndGlossTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B000299,

    /// <inheritdoc cref="Render_Mat_Terrain_XZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B00029A,

    /// <summary>
    /// Terrain Mat - YZ Planar Projection
    /// </summary>
    [Description("Render_Mat_Terrain_YZProj_ColorTexSRT")]
    Render_Mat_Terrain_YZProj_ColorTexSRT = 0x2B00029B,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndGlossTexSRT")]
    Render_Mat_Terrain_YZProj_ColorAndGlossTexSRT = 0x2B00029C,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT")]
    Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT = 0x2B00029D,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_YZProj_ColorTexSRT_TSNormalTexSRT = 0x2B00029E,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndGlossTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_YZProj_ColorAndGlossTexSRT_TSNormalTexSRT = 0x2B00029F,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_TSNormalTexSRT")]
    Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_TSNormalTexSRT = 0x2B0002A0,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorTexSRT_BakedLightTex")]
    Render_Mat_Terrain_YZProj_ColorTexSRT_BakedLightTex = 0x2B0002A1,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_YZProj_ColorAndGlossTexSRT_BakedLightTex = 0x2B0002A2,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_BakedLightTex")]
    Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_BakedLightTex = 0x2B0002A3,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_YZProj_ColorTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B0002A4,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndGlossTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_YZProj_ColorAndGlossTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B0002A5,

    /// <inheritdoc cref="Render_Mat_Terrain_YZProj_ColorTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_BakedLightTex")]
    Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_BakedLightTex = 0x2B0002A6,

    /// <summary>
    /// Terrain Overlay Mat - XY Planar Projection
    /// </summary>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex = 0x2B0002A7,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndGlossTexSRT_OpacityAlphaTex = 0x2B0002A8,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_OpacityAlphaTex = 0x2B0002A9,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002AA,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002AB,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002AC,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002AD,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002AE,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002AF,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002B0,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002B1,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002B2,

    /// <summary>
    /// Terrain Overlay Mat - XZ Planar Projection
    /// </summary>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex = 0x2B0002B3,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndGlossTexSRT_OpacityAlphaTex = 0x2B0002B4,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_OpacityAlphaTex = 0x2B0002B5,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002B6,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002B7,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002B8,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002B9,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002BA,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002BB,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002BC,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002BD,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002BE,

    /// <summary>
    /// Terrain Overlay Mat - YZ Planar Projection
    /// </summary>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex = 0x2B0002BF,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndGlossTexSRT_OpacityAlphaTex = 0x2B0002C0,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_OpacityAlphaTex = 0x2B0002C1,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002C2,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002C3,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex = 0x2B0002C4,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002C5,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002C6,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002C7,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002C8,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndGlossTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002C9,

    /// <inheritdoc cref="Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_OpacityAlphaTex"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_TSNormalTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B0002CA,

    /// <inheritdoc cref="Render_Mat_Unlit_VtxColor_NoFog"/>
    [Description("Render_Mat_Unlit_ColorTex_NoFog")]
    Render_Mat_Unlit_ColorTex_NoFog = 0x2B0002CB,

    /// <summary>
    /// Uses Color Tex SRT
    /// </summary>
    [Description("Render_Mat_Unlit_ColorTexSRT_NoFog")]
    Render_Mat_Unlit_ColorTexSRT_NoFog = 0x2B0002CC,

    /// <inheritdoc cref="Render_Mat_Unlit_VtxColor_NoFog"/>
    [Description("Render_Mat_Unlit_ColorAndOpacityTex_NoFog")]
    Render_Mat_Unlit_ColorAndOpacityTex_NoFog = 0x2B0002CD,

    /// <inheritdoc cref="Render_Mat_Unlit_ColorTexSRT_NoFog"/>
    [Description("Render_Mat_Unlit_ColorAndOpacityTexSRT_NoFog")]
    Render_Mat_Unlit_ColorAndOpacityTexSRT_NoFog = 0x2B0002CE,

    /// <inheritdoc cref="Render_Mat_Unlit_VtxColor_NoFog"/>
    [Description("Render_Mat_Unlit_OpacityAlphaTex_NoFog")]
    Render_Mat_Unlit_OpacityAlphaTex_NoFog = 0x2B0002CF,

    /// <inheritdoc cref="Render_Mat_Unlit_ColorTexSRT_NoFog"/>
    [Description("Render_Mat_Unlit_ColorTexSRT_OpacityAlphaTex_MultiplyOpacity_NoFog")]
    Render_Mat_Unlit_ColorTexSRT_OpacityAlphaTex_MultiplyOpacity_NoFog = 0x2B0002D0,

    /// <inheritdoc cref="Render_Mat_Unlit_ColorTexSRT_NoFog"/>
    [Description("Render_Mat_Unlit_ColorAndOpacityTexSRT_OpacityAlphaTex_MultiplyOpacity_NoFog")]
    Render_Mat_Unlit_ColorAndOpacityTexSRT_OpacityAlphaTex_MultiplyOpacity_NoFog = 0x2B0002D0,

    /// <inheritdoc cref="Render_Mat_Unlit_VtxColor_NoFog"/>
    [Description("Render_Mat_Unlit_ColorTex_OpacityAlphaTex_MultiplyOpacity_NoFog")]
    Render_Mat_Unlit_ColorTex_OpacityAlphaTex_MultiplyOpacity_NoFog = 0x2B0002D1,

    /// <inheritdoc cref="Render_Mat_Unlit_ColorTexSRT_NoFog"/>
    [Description("Render_Mat_Unlit_ColorAndOpacityTex_OpacityAlphaTex_MultiplyOpacity_NoFog")]
    Render_Mat_Unlit_ColorAndOpacityTex_OpacityAlphaTex_MultiplyOpacity_NoFog = 0x2B0002D1,

    /// <summary>
    /// Furniture Mesh Materials
    /// </summary>
    [Description("Render_Mat_Lighting_ColorTex")]
    Render_Mat_Lighting_ColorTex = 0x2B0002D2,

    /// <summary>
    /// Mesh Materials
    /// </summary>
    [Description("Render_MeshCombinerOpaqueMaterialTemplate")]
    Render_MeshCombinerOpaqueMaterialTemplate = 0x2B0002D2,

    /// <inheritdoc cref="Render_Mat_Lighting_ColorTex"/>
    [Description("Render_Mat_Lighting_ColorTex_TSNormalTex")]
    Render_Mat_Lighting_ColorTex_TSNormalTex = 0x2B0002D3,

    /// <inheritdoc cref="Render_Mat_Lighting_ColorTex"/>
    [Description("Render_Mat_Lighting_ColorTex_ColorTex2_AddSignedColor")]
    Render_Mat_Lighting_ColorTex_ColorTex2_AddSignedColor = 0x2B0002D4,

    /// <inheritdoc cref="Render_Mat_Unlit_ColorAndOpacityTex_NoFog"/>
    [Description("Render_Mat_Unlit_ColorAndOpacityTex_VtxColor_NoFog")]
    Render_Mat_Unlit_ColorAndOpacityTex_VtxColor_NoFog = 0x2B0002D5,

    /// <inheritdoc cref="Render_Mat_Unlit_OpacityAlphaTex_NoFog"/>
    [Description("Render_Mat_Unlit_OpacityAlphaTex_VtxColor_NoFog")]
    Render_Mat_Unlit_OpacityAlphaTex_VtxColor_NoFog = 0x2B0002D6,

    /// <summary>
    /// Mesh Materials
    /// </summary>
    [Description("Render_MeshCombinerTransparentMaterialTemplate")]
    Render_MeshCombinerTransparentMaterialTemplate = 0x2B0002D7,

    /// <inheritdoc cref="Render_Mat_AlphaFade"/>
    [Description("Render_Mat_AlphaFade")]
    Render_Mat_AlphaFade = 0x2B000355,

    /// <inheritdoc cref="Render_DistantSpriteBillboardsMaterialTemplate"/>
    [Description("Render_UnlitNoFogDistantSpriteBillboardsMaterialTemplate")]
    Render_UnlitNoFogDistantSpriteBillboardsMaterialTemplate = 0x2B000356,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT")]
    Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT = 0x2B0003F2,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT")]
    Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT = 0x2B0003F3,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT_BakedLightTex = 0x2B0003F4,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XYProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_BakedLightTex = 0x2B0003F5,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorTexSRT_TSNormalAndGlossTexSRT")]
    Render_Mat_Terrain_XZProj_ColorTexSRT_TSNormalAndGlossTexSRT = 0x2B0003F6,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT")]
    Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT = 0x2B0003F7,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorTexSRT_TSNormalAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XZProj_ColorTexSRT_TSNormalAndGlossTexSRT_BakedLightTex = 0x2B0003F8,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_XZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_BakedLightTex = 0x2B0003F9,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorTexSRT_TSNormalAndGlossTexSRT")]
    Render_Mat_Terrain_YZProj_ColorTexSRT_TSNormalAndGlossTexSRT = 0x2B0003FA,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT")]
    Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT = 0x2B0003FB,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorTexSRT_TSNormalAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_YZProj_ColorTexSRT_TSNormalAndGlossTexSRT_BakedLightTex = 0x2B0003FC,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_BakedLightTex")]
    Render_Mat_Terrain_YZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_BakedLightTex = 0x2B0003FD,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex = 0x2B0003FE,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex = 0x2B0003FF,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B000400,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XYProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B000401,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex = 0x2B000402,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex = 0x2B000403,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B000404,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_XZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B000405,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex = 0x2B000406,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex = 0x2B000407,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B000408,

    /// <inheritdoc cref="Render_Mat_Terrain_XYProj_ColorTexSRT_TSNormalAndGlossTexSRT"/>
    [Description("Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex")]
    Render_Mat_Terrain_Overlay_YZProj_ColorAndOpacityTexSRT_TSNormalAndGlossTexSRT_OpacityAlphaTex_BakedLightTex = 0x2B000409,

    /// <summary>
    /// Gamma Post-Processing Materials Template
    /// </summary>
    [Description("VPFrameBufferGammaAdjustMaterialTemplate")]
    VPFrameBufferGammaAdjustMaterialTemplate = 0x2B00041D,

    /// <summary>
    /// HD Amibent Occlusion Shader
    /// </summary>
    [Description("ComputeShader_HDAmbientOcclusion")]
    ComputeShader_HDAmbientOcclusion = 0x2D000000,

    /// <summary>
    /// World Edit Water Simulation Shader
    /// </summary>
    [Description("ComputeShader_WaterSimulation")]
    ComputeShader_WaterSimulation = 0x2D000001,

    /// <summary>
    /// World Edit Water Interaction Shader
    /// </summary>
    [Description("ComputeShader_WaterInteraction")]
    ComputeShader_WaterInteraction = 0x2D000002,

    /// <inheritdoc cref="DecalDynamicLightMaterial"/>
    [Description("Render_RainStripMaterial")]
    Render_RainStripMaterial = 0x31000000,

    /// <summary>
    /// Physics Material
    /// </summary>
    [Description("Render_PhysicsVisualMaterial")]
    Render_PhysicsVisualMaterial = 0x31000001,

    /// <summary>
    /// Materials of Decal
    /// </summary>
    [Description("DecalDynamicLightMaterial")]
    DecalDynamicLightMaterial = 0x31000002,

    /// <inheritdoc cref="DecalDynamicLightMaterial"/>
    [Description("DecalDynamicLight2xMaterial")]
    DecalDynamicLight2xMaterial = 0x31000003,

    /// <inheritdoc cref="DecalDynamicLightMaterial"/>
    [Description("DecalDynamicLight4xMaterial")]
    DecalDynamicLight4xMaterial = 0x31000004,

    /// <inheritdoc cref="Render_RainStripMaterial"/>
    [Description("RainStripMaterial")]
    RainStripMaterial = 0x31000005,

    /// <inheritdoc cref="Render_DefaultDecalMaterial"/>
    [Description("Render_BlobShadowDecalMaterial")]
    Render_BlobShadowDecalMaterial = 0x3100019D,

    /// <summary>
    /// Materials of Decal
    /// </summary>
    [Description("Render_DefaultDecalMaterial")]
    Render_DefaultDecalMaterial = 0x310001EB,

    /// <summary>
    /// Material for Beam Head
    /// </summary>
    [Description("Render_DefaultBeamHeadMaterial")]
    Render_DefaultBeamHeadMaterial = 0x310001FF,

    /// <summary>
    /// Material for Beam Body
    /// </summary>
    [Description("Render_DefaultBeamBodyMaterial")]
    Render_DefaultBeamBodyMaterial = 0x31000200,

    /// <summary>
    /// Material for Beam Tail
    /// </summary>
    [Description("Render_DefaultBeamTailMaterial")]
    Render_DefaultBeamTailMaterial = 0x31000201,

    /// <inheritdoc cref="DecalDynamicLightMaterial"/>
    [Description("Render_SnowMaterial")]
    Render_SnowMaterial = 0x31001058,

    /// <inheritdoc cref="DecalDynamicLightMaterial"/>
    [Description("VolumeLight_Depth_MaterialInstance")]
    VolumeLight_Depth_MaterialInstance = 0x310022C9,

    /// <inheritdoc cref="DecalDynamicLightMaterial"/>
    [Description("VolumeLight_RadialBlur_MaterialInstance")]
    VolumeLight_RadialBlur_MaterialInstance = 0x310022CA,

    /// <summary>
    /// Define Refs to Render Levels of Detail
    /// </summary>
    [Description("RenderLODClasses")]
    RenderLODClasses = 0x32000000,

    /// <summary>
    /// Definitions for the master game properties.
    /// </summary>
    [Description("MasterProperty")]
    MasterProperty = 0x34000000,

    /// <inheritdoc cref="GRS_Player_Astral_Shards_Adjusted"/>
    [Description("GameTimeData")]
    GameTimeData = 0x35000000,

    /// <inheritdoc cref="CameraRainImpactParticleSystem"/>
    [Description("CameraRainTorrentParticleSystem")]
    CameraRainTorrentParticleSystem = 0x39000000,

    /// <summary>
    /// Camera FX Particle Systems
    /// </summary>
    [Description("CameraRainImpactParticleSystem")]
    CameraRainImpactParticleSystem = 0x39000001,

    /// <inheritdoc cref="CameraRainImpactParticleSystem"/>
    [Description("RainVaporParticleSystem")]
    RainVaporParticleSystem = 0x39000002,

    /// <inheritdoc cref="CameraRainImpactParticleSystem"/>
    [Description("WaterRipplesParticleSystem")]
    WaterRipplesParticleSystem = 0x39000003,

    /// <inheritdoc cref="CameraRainImpactParticleSystem"/>
    [Description("WaterBubblesParticleSystem")]
    WaterBubblesParticleSystem = 0x39000004,

    /// <inheritdoc cref="CameraRainImpactParticleSystem"/>
    [Description("RainGustParticleSystem")]
    RainGustParticleSystem = 0x39000283,

    /// <inheritdoc cref="CameraSnowImpactParticleSystem"/>
    [Description("CameraInBlizzardParticleSystem")]
    CameraInBlizzardParticleSystem = 0x39000855,

    /// <inheritdoc cref="CameraSnowImpactParticleSystem"/>
    [Description("CameraSnowImpactParticleSystem")]
    CameraSnowImpactParticleSystem = 0x39000856,

    /// <inheritdoc cref="CameraRainImpactParticleSystem"/>
    [Description("SnowGustParticleSystem")]
    SnowGustParticleSystem = 0x39000857,

    /// <inheritdoc cref="ConsoleOutputBackgroundTexture"/>
    [Description("ConsoleOutputBackgroundTexture")]
    ConsoleOutputBackgroundTexture = 0x40000000,

    /// <summary>
    /// Console Sidebar Panels
    /// </summary>
    [Description("ConsoleInputBackgroundTexture")]
    ConsoleInputBackgroundTexture = 0x40000001,

    /// <summary>
    /// Legacy Corona Textures
    /// </summary>
    [Description("Render_DefaultLightCoronaTexture")]
    Render_DefaultLightCoronaTexture = 0x40000002,

    /// <summary>
    /// Legacy Light Projector Textures
    /// </summary>
    [Description("Render_DefaultLightProjectorTexture")]
    Render_DefaultLightProjectorTexture = 0x40000003,

    /// <summary>
    /// Normal Textures
    /// </summary>
    [Description("Render_FlatNormalTexture")]
    Render_FlatNormalTexture = 0x400003CA,

    /// <summary>
    /// Regional Textures
    /// </summary>
    [Description("Render_TerrainFakeSpecularEnvMapTexture")]
    Render_TerrainFakeSpecularEnvMapTexture = 0x40000CD5,

    /// <summary>
    /// Inner Detail Textures
    /// </summary>
    [Description("Render_DistantLandscapeDetailTexture")]
    Render_DistantLandscapeDetailTexture = 0x400010C6,

    /// <summary>
    /// Regional Textures
    /// </summary>
    [Description("Render_OpaqueWhiteTexture")]
    Render_OpaqueWhiteTexture = 0x4000134A,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("BlockUI_MapSurface")]
    BlockUI_MapSurface = 0x41000000,

    /// <summary>
    /// UI Panel Icons
    /// </summary>
    [Description("Icon_Null")]
    Icon_Null = 0x41000149,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Pending")]
    Icon_Pending = 0x41000445,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_ErrorAlert")]
    Icon_ErrorAlert = 0x4100167C,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("QuestIcon_Default")]
    QuestIcon_Default = 0x41001B45,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Imbue_Fire")]
    Icon_Imbue_Fire = 0x41002162,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Imbue_Damaged")]
    Icon_Imbue_Damaged = 0x41002229,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Imbue_Broken")]
    Icon_Imbue_Broken = 0x4100222A,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Imbue_Good")]
    Icon_Imbue_Good = 0x410022C3,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Imbue_Poison")]
    Icon_Imbue_Poison = 0x410022C4,

    /// <inheritdoc cref="Icon_Imbue_Fire"/>
    [Description("Icon_Imbue_Acid")]
    Icon_Imbue_Acid = 0x410022C5,

    /// <inheritdoc cref="Icon_Imbue_Fire"/>
    [Description("Icon_Imbue_Sonic")]
    Icon_Imbue_Sonic = 0x410022C6,

    /// <inheritdoc cref="Icon_Imbue_Fire"/>
    [Description("Icon_Imbue_Electric")]
    Icon_Imbue_Electric = 0x410022C7,

    /// <inheritdoc cref="Icon_Imbue_Fire"/>
    [Description("Icon_Imbue_Cold")]
    Icon_Imbue_Cold = 0x410022C8,

    /// <inheritdoc cref="Icon_Imbue_Fire"/>
    [Description("Icon_Imbue_Force")]
    Icon_Imbue_Force = 0x410022C9,

    /// <inheritdoc cref="Icon_Imbue_Fire"/>
    [Description("Icon_Imbue_Water")]
    Icon_Imbue_Water = 0x410022CA,

    /// <inheritdoc cref="Icon_Imbue_Fire"/>
    [Description("Icon_Imbue_Disintegrate")]
    Icon_Imbue_Disintegrate = 0x410022CB,

    /// <summary>
    /// Game Map
    /// </summary>
    [Description("Icon_MajorDirection")]
    Icon_MajorDirection = 0x41002550,

    /// <inheritdoc cref="Icon_MajorDirection"/>
    [Description("Icon_MinorDirection")]
    Icon_MinorDirection = 0x41002551,

    /// <inheritdoc cref="Icon_MajorDirection"/>
    [Description("Icon_Blip_Yellow")]
    Icon_Blip_Yellow = 0x41002578,

    /// <inheritdoc cref="Icon_MajorDirection"/>
    [Description("Icon_Blip_Party_Member")]
    Icon_Blip_Party_Member = 0x41002579,

    /// <summary>
    /// Null Backgrounds of Items
    /// </summary>
    [Description("Icon_Background_Null")]
    Icon_Background_Null = 0x41002C99,

    /// <inheritdoc cref="Icon_Background_Null"/>
    [Description("Icon_Imbue_Negative")]
    Icon_Imbue_Negative = 0x41002C99,

    /// <inheritdoc cref="Icon_Background_Null"/>
    [Description("Icon_Imbue_Positive")]
    Icon_Imbue_Positive = 0x41002C99,

    /// <inheritdoc cref="Icon_Background_Null"/>
    [Description("Icon_Imbue_Light")]
    Icon_Imbue_Light = 0x41002C99,

    /// <inheritdoc cref="Icon_Background_Null"/>
    [Description("Icon_Imbue_Rock")]
    Icon_Imbue_Rock = 0x41002C99,

    /// <inheritdoc cref="Icon_Invisible"/>
    [Description("Icon_Invisible")]
    Icon_Invisible = 0x41002C99,

    /// <summary>
    /// Icons of Shortcut Bar
    /// </summary>
    [Description("Icon_ShortcutBar_1")]
    Icon_ShortcutBar_1 = 0x41002CA3,

    /// <inheritdoc cref="Icon_ShortcutBar_1"/>
    [Description("Icon_ShortcutBar_2")]
    Icon_ShortcutBar_2 = 0x41002CA4,

    /// <inheritdoc cref="Icon_ShortcutBar_1"/>
    [Description("Icon_ShortcutBar_3")]
    Icon_ShortcutBar_3 = 0x41002CA5,

    /// <inheritdoc cref="Icon_ShortcutBar_1"/>
    [Description("Icon_ShortcutBar_4")]
    Icon_ShortcutBar_4 = 0x41002CA6,

    /// <inheritdoc cref="Icon_ShortcutBar_1"/>
    [Description("Icon_ShortcutBar_5")]
    Icon_ShortcutBar_5 = 0x41002CA7,

    /// <inheritdoc cref="Icon_ShortcutBar_1"/>
    [Description("Icon_ShortcutBar_6")]
    Icon_ShortcutBar_6 = 0x41002CA8,

    /// <inheritdoc cref="Icon_ShortcutBar_1"/>
    [Description("Icon_ShortcutBar_7")]
    Icon_ShortcutBar_7 = 0x41002CA9,

    /// <inheritdoc cref="Icon_ShortcutBar_1"/>
    [Description("Icon_ShortcutBar_8")]
    Icon_ShortcutBar_8 = 0x41002CAA,

    /// <inheritdoc cref="Icon_ShortcutBar_1"/>
    [Description("Icon_ShortcutBar_9")]
    Icon_ShortcutBar_9 = 0x41002CAB,

    /// <summary>
    /// Item Bags Icons
    /// </summary>
    [Description("Icon_Slot_Stain")]
    Icon_Slot_Stain = 0x41002D12,

    /// <summary>
    /// Spell Book
    /// </summary>
    [Description("Icon_Spellbook_Class_Tab")]
    Icon_Spellbook_Class_Tab = 0x41003ECE,

    /// <summary>
    /// Item RealPhysicaly Imbue(15)
    /// </summary>
    [Description("Icon_Imbue_Mundane")]
    Icon_Imbue_Mundane = 0x41004735,

    /// <inheritdoc cref="Icon_Imbue_Mundane"/>
    [Description("Icon_Imbue_Magic")]
    Icon_Imbue_Magic = 0x41004736,

    /// <inheritdoc cref="Icon_Imbue_Mundane"/>
    [Description("Icon_Imbue_Evil")]
    Icon_Imbue_Evil = 0x41004737,

    /// <summary>
    /// Represents the actual color that results when a chat color behavior value is specified for an item. Default value (#F08A00 and 255 Alpha) is the same as the most Look @ Me colors
    /// </summary>
    [Description("ColorPicker_TextColor_Default")]
    ColorPicker_TextColor_Default = 0x41007CB0,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("SocialPanel_LFG_Icon")]
    SocialPanel_LFG_Icon = 0x41009016,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("SocialPanel_LFPMatches_Icon")]
    SocialPanel_LFPMatches_Icon = 0x410092CC,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("SocialPanel_GuildLeader_Icon")]
    SocialPanel_GuildLeader_Icon = 0x41009450,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("SocialPanel_GuildSuccessor_Icon")]
    SocialPanel_GuildSuccessor_Icon = 0x41009451,

    /// <inheritdoc cref="Icon_Imbue_Mundane"/>
    [Description("Icon_Imbue_Lawful")]
    Icon_Imbue_Lawful = 0x41009D56,

    /// <inheritdoc cref="Icon_Imbue_Mundane"/>
    [Description("Icon_Imbue_Chaotic")]
    Icon_Imbue_Chaotic = 0x41009D57,

    /// <inheritdoc cref="Icon_MajorDirection"/>
    [Description("ArenaScoring_Winner_Icon")]
    ArenaScoring_Winner_Icon = 0x4100BD7D,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Secured_Overlay")]
    Icon_Secured_Overlay = 0x4100BE77,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Human_Male")]
    Icon_Human_Male = 0x4100C335,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Dwarf_Male")]
    Icon_Dwarf_Male = 0x4100C336,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Elf_Male")]
    Icon_Elf_Male = 0x4100C337,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Warforged_Male")]
    Icon_Warforged_Male = 0x4100C338,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Drow_Male")]
    Icon_Drow_Male = 0x4100C339,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Human_Female")]
    Icon_Human_Female = 0x4100C33A,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Dwarf_Female")]
    Icon_Dwarf_Female = 0x4100C33B,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Elf_Female")]
    Icon_Elf_Female = 0x4100C33C,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Warforged_Female")]
    Icon_Warforged_Female = 0x4100C33D,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Drow_Female")]
    Icon_Drow_Female = 0x4100C33E,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Halfing_Male")]
    Icon_Halfing_Male = 0x4100C349,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Halfing_Female")]
    Icon_Halfing_Female = 0x4100C34A,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_NotSuitible")]
    Icon_NotSuitible = 0x4100D3B5,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Penalty")]
    Icon_Penalty = 0x4100D3B9,

    /// <inheritdoc cref="Icon_MajorDirection"/>
    [Description("ArenaScoring_RedFlag_Icon")]
    ArenaScoring_RedFlag_Icon = 0x4101F56B,

    /// <inheritdoc cref="Icon_MajorDirection"/>
    [Description("ArenaScoring_BlueFlag_Icon")]
    ArenaScoring_BlueFlag_Icon = 0x4101F56C,

    /// <summary>
    /// Ingredient Backgrounds of Items
    /// </summary>
    [Description("Icon_Background_Ingredient")]
    Icon_Background_Ingredient = 0x4101FB3C,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Overlay_AutoGather")]
    Icon_Overlay_AutoGather = 0x4101FCF5,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_HirelingComeRightAway")]
    Icon_HirelingComeRightAway = 0x4102969C,

    /// <inheritdoc cref="Icon_Hireling_Passive"/>
    [Description("Icon_HirelingPassive")]
    Icon_HirelingPassive = 0x4102969D,

    /// <inheritdoc cref="Icon_Hireling_Passive"/>
    [Description("Icon_HirelingStopBeingPassive")]
    Icon_HirelingStopBeingPassive = 0x4102969E,

    /// <inheritdoc cref="Icon_Hireling_Passive"/>
    [Description("Icon_HirelingStandStill")]
    Icon_HirelingStandStill = 0x4102969F,

    /// <inheritdoc cref="Icon_Hireling_Passive"/>
    [Description("Icon_HirelingStartMoving")]
    Icon_HirelingStartMoving = 0x410296A0,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_HirelingDefensiveMode")]
    Icon_HirelingDefensiveMode = 0x4102ADE6,

    /// <inheritdoc cref="Icon_HirelingComeRightAway"/>
    [Description("Icon_HirelingStandStillToggle")]
    Icon_HirelingStandStillToggle = 0x4102ADEE,

    /// <inheritdoc cref="Icon_HirelingComeRightAway"/>
    [Description("Icon_HirelingStartMovingToggle")]
    Icon_HirelingStartMovingToggle = 0x4102ADEF,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Floaty_DamageType_Acid")]
    Icon_Floaty_DamageType_Acid = 0x4102AF3A,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Bane")]
    Icon_Floaty_DamageType_Bane = 0x4102AF3B,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Cha")]
    Icon_Floaty_DamageType_Cha = 0x4102AF3C,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Chaos")]
    Icon_Floaty_DamageType_Chaos = 0x4102AF3D,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Cold")]
    Icon_Floaty_DamageType_Cold = 0x4102AF3E,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Con")]
    Icon_Floaty_DamageType_Con = 0x4102AF3F,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Dex")]
    Icon_Floaty_DamageType_Dex = 0x4102AF40,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Electric")]
    Icon_Floaty_DamageType_Electric = 0x4102AF41,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Evil")]
    Icon_Floaty_DamageType_Evil = 0x4102AF42,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Fire")]
    Icon_Floaty_DamageType_Fire = 0x4102AF43,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Force")]
    Icon_Floaty_DamageType_Force = 0x4102AF44,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Good")]
    Icon_Floaty_DamageType_Good = 0x4102AF45,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Int")]
    Icon_Floaty_DamageType_Int = 0x4102AF46,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Lawful")]
    Icon_Floaty_DamageType_Lawful = 0x4102AF47,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Light")]
    Icon_Floaty_DamageType_Light = 0x4102AF48,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Magic")]
    Icon_Floaty_DamageType_Magic = 0x4102AF49,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Negative")]
    Icon_Floaty_DamageType_Negative = 0x4102AF4A,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Positive")]
    Icon_Floaty_DamageType_Positive = 0x4102AF4B,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Repair")]
    Icon_Floaty_DamageType_Repair = 0x4102AF4C,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Sonic")]
    Icon_Floaty_DamageType_Sonic = 0x4102AF4D,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Str")]
    Icon_Floaty_DamageType_Str = 0x4102AF4E,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Wiz")]
    Icon_Floaty_DamageType_Wiz = 0x4102AF4F,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Killing")]
    Icon_Floaty_DamageType_Killing = 0x4102B59D,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Grazing")]
    Icon_Floaty_DamageType_Grazing = 0x4102BCCB,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("SocialPanel_GuildRewardUnlocked_Icon")]
    SocialPanel_GuildRewardUnlocked_Icon = 0x4102CE64,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("SocialPanel_GuildRewardLocked_Icon")]
    SocialPanel_GuildRewardLocked_Icon = 0x4102CE65,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_MarkedToSell_Overlay")]
    Icon_MarkedToSell_Overlay = 0x4102D9B2,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_HalfElf_Female")]
    Icon_HalfElf_Female = 0x4102E478,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_HalfElf_Male")]
    Icon_HalfElf_Male = 0x4102E47A,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_HalfOrc_Female")]
    Icon_HalfOrc_Female = 0x4102E47C,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_HalfOrc_Male")]
    Icon_HalfOrc_Male = 0x4102E47E,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_BuildPointRank_28")]
    Icon_BuildPointRank_28 = 0x4102E4F9,

    /// <inheritdoc cref="Icon_BuildPointRank_28"/>
    [Description("Icon_BuildPointRank_32")]
    Icon_BuildPointRank_32 = 0x4102E4FA,

    /// <inheritdoc cref="Icon_BuildPointRank_28"/>
    [Description("Icon_BuildPointRank_34")]
    Icon_BuildPointRank_34 = 0x4102E4FB,

    /// <inheritdoc cref="Icon_BuildPointRank_28"/>
    [Description("Icon_BuildPointRank_36")]
    Icon_BuildPointRank_36 = 0x4102E4FC,

    /// <summary>
    /// Floaty Bonus of Guild GxE
    /// </summary>
    [Description("Icon_Floaty_Bonus_Slayer")]
    Icon_Floaty_Bonus_Slayer = 0x4102F298,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_PointBlank")]
    Icon_Floaty_DamageType_PointBlank = 0x41030AE3,

    /// <inheritdoc cref="Icon_MarkedToSell_Overlay"/>
    [Description("Icon_Harmful_Overlay")]
    Icon_Harmful_Overlay = 0x41036ACB,

    /// <summary>
    /// Only when getting initial experience for the first time from a quest with no quest log entries
    /// </summary>
    [Description("Icon_XP_Quest_Reward")]
    Icon_XP_Quest_Reward = 0x4103DD27,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Acid"/>
    [Description("Icon_Floaty_DamageType_Poison")]
    Icon_Floaty_DamageType_Poison = 0x4103DE75,

    /// <inheritdoc cref="Icon_HalfElf_Female"/>
    [Description("Icon_Gnome_Male")]
    Icon_Gnome_Male = 0x4103FEBA,

    /// <inheritdoc cref="Icon_HalfElf_Female"/>
    [Description("Icon_Gnome_Female")]
    Icon_Gnome_Female = 0x4103FEBB,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Dragonborn_Male")]
    Icon_Dragonborn_Male = 0x41040840,

    /// <inheritdoc cref="Icon_Dragonborn_Male"/>
    [Description("Icon_Dragonborn_Female")]
    Icon_Dragonborn_Female = 0x41040841,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Aasimar_Male")]
    Icon_Aasimar_Male = 0x4104442A,

    /// <inheritdoc cref="Icon_Dragonborn_Male"/>
    [Description("Icon_Aasimar_Female")]
    Icon_Aasimar_Female = 0x4104442B,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_WildElf_Male")]
    Icon_WildElf_Male = 0x41047A75,

    /// <inheritdoc cref="Icon_Dragonborn_Male"/>
    [Description("Icon_WildElf_Female")]
    Icon_WildElf_Female = 0x41047A76,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Tiefling_Male")]
    Icon_Tiefling_Male = 0x41049E19,

    /// <inheritdoc cref="Icon_Tiefling_Male"/>
    [Description("Icon_Tiefling_Female")]
    Icon_Tiefling_Female = 0x41049E1A,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_PurpleDragonKnight_Male")]
    Icon_PurpleDragonKnight_Male = 0x4104C886,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Morninglord_Male")]
    Icon_Morninglord_Male = 0x4104C887,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Shadarkai_Male")]
    Icon_Shadarkai_Male = 0x4104C888,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Bladeforged_Male")]
    Icon_Bladeforged_Male = 0x4104C889,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_AasimarScourge_Male")]
    Icon_AasimarScourge_Male = 0x4104C88A,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_DeepGnome_Male")]
    Icon_DeepGnome_Male = 0x4104C88B,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_TieflingScoundrel_Male")]
    Icon_TieflingScoundrel_Male = 0x4104C88C,

    /// <inheritdoc cref="Icon_PurpleDragonKnight_Male"/>
    [Description("Icon_PurpleDragonKnight_Female")]
    Icon_PurpleDragonKnight_Female = 0x4104C88D,

    /// <inheritdoc cref="Icon_PurpleDragonKnight_Male"/>
    [Description("Icon_Morninglord_Female")]
    Icon_Morninglord_Female = 0x4104C88E,

    /// <inheritdoc cref="Icon_PurpleDragonKnight_Male"/>
    [Description("Icon_Shadarkai_Female")]
    Icon_Shadarkai_Female = 0x4104C88F,

    /// <inheritdoc cref="Icon_PurpleDragonKnight_Male"/>
    [Description("Icon_Bladeforged_Female")]
    Icon_Bladeforged_Female = 0x4104C890,

    /// <inheritdoc cref="Icon_PurpleDragonKnight_Male"/>
    [Description("Icon_AasimarScourge_Female")]
    Icon_AasimarScourge_Female = 0x4104C891,

    /// <inheritdoc cref="Icon_PurpleDragonKnight_Male"/>
    [Description("Icon_DeepGnome_Female")]
    Icon_DeepGnome_Female = 0x4104C892,

    /// <inheritdoc cref="Icon_PurpleDragonKnight_Male"/>
    [Description("Icon_TieflingScoundrel_Female")]
    Icon_TieflingScoundrel_Female = 0x4104C893,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Shifter_Male")]
    Icon_Shifter_Male = 0x41050605,

    /// <inheritdoc cref="Icon_Shifter_Male"/>
    [Description("Icon_Shifter_Female")]
    Icon_Shifter_Female = 0x41050606,

    /// <summary>
    /// If is Iconic Race
    /// </summary>
    [Description("Icon_ShifterIconic_Male")]
    Icon_ShifterIconic_Male = 0x41050607,

    /// <inheritdoc cref="Icon_ShifterIconic_Male"/>
    [Description("Icon_ShifterIconic_Female")]
    Icon_ShifterIconic_Female = 0x41050608,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Floaty_DamageType_Doublehit")]
    Icon_Floaty_DamageType_Doublehit = 0x410530AD,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Doublehit"/>
    [Description("Icon_Floaty_DamageType_Triplehit")]
    Icon_Floaty_DamageType_Triplehit = 0x410531EF,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Doublehit"/>
    [Description("Icon_Floaty_DamageType_Quadrahit")]
    Icon_Floaty_DamageType_Quadrahit = 0x410531F0,

    /// <inheritdoc cref="Icon_Floaty_DamageType_Doublehit"/>
    [Description("Icon_Floaty_DamageType_Pentahit")]
    Icon_Floaty_DamageType_Pentahit = 0x410531F1,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Tabaxi_Male")]
    Icon_Tabaxi_Male = 0x41055DAD,

    /// <inheritdoc cref="Icon_Tabaxi_Male"/>
    [Description("Icon_Tabaxi_Female")]
    Icon_Tabaxi_Female = 0x41055DAE,

    /// <inheritdoc cref="Icon_Tabaxi_Male"/>
    [Description("Icon_TabaxiIconic_Male")]
    Icon_TabaxiIconic_Male = 0x41055DAF,

    /// <inheritdoc cref="Icon_Tabaxi_Male"/>
    [Description("Icon_TabaxiIconic_Female")]
    Icon_TabaxiIconic_Female = 0x41055DB0,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Eladrin_Female")]
    Icon_Eladrin_Female = 0x4105C48D,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_EladrinIconic_Male")]
    Icon_EladrinIconic_Male = 0x4105C48E,

    /// <inheritdoc cref="Icon_Eladrin_Female"/>
    [Description("Icon_Eladrin_Male")]
    Icon_Eladrin_Male = 0x4105C490,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_EladrinIconic_Female")]
    Icon_EladrinIconic_Female = 0x4105C491,

    /// <inheritdoc cref="Icon_Null"/>
    [Description("Icon_Dhampir_Male")]
    Icon_Dhampir_Male = 0x4105EA78,

    /// <inheritdoc cref="Icon_Dhampir_Male"/>
    [Description("Icon_Dhampir_Female")]
    Icon_Dhampir_Female = 0x4105EA79,

    /// <inheritdoc cref="Icon_Dhampir_Male"/>
    [Description("Icon_DhampirIconic_Male")]
    Icon_DhampirIconic_Male = 0x4105EA7A,

    /// <inheritdoc cref="Icon_Dhampir_Male"/>
    [Description("Icon_DhampirIconic_Female")]
    Icon_DhampirIconic_Female = 0x4105EA7B,

    /// <summary>
    /// Cannot be a part for an Event
    /// </summary>
    [Description("Icon_Event_NotSuitible")]
    Icon_Event_NotSuitible = 0x410613CF,

    /// <summary>
    /// Script Channels
    /// </summary>
    [Description("ScriptChannels")]
    ScriptChannels = 0x43001000,

    /// <summary>
    /// Invisible Entities
    /// </summary>
    [Description("InvisibleEntity")]
    InvisibleEntity = 0x47000001,

    /// <summary>
    /// Impassable Cubes
    /// </summary>
    [Description("ImpassableCubeEntity")]
    ImpassableCubeEntity = 0x47000002,

    /// <summary>
    /// Camaras
    /// </summary>
    [Description("CameraEntity")]
    CameraEntity = 0x47000376,

    /// <summary>
    /// Crash Test Entities
    /// </summary>
    [Description("TestCrashEntity")]
    TestCrashEntity = 0x4700438E,

    /// <inheritdoc cref="gmWorldEntityDefaultProperties"/>
    [Description("WorldEntityDefaultProperties")]
    WorldEntityDefaultProperties = 0x78000001,

    /// <summary>
    /// Scripts on a Spawn;
    /// </summary>
    [Description("ScriptDefaultProperties")]
    ScriptDefaultProperties = 0x78000002,

    /// <inheritdoc cref="WorldEntityDefaultProperties"/>
    [Description("gmWorldEntityDefaultProperties")]
    gmWorldEntityDefaultProperties = 0x78000045,

    /// <inheritdoc cref="UI_GameplayOptionsProfile_Properties"/>
    [Description("GameplayOptionList")]
    GameplayOptionList = 0x7800005D,

    /// <summary>
    /// User Interface Gammeplay Options Profile
    /// </summary>
    [Description("UI_GameplayOptionsProfile_Properties")]
    UI_GameplayOptionsProfile_Properties = 0x7800005D,

    /// <inheritdoc cref="UI_GameplayOptionsProfile_Properties"/>
    [Description("GameplayOptionDefaults")]
    GameplayOptionDefaults = 0x7800005E,

    /// <inheritdoc cref="UI_GameplayOptionsProfile_Properties"/>
    [Description("UI_GameplayOptionsDefaults_Properties")]
    UI_GameplayOptionsDefaults_Properties = 0x7800005E,

    /// <inheritdoc cref="ChatMarker_TypingFeedback"/>
    [Description("ChatMarker_TextTypeFeedback")]
    ChatMarker_TextTypeFeedback = 0x7800024C,

    /// <summary>
    /// Action Map Properties
    /// </summary>
    [Description("ActionMapEmapperProperties")]
    ActionMapEmapperProperties = 0x78000311,

    /// <summary>
    /// Base Skin Mappings
    /// </summary>
    [Description("BaseSkinMappings")]
    BaseSkinMappings = 0x78000316,

    /// <summary>
    /// Attribute Systems
    /// </summary>
    [Description("AttributeSystem_GameAttributes")]
    AttributeSystem_GameAttributes = 0x78000323,

    /// <summary>
    /// Game Attributes Properties
    /// </summary>
    [Description("LCDScreen_Definitions")]
    LCDScreen_Definitions = 0x7800032B,

    /// <summary>
    /// String Truncation Preferences
    /// </summary>
    [Description("StringTruncationPreferences")]
    StringTruncationPreferences = 0x78000340,

    /// <summary>
    /// Engine and Game Definitions for Depth Bias in Meters
    /// </summary>
    [Description("EngineDepthBiasDefs")]
    EngineDepthBiasDefs = 0x78000344,

    /// <inheritdoc cref="EngineDepthBiasDefs"/>
    [Description("GameDepthBiasDefs")]
    GameDepthBiasDefs = 0x78000345,

    /// <summary>
    /// UI FLoaty Texts
    /// </summary>
    [Description("UI_FloatyText_Properties")]
    UI_FloatyText_Properties = 0x78000399,

    /// <summary>
    /// LBO2I LOD Thresholds
    /// </summary>
    [Description("Lbo2LbiThresholds")]
    Lbo2LbiThresholds = 0x780003D7,

    /// <summary>
    /// UI Builder Default States for Callbacks Mappings
    /// </summary>
    [Description("UiBuilderDefaultStateSets")]
    UiBuilderDefaultStateSets = 0x7800044F,

    /// <inheritdoc cref="GRS_Player_Astral_Shards_Adjusted"/>
    [Description("GRS_Player_Astral_Shards_Adjusted")]
    GRS_Player_Astral_Shards_Adjusted = 0x780005DC,
}
