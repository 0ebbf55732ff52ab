/*
 * Names the two zip-line materials, Chain at 1 and Rope at 2; no member has the value 0.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587203316u)]
public enum Airship_ZipLine_MaterialType : uint
{
   /// <summary><para>Chain</para></summary>
   [System.ComponentModel.Description("Chain")]
   Chain = 1u,
   /// <summary><para>Rope</para></summary>
   [System.ComponentModel.Description("Rope")]
   Rope = 2u,
}
