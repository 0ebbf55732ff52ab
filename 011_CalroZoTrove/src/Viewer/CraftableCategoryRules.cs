/*
 * Two immutable definitions each pair a key string and its display text with a read-only list of
 * names.
 */
namespace CalroZo.Trove.Viewer
{
	internal sealed class CraftableWeaponCategoryDefinition
	{
		/// <summary>
		/// With params, calling with no names gives an empty array; the fallback below only catches
		/// an explicit null.
		/// </summary>
		public CraftableWeaponCategoryDefinition(string proficiency, string displayText, params string[] weaponTypes)
		{
			Proficiency = proficiency;
			DisplayText = displayText;
			WeaponTypes = weaponTypes ?? [];
		}

		public string Proficiency { get; }
		public string DisplayText { get; }
		public IReadOnlyList<string> WeaponTypes { get; }
	}

	internal sealed class ArmorVariantDefinition
	{
		public ArmorVariantDefinition(string armorType, string displayText, params string[] acceptedNames)
		{
			ArmorType = armorType;
			DisplayText = displayText;
			AcceptedNames = acceptedNames ?? [];
		}

		public string ArmorType { get; }
		public string DisplayText { get; }
		public IReadOnlyList<string> AcceptedNames { get; }
	}
}
