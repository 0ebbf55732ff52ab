/*
 * Numbers the airship kinds as a uint-backed enum with Invalid at 0. No member takes the value 1,
 * so the named kinds run from 2 to 13.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Galleon_a through Sloop_b share their numbers (2 to 5) with AirshipID. Skiff_a moves to 6, and
/// each later ship sits one above its AirshipID value; for example, Cruiser_b is 13 here and 12
/// there. Casting between the two types keeps the number, not the ship. AirshipType.Cruiser_b (13)
/// cast to AirshipID has no name at all.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203165u)]
public enum AirshipType : uint
{
   /// <summary><para>Invalid</para></summary>
   [System.ComponentModel.Description("Invalid")]
   Invalid = 0u,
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
   /// <summary><para>Skiff_a</para></summary>
   [System.ComponentModel.Description("Skiff_a")]
   Skiff_a = 6u,
   /// <summary><para>Skiff_b</para></summary>
   [System.ComponentModel.Description("Skiff_b")]
   Skiff_b = 7u,
   /// <summary><para>Manofwar_a</para></summary>
   [System.ComponentModel.Description("Manofwar_a")]
   Manofwar_a = 8u,
   /// <summary><para>Manofwar_b</para></summary>
   [System.ComponentModel.Description("Manofwar_b")]
   Manofwar_b = 9u,
   /// <summary><para>Frigate_a</para></summary>
   [System.ComponentModel.Description("Frigate_a")]
   Frigate_a = 10u,
   /// <summary><para>Frigate_b</para></summary>
   [System.ComponentModel.Description("Frigate_b")]
   Frigate_b = 11u,
   /// <summary><para>Cruiser_a</para></summary>
   [System.ComponentModel.Description("Cruiser_a")]
   Cruiser_a = 12u,
   /// <summary><para>Cruiser_b</para></summary>
   [System.ComponentModel.Description("Cruiser_b")]
   Cruiser_b = 13u,
}
