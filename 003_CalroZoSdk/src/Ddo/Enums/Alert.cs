/*
 * Lists alert kinds as a uint-backed enum with Invalid at 0 and Description text matching each
 * name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Values are sparse (0, 22, 26 to 29, 32, 33), so most numbers below 33 name nothing. Quest is 29
/// here but 4 in Alert_Category, so the two enums cannot be converted by numeric cast.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202586u)]
public enum Alert : uint
{
   /// <summary><para>Invalid</para></summary>
   [System.ComponentModel.Description("Invalid")]
   Invalid = 0u,
   /// <summary><para>Effect</para></summary>
   [System.ComponentModel.Description("Effect")]
   Effect = 22u,
   /// <summary><para>Text</para></summary>
   [System.ComponentModel.Description("Text")]
   Text = 26u,
   /// <summary><para>Error</para></summary>
   [System.ComponentModel.Description("Error")]
   Error = 27u,
   /// <summary><para>Informational</para></summary>
   [System.ComponentModel.Description("Informational")]
   Informational = 28u,
   /// <summary><para>Quest</para></summary>
   [System.ComponentModel.Description("Quest")]
   Quest = 29u,
   /// <summary><para>Achievement</para></summary>
   [System.ComponentModel.Description("Achievement")]
   Achievement = 32u,
   /// <summary><para>AchievementProgress</para></summary>
   [System.ComponentModel.Description("AchievementProgress")]
   AchievementProgress = 33u,
}
