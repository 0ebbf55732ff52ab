/*
 * Lists the after-effect kinds as a uint-backed enum, with Description text equal to each member
 * name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The values run 1 through 5 with no gaps and no zero member. An uninitialized field holds 0,
/// which Enum.IsDefined reports as undefined.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202679u)]
public enum AfterEffectType : uint
{
   /// <summary><para>Bloom</para></summary>
   [System.ComponentModel.Description("Bloom")]
   Bloom = 1u,
   /// <summary><para>MotionBlur</para></summary>
   [System.ComponentModel.Description("MotionBlur")]
   MotionBlur = 2u,
   /// <summary><para>Overlay</para></summary>
   [System.ComponentModel.Description("Overlay")]
   Overlay = 3u,
   /// <summary><para>DepthFog</para></summary>
   [System.ComponentModel.Description("DepthFog")]
   DepthFog = 4u,
   /// <summary><para>CustomLighting</para></summary>
   [System.ComponentModel.Description("CustomLighting")]
   CustomLighting = 5u,
}
