/*
 * Defines the advancement stage kinds as a uint-backed enum. Each member's Description string
 * repeats its own name, so reading the Description gives the same text as ToString. C# allows an
 * explicit cast from any uint to this type, whether or not the value is named, so Enum.IsDefined
 * is the way to tell a real stage from an unnamed number.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Values are sparse: 8 to 10, 13 to 19, 21, 26 to 28 and 32 have no member, so a loop over a
/// numeric range will hit unnamed values. The CharGen_ members do not form one block either. They
/// sit at 22 to 25, 29, 31 and 33 to 37, with Origin at 30 between them. A range test such as value
/// &gt;= 22 &amp;&amp; value &lt;= 37 would therefore also accept Origin (30) and the unnamed 26.
/// Undef at 0 is what a default or zeroed field holds. The EnumSource argument is a fixed constant,
/// different from the one on each other enum here.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202900u)]
public enum AdvancementStageType : uint
{
   /// <summary><para>Undef</para></summary>
   [System.ComponentModel.Description("Undef")]
   Undef = 0u,
   /// <summary><para>Summary</para></summary>
   [System.ComponentModel.Description("Summary")]
   Summary = 1u,
   /// <summary><para>Ability</para></summary>
   [System.ComponentModel.Description("Ability")]
   Ability = 2u,
   /// <summary><para>Special</para></summary>
   [System.ComponentModel.Description("Special")]
   Special = 3u,
   /// <summary><para>Feat</para></summary>
   [System.ComponentModel.Description("Feat")]
   Feat = 4u,
   /// <summary><para>Spell</para></summary>
   [System.ComponentModel.Description("Spell")]
   Spell = 5u,
   /// <summary><para>Class</para></summary>
   [System.ComponentModel.Description("Class")]
   Class = 6u,
   /// <summary><para>Skill</para></summary>
   [System.ComponentModel.Description("Skill")]
   Skill = 7u,
   /// <summary><para>DateStamp</para></summary>
   [System.ComponentModel.Description("DateStamp")]
   DateStamp = 11u,
   /// <summary><para>Property</para></summary>
   [System.ComponentModel.Description("Property")]
   Property = 12u,
   /// <summary><para>GrantedSpecial</para></summary>
   [System.ComponentModel.Description("GrantedSpecial")]
   GrantedSpecial = 20u,
   /// <summary><para>CharGen_Details</para></summary>
   /// <remarks>Character Creation Details</remarks>
   [System.ComponentModel.Description("CharGen_Details")]
   CharGen_Details = 22u,
   /// <summary><para>CharGen_Appearance</para></summary>
   /// <remarks>Character Creation Appearance</remarks>
   [System.ComponentModel.Description("CharGen_Appearance")]
   CharGen_Appearance = 23u,
   /// <summary><para>CharGen_Avatar</para></summary>
   /// <remarks>Character Creation Avatar</remarks>
   [System.ComponentModel.Description("CharGen_Avatar")]
   CharGen_Avatar = 24u,
   /// <summary><para>CharGen_Ability</para></summary>
   /// <remarks>Character Creation Ability</remarks>
   [System.ComponentModel.Description("CharGen_Ability")]
   CharGen_Ability = 25u,
   /// <summary><para>CharGen_Summary</para></summary>
   /// <remarks>Character Creation Summary</remarks>
   [System.ComponentModel.Description("CharGen_Summary")]
   CharGen_Summary = 29u,
   /// <summary><para>Origin</para></summary>
   [System.ComponentModel.Description("Origin")]
   Origin = 30u,
   /// <summary><para>CharGen_Class</para></summary>
   /// <remarks>Character Creation Class</remarks>
   [System.ComponentModel.Description("CharGen_Class")]
   CharGen_Class = 31u,
   /// <summary><para>CharGen_PlayStyle</para></summary>
   /// <remarks>Character Creation PlayStyle</remarks>
   [System.ComponentModel.Description("CharGen_PlayStyle")]
   CharGen_PlayStyle = 33u,
   /// <summary><para>CharGen_Race</para></summary>
   /// <remarks>Character Creation Race</remarks>
   [System.ComponentModel.Description("CharGen_Race")]
   CharGen_Race = 34u,
   /// <summary><para>CharGen_AdvancementPreparation</para></summary>
   /// <remarks>Character Creation AdvancementPreparation</remarks>
   [System.ComponentModel.Description("CharGen_AdvancementPreparation")]
   CharGen_AdvancementPreparation = 35u,
   /// <summary><para>CharGen_DemoCharacter</para></summary>
   /// <remarks>Character Creation DemoCharacter</remarks>
   [System.ComponentModel.Description("CharGen_DemoCharacter")]
   CharGen_DemoCharacter = 36u,
   /// <summary><para>CharGen_Path</para></summary>
   /// <remarks>Character Creation Path</remarks>
   [System.ComponentModel.Description("CharGen_Path")]
   CharGen_Path = 37u,
}
