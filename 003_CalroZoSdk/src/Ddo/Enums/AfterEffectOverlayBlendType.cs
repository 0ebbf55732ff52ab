/*
 * Lists the overlay blend modes for after effects as a uint-backed enum whose Description text
 * matches each member name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The values run from 1 (Subtract) to 5 with no gaps and no zero member. A default or zeroed field
/// therefore holds 0, which names no blend mode.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202680u)]
public enum AfterEffectOverlayBlendType : uint
{
   /// <summary><para>Subtract</para></summary>
   [System.ComponentModel.Description("Subtract")]
   Subtract = 1u,
   /// <summary><para>Overwrite</para></summary>
   [System.ComponentModel.Description("Overwrite")]
   Overwrite = 2u,
   /// <summary><para>Lerp</para></summary>
   [System.ComponentModel.Description("Lerp")]
   Lerp = 3u,
   /// <summary><para>Add</para></summary>
   [System.ComponentModel.Description("Add")]
   Add = 4u,
   /// <summary><para>Multiply_NoAlpha</para></summary>
   [System.ComponentModel.Description("Multiply_NoAlpha")]
   Multiply_NoAlpha = 5u,
}
