/*
 * Lists alchemist evolution choices as a uint-backed enum. Each choice is named by an animal plus
 * a tier suffix from 1 to 3, with Invalid at 0 and Description text equal to the name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The numbers do not follow animal or tier. Bull and Owl alternate from 1 to 6 (Bull_1 is 1, Owl_1
/// is 2, Bull_2 is 3). Fox takes 7 to 9, Cat_1 and Cat_2 take 10 and 11, and Bear and Eagle
/// alternate from 12 to 17. Cat_3 comes last at 18. Sorting by value therefore does not group an
/// animal's tiers, and a tier cannot be reached by adding to the first tier's value: Cat_1 (10)
/// plus 2 gives 12, which is Bear_1.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587203370u)]
public enum AlchemistEvolutions : uint
{
   /// <summary><para>Invalid</para></summary>
   [System.ComponentModel.Description("Invalid")]
   Invalid = 0u,
   /// <summary><para>Bull_1</para></summary>
   [System.ComponentModel.Description("Bull_1")]
   Bull_1 = 1u,
   /// <summary><para>Owl_1</para></summary>
   [System.ComponentModel.Description("Owl_1")]
   Owl_1 = 2u,
   /// <summary><para>Bull_2</para></summary>
   [System.ComponentModel.Description("Bull_2")]
   Bull_2 = 3u,
   /// <summary><para>Owl_2</para></summary>
   [System.ComponentModel.Description("Owl_2")]
   Owl_2 = 4u,
   /// <summary><para>Bull_3</para></summary>
   [System.ComponentModel.Description("Bull_3")]
   Bull_3 = 5u,
   /// <summary><para>Owl_3</para></summary>
   [System.ComponentModel.Description("Owl_3")]
   Owl_3 = 6u,
   /// <summary><para>Fox_1</para></summary>
   [System.ComponentModel.Description("Fox_1")]
   Fox_1 = 7u,
   /// <summary><para>Fox_2</para></summary>
   [System.ComponentModel.Description("Fox_2")]
   Fox_2 = 8u,
   /// <summary><para>Fox_3</para></summary>
   [System.ComponentModel.Description("Fox_3")]
   Fox_3 = 9u,
   /// <summary><para>Cat_1</para></summary>
   [System.ComponentModel.Description("Cat_1")]
   Cat_1 = 10u,
   /// <summary><para>Cat_2</para></summary>
   [System.ComponentModel.Description("Cat_2")]
   Cat_2 = 11u,
   /// <summary><para>Bear_1</para></summary>
   [System.ComponentModel.Description("Bear_1")]
   Bear_1 = 12u,
   /// <summary><para>Eagle_1</para></summary>
   [System.ComponentModel.Description("Eagle_1")]
   Eagle_1 = 13u,
   /// <summary><para>Bear_2</para></summary>
   [System.ComponentModel.Description("Bear_2")]
   Bear_2 = 14u,
   /// <summary><para>Eagle_2</para></summary>
   [System.ComponentModel.Description("Eagle_2")]
   Eagle_2 = 15u,
   /// <summary><para>Bear_3</para></summary>
   [System.ComponentModel.Description("Bear_3")]
   Bear_3 = 16u,
   /// <summary><para>Eagle_3</para></summary>
   [System.ComponentModel.Description("Eagle_3")]
   Eagle_3 = 17u,
   /// <summary><para>Cat_3</para></summary>
   [System.ComponentModel.Description("Cat_3")]
   Cat_3 = 18u,
}
