/*
 * Numbers the airship models as a uint-backed enum. Invalid sits at 0, so a default or zeroed
 * value reads as Invalid, and the twelve named ships run without gaps from 1 to 12.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The same ship names appear in AirshipType with other numbers. Here Skiff_a is 1 and Skiff_b is
/// 6. In AirshipType, Skiff_a is 6 and every ship from Skiff_b on sits one higher. A numeric cast
/// between the two types therefore changes the ship: AirshipID.Skiff_b (6) cast to AirshipType
/// gives AirshipType.Skiff_a. Converting by member name keeps the meaning.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203164u)]
public enum AirshipID : uint
{
   /// <summary><para>Invalid</para></summary>
   [System.ComponentModel.Description("Invalid")]
   Invalid = 0u,
   /// <summary><para>Skiff_a</para></summary>
   [System.ComponentModel.Description("Skiff_a")]
   Skiff_a = 1u,
   /// <summary><para>Galleon_a</para></summary>
   [System.ComponentModel.Description("Galleon_a")]
   Galleon_a = 2u,
   /// <summary><para>Galleon_b</para></summary>
   [System.ComponentModel.Description("Galleon_b")]
   Galleon_b = 3u,
   /// <summary><para>Sloop_a</para></summary>
   [System.ComponentModel.Description("Sloop_a")]
   Sloop_a = 4u,
   /// <summary><para>Sloop_b</para></summary>
   [System.ComponentModel.Description("Sloop_b")]
   Sloop_b = 5u,
   /// <summary><para>Skiff_b</para></summary>
   [System.ComponentModel.Description("Skiff_b")]
   Skiff_b = 6u,
   /// <summary><para>Manofwar_a</para></summary>
   [System.ComponentModel.Description("Manofwar_a")]
   Manofwar_a = 7u,
   /// <summary><para>Manofwar_b</para></summary>
   [System.ComponentModel.Description("Manofwar_b")]
   Manofwar_b = 8u,
   /// <summary><para>Frigate_a</para></summary>
   [System.ComponentModel.Description("Frigate_a")]
   Frigate_a = 9u,
   /// <summary><para>Frigate_b</para></summary>
   [System.ComponentModel.Description("Frigate_b")]
   Frigate_b = 10u,
   /// <summary><para>Cruiser_a</para></summary>
   [System.ComponentModel.Description("Cruiser_a")]
   Cruiser_a = 11u,
   /// <summary><para>Cruiser_b</para></summary>
   [System.ComponentModel.Description("Cruiser_b")]
   Cruiser_b = 12u,
}
