/*
 * Lists alert categories as a uint-backed enum with Description text matching each name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Values run from 0 to 5 without gaps, so any uint above 5 cast to this type is undefined. Default
/// is 3, not 0, so a zeroed field reads as Invalid rather than Default.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202851u)]
public enum Alert_Category : uint
{
   /// <summary><para>Invalid</para></summary>
   [System.ComponentModel.Description("Invalid")]
   Invalid = 0u,
   /// <summary><para>InventoryLoad</para></summary>
   [System.ComponentModel.Description("InventoryLoad")]
   InventoryLoad = 1u,
   /// <summary><para>AbilityDamage</para></summary>
   [System.ComponentModel.Description("AbilityDamage")]
   AbilityDamage = 2u,
   /// <summary><para>Default</para></summary>
   [System.ComponentModel.Description("Default")]
   Default = 3u,
   /// <summary><para>Quest</para></summary>
   [System.ComponentModel.Description("Quest")]
   Quest = 4u,
   /// <summary><para>Usage</para></summary>
   [System.ComponentModel.Description("Usage")]
   Usage = 5u,
}
