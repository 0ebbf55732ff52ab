/*
 * Mutable classes form a tree for grouping craftable items. A type group holds augment groups plus
 * weapon-proficiency, armor, clothing, jewelry and shield sub-groups. Proficiency groups nest
 * weapon-type groups, and sub-type groups can nest further sub-type groups. Augment groups are the
 * leaves and carry the items. Every list property starts null until set, so readers must allow for
 * missing branches.
 */
using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Viewer
{
	internal sealed class CraftableTypeGroup
	{
		public string TypeKey { get; set; }
		public string DisplayText { get; set; }
		/// <summary>
		/// The builder of the tree sets ItemCount; nothing here keeps it in step with the nested
		/// lists.
		/// </summary>
		public int ItemCount { get; set; }
		public List<CraftableAugmentGroup> AugmentGroups { get; set; }
		public List<CraftableWeaponProficiencyGroup> WeaponProficiencyGroups { get; set; }
		public List<CraftableSubTypeGroup> ArmorTypeGroups { get; set; }
		public List<CraftableSubTypeGroup> ClothingSlotGroups { get; set; }
		public List<CraftableSubTypeGroup> JewelrySlotGroups { get; set; }
		public List<CraftableSubTypeGroup> ShieldTypeGroups { get; set; }
	}

	internal sealed class CraftableAugmentGroup
	{
		public string Category { get; set; }
		public string DisplayText { get; set; }
		public List<Item> Items { get; set; }
	}

	internal sealed class CraftableWeaponProficiencyGroup
	{
		public string Proficiency { get; set; }
		public string DisplayText { get; set; }
		public int ItemCount { get; set; }
		public List<CraftableWeaponTypeGroup> WeaponTypeGroups { get; set; }
	}

	internal sealed class CraftableWeaponTypeGroup
	{
		public string WeaponCategory { get; set; }
		public string DisplayText { get; set; }
		public int ItemCount { get; set; }
		public List<CraftableAugmentGroup> AugmentGroups { get; set; }
	}

	internal sealed class CraftableSubTypeGroup
	{
		public string TypeKey { get; set; }
		public string DisplayText { get; set; }
		public int ItemCount { get; set; }
		public List<CraftableAugmentGroup> AugmentGroups { get; set; }
		public List<CraftableSubTypeGroup> SubTypeGroups { get; set; }
	}
}
