/*
 * Builds the nested craftable-item catalog for one server from the items the cache reports as
 * visible. Items pass a craftability filter, are sorted by name then ID, and are grouped by item
 * type. Weapons, armor, clothing, jewelry and shields each get their own sub-tree, and every other
 * type goes straight to augment-slot buckets. The leaves of every branch are augment groups, so
 * the strictAugmentMatching flag is passed down unchanged to the one method that assigns augment
 * categories. At each level groups are ordered by their position in a static table, with unlisted
 * keys last and ties broken by display text. An item can sit in several augment, slot or shield
 * buckets, so inner counts can add up to more than the count of the level above.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Viewer
{
	/// <summary>
	/// Stateless: every call rebuilds the whole tree from the cache, and the only shared data are
	/// the readonly lookup tables at the bottom of the class.
	/// </summary>
	internal static class CraftableCatalogBuilder
	{
		/// <summary>
		/// Items keep their name-then-ID order inside every group because GroupBy keeps source
		/// order. A null ItemType is grouped under the empty string, which GetItemTypeDisplayText
		/// shows as "&lt;Unknown&gt;". Exactly one of the specialised group lists is set for the
		/// five types that have one, and their AugmentGroups stays null. Any other type, such as
		/// Potion, gets only AugmentGroups. ItemCount is the number of distinct items of that type.
		/// </summary>
		internal static List<CraftableTypeGroup> BuildCraftableGroups(CacheManager cacheManager, string server, bool strictAugmentMatching)
		{
			var visibleItems = cacheManager.GetVisibleItems(server)
				.Where(IsCraftableItem)
				.OrderBy(item => item.Name).ThenBy(item => item.ItemId)
				.ToList();

			return visibleItems
				.GroupBy(item => item.ItemType ?? string.Empty)
				.Select(group => new CraftableTypeGroup
				{
					TypeKey = group.Key,
					DisplayText = GetItemTypeDisplayText(group.Key),
					ItemCount = group.Count(),
					AugmentGroups = string.Equals(group.Key, WeenieType.Weapon.ToString(), StringComparison.OrdinalIgnoreCase)
						|| string.Equals(group.Key, WeenieType.Armor.ToString(), StringComparison.OrdinalIgnoreCase)
						|| string.Equals(group.Key, WeenieType.Clothing.ToString(), StringComparison.OrdinalIgnoreCase)
						|| string.Equals(group.Key, WeenieType.Jewelry.ToString(), StringComparison.OrdinalIgnoreCase)
						|| string.Equals(group.Key, WeenieType.Shield.ToString(), StringComparison.OrdinalIgnoreCase)
							? null
							: BuildAugmentGroups(group.ToList(), strictAugmentMatching),
					WeaponProficiencyGroups = string.Equals(group.Key, WeenieType.Weapon.ToString(), StringComparison.OrdinalIgnoreCase)
						? BuildWeaponProficiencyGroups(group.ToList(), strictAugmentMatching)
						: null,
					ArmorTypeGroups = string.Equals(group.Key, WeenieType.Armor.ToString(), StringComparison.OrdinalIgnoreCase)
						? BuildArmorTypeGroups(group.ToList(), strictAugmentMatching)
						: null,
					ClothingSlotGroups = string.Equals(group.Key, WeenieType.Clothing.ToString(), StringComparison.OrdinalIgnoreCase)
						? BuildClothingSlotGroups(group.ToList(), strictAugmentMatching)
						: null,
					JewelrySlotGroups = string.Equals(group.Key, WeenieType.Jewelry.ToString(), StringComparison.OrdinalIgnoreCase)
						? BuildJewelrySlotGroups(group.ToList(), strictAugmentMatching)
						: null,
					ShieldTypeGroups = string.Equals(group.Key, WeenieType.Shield.ToString(), StringComparison.OrdinalIgnoreCase)
						? BuildShieldTypeGroups(group.ToList(), strictAugmentMatching)
						: null
				})
				.OrderBy(group => GetItemTypeSortIndex(group.TypeKey))
				.ThenBy(group => group.DisplayText)
				.ToList();
		}

		/// <summary>
		/// Drops minor artifacts and items whose TreasureType enum name is "Gold" or "Level_List".
		/// The treasure types are compared as enum name text, not as enum values.
		/// </summary>
		private static bool IsCraftableItem(Item item)
		{
			return item?.IsMinorArtifact != true
				&& item?.TreasureType.ToString() != "Gold"
				&& item?.TreasureType.ToString() != "Level_List";
		}

		/// <summary>
		/// One item can produce several categories, so it is added to several buckets. For example,
		/// with non-strict matching, a single Orange slot puts the item under Red, Orange and
		/// Yellow. The buckets are case-insensitive. Items are re-sorted by name then ID inside
		/// each bucket. Buckets follow _augmentCategoryOrder, and any category missing from that
		/// table sorts last.
		/// </summary>
		private static List<CraftableAugmentGroup> BuildAugmentGroups(List<Item> items, bool strictAugmentMatching)
		{
			var augmentBuckets = new Dictionary<string, List<Item>>(StringComparer.OrdinalIgnoreCase);
			foreach (var item in items)
			{
				var augmentCategories = GetAugmentCategoriesForItem(item, strictAugmentMatching);
				foreach (var category in augmentCategories)
				{
					if (!augmentBuckets.TryGetValue(category, out var categoryItems))
					{
						categoryItems = new List<Item>();
						augmentBuckets[category] = categoryItems;
					}

					categoryItems.Add(item);
				}
			}

			return augmentBuckets
				.Select(bucket => new CraftableAugmentGroup
				{
					Category = bucket.Key,
					DisplayText = bucket.Key,
					Items = bucket.Value.OrderBy(item => item.Name).ThenBy(item => item.ItemId).ToList()
				})
				.OrderBy(group => GetAugmentCategorySortIndex(group.Category))
				.ThenBy(group => group.DisplayText)
				.ToList();
		}

		/// <summary>
		/// Proficiencies other than Simple, Martial and Exotic collapse into "&lt;Unknown&gt;".
		/// That key is listed last in _weaponProficiencyOrder, so it sorts after the three known
		/// ones by index rather than by the int.MaxValue fallback. The proficiency key is passed on
		/// so the weapon-type level only matches definitions for that proficiency.
		/// </summary>
		private static List<CraftableWeaponProficiencyGroup> BuildWeaponProficiencyGroups(List<Item> items, bool strictAugmentMatching)
		{
			return items
				.GroupBy(item => NormalizeWeaponProficiency(item.Proficiency))
				.Select(group => new CraftableWeaponProficiencyGroup
				{
					Proficiency = group.Key,
					DisplayText = group.Key,
					ItemCount = group.Count(),
					WeaponTypeGroups = BuildWeaponTypeGroups(group.Key, group.ToList(), strictAugmentMatching)
				})
				.OrderBy(group => GetWeaponProficiencySortIndex(group.Proficiency))
				.ThenBy(group => group.DisplayText)
				.ToList();
		}

		/// <summary>
		/// Groups by the display name of the first definition whose proficiency and weapon-type
		/// list both match, so every weapon type listed under one definition shares a group. A
		/// weapon type with no definition keeps its raw text, or becomes "&lt;Unknown&gt;" if
		/// blank. Those groups sort after the defined ones because the sort index finds no
		/// definition for them. Under the "&lt;Unknown&gt;" proficiency no definition matches, so
		/// every group there uses raw weapon-type text.
		/// </summary>
		private static List<CraftableWeaponTypeGroup> BuildWeaponTypeGroups(string proficiency, List<Item> items, bool strictAugmentMatching)
		{
			return items
				.GroupBy(item => GetWeaponCategoryDisplayText(proficiency, item.WeaponType))
				.Select(group => new CraftableWeaponTypeGroup
				{
					WeaponCategory = group.Key,
					DisplayText = group.Key,
					ItemCount = group.Count(),
					AugmentGroups = BuildAugmentGroups(group.ToList(), strictAugmentMatching)
				})
				.OrderBy(group => GetWeaponCategorySortIndex(proficiency, group.WeaponCategory))
				.ThenBy(group => group.DisplayText)
				.ToList();
		}

		/// <summary>
		/// Builds armor groups in order Cloth, Docent, Light, Medium, Heavy, followed by keys
		/// outside that table, such as "Cosmetic" and "&lt;Unknown&gt;".
		/// </summary>
		private static List<CraftableSubTypeGroup> BuildArmorTypeGroups(List<Item> items, bool strictAugmentMatching)
		{
			return items
				.GroupBy(item => NormalizeArmorType(item))
				.Select(group =>
				{
					var groupItems = group.ToList();
					// The variant list comes back empty only when the armor type has no entry in
					// _armorVariantDefinitions, as with Cloth, Cosmetic or "<Unknown>". In that
					// case the augment buckets hang directly off the armor-type group. Otherwise
					// the augment buckets sit further down the tree, under variants and materials.
					var subTypeGroups = BuildArmorVariantGroups(group.Key, groupItems, strictAugmentMatching);

					return new CraftableSubTypeGroup
					{
						TypeKey = group.Key,
						DisplayText = GetArmorTypeDisplayText(group.Key),
						ItemCount = group.Count(),
						SubTypeGroups = subTypeGroups,
						AugmentGroups = subTypeGroups.Count > 0
							? null
							: BuildAugmentGroups(groupItems, strictAugmentMatching)
					};
				})
				.OrderBy(group => GetArmorTypeSortIndex(group.TypeKey))
				.ThenBy(group => group.DisplayText)
				.ToList();
		}

		/// <summary>
		/// Definitions are tried in table order, and each item is claimed by the first definition
		/// with an accepted name that appears in the item's name. The matchedItemIds set keeps a
		/// later definition from claiming it again. Variant groups keep definition order and are
		/// not re-sorted. TypeKey reuses the display text because the definition has no separate
		/// key.
		/// </summary>
		private static List<CraftableSubTypeGroup> BuildArmorVariantGroups(string armorType, List<Item> items, bool strictAugmentMatching)
		{
			var variantDefinitions = _armorVariantDefinitions
				.Where(definition => string.Equals(definition.ArmorType, armorType, StringComparison.OrdinalIgnoreCase))
				.ToList();
			if (variantDefinitions.Count == 0)
			{
				return new List<CraftableSubTypeGroup>();
			}

			var matchedItemIds = new HashSet<ulong>();
			var variants = new List<CraftableSubTypeGroup>();
			foreach (var definition in variantDefinitions)
			{
				// The query is materialised before IDs are recorded, so two list entries with the
				// same ItemId both land in this variant.
				var variantItems = items
					.Where(item => item != null
						&& !matchedItemIds.Contains(item.ItemId)
						&& definition.AcceptedNames.Any(name => ItemNameMatches(item.Name, name)))
					.ToList();
				if (variantItems.Count == 0)
				{
					continue;
				}

				foreach (var item in variantItems)
				{
					matchedItemIds.Add(item.ItemId);
				}

				variants.Add(new CraftableSubTypeGroup
				{
					TypeKey = definition.DisplayText,
					DisplayText = definition.DisplayText,
					ItemCount = variantItems.Count,
					SubTypeGroups = BuildArmorMaterialGroups(definition, variantItems, strictAugmentMatching),
					AugmentGroups = null
				});
			}

			// Items that match no variant are gathered under "<Other>", which always comes last.
			// This group has no material level and goes straight to augment buckets.
			var otherItems = items
				.Where(item => item != null && !matchedItemIds.Contains(item.ItemId))
				.ToList();
			if (otherItems.Count > 0)
			{
				variants.Add(new CraftableSubTypeGroup
				{
					TypeKey = "<Other>",
					DisplayText = "<Other>",
					ItemCount = otherItems.Count,
					AugmentGroups = BuildAugmentGroups(otherItems, strictAugmentMatching)
				});
			}

			return variants;
		}

		/// <summary>
		/// Longer names are tried first so a prefixed name claims an item before a shorter name
		/// that it contains. For example, "Skirmish Leather Armor" contains both "Skirmish Leather"
		/// (16 chars) and "Leather Armor" (13 chars), so it is filed under "Skirmish Leather".
		/// Names of equal length keep their definition order because OrderByDescending is stable.
		/// Material groups appear in this length order, not alphabetically.
		/// </summary>
		private static List<CraftableSubTypeGroup> BuildArmorMaterialGroups(ArmorVariantDefinition variantDefinition, List<Item> items, bool strictAugmentMatching)
		{
			var matchedItemIds = new HashSet<ulong>();
			var materials = new List<CraftableSubTypeGroup>();
			foreach (var materialName in variantDefinition.AcceptedNames.OrderByDescending(name => name.Length))
			{
				var materialItems = items
					.Where(item => item != null
						&& !matchedItemIds.Contains(item.ItemId)
						&& ItemNameMatches(item.Name, materialName))
					.ToList();
				if (materialItems.Count == 0)
				{
					continue;
				}

				foreach (var item in materialItems)
				{
					matchedItemIds.Add(item.ItemId);
				}

				materials.Add(new CraftableSubTypeGroup
				{
					TypeKey = materialName,
					DisplayText = materialName,
					ItemCount = materialItems.Count,
					AugmentGroups = BuildAugmentGroups(materialItems, strictAugmentMatching)
				});
			}

			var otherItems = items.Where(item => item != null && !matchedItemIds.Contains(item.ItemId)).ToList();
			if (otherItems.Count > 0)
			{
				materials.Add(new CraftableSubTypeGroup
				{
					TypeKey = "<Other>",
					DisplayText = "<Other>",
					ItemCount = otherItems.Count,
					AugmentGroups = BuildAugmentGroups(otherItems, strictAugmentMatching)
				});
			}

			return materials;
		}

		/// <summary>
		/// Case-insensitive substring test, so "Battle Plate" matches an item named "Epic battle
		/// plate of x". A blank item name or blank target never matches, so unnamed items fall
		/// through to "&lt;Other&gt;".
		/// </summary>
		private static bool ItemNameMatches(string itemName, string targetName)
		{
			if (string.IsNullOrWhiteSpace(itemName) || string.IsNullOrWhiteSpace(targetName))
			{
				return false;
			}

			return itemName.IndexOf(targetName, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>
		/// A shield can list several shield types and is added to the bucket of each recognised
		/// one. The buckets are case-insensitive, and each bucket key keeps the casing of the first
		/// item that created it.
		/// </summary>
		private static List<CraftableSubTypeGroup> BuildShieldTypeGroups(List<Item> items, bool strictAugmentMatching)
		{
			var shieldBuckets = new Dictionary<string, List<Item>>(StringComparer.OrdinalIgnoreCase);
			foreach (var item in items)
			{
				// Blank entries are discarded. A shield with no usable type, whether the list is
				// null or every entry is blank, is filed under "<Unknown>".
				var shieldTypes = item.ShieldType?.Where(type => !string.IsNullOrWhiteSpace(type)).ToList() ?? new List<string>();
				if (shieldTypes.Count == 0)
				{
					shieldTypes.Add("<Unknown>");
				}

				var addedShieldTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach (var shieldType in shieldTypes)
				{
					// Types not in _shieldTypeCategories become "<Unknown>". Several unrecognised
					// types on one shield still add it to that bucket only once, because each
					// normalized type is added once per shield.
					var normalized = NormalizeShieldType(shieldType);
					// Skips a normalised type this shield has already been added under, so one
					// shield is never listed twice in the same bucket.
					if (!addedShieldTypes.Add(normalized))
					{
						continue;
					}
					if (!shieldBuckets.TryGetValue(normalized, out var bucketItems))
					{
						bucketItems = new List<Item>();
						shieldBuckets[normalized] = bucketItems;
					}

					bucketItems.Add(item);
				}
			}

			// Buckets follow the order Orb, Buckler, Small, Large, Tower, and "<Unknown>" sorts
			// after them by its int.MaxValue index.
			return shieldBuckets
				.Select(bucket => new CraftableSubTypeGroup
				{
					TypeKey = bucket.Key,
					DisplayText = GetShieldTypeDisplayText(bucket.Key),
					ItemCount = bucket.Value.Count,
					AugmentGroups = BuildAugmentGroups(bucket.Value, strictAugmentMatching)
				})
				.OrderBy(group => GetShieldTypeSortIndex(group.TypeKey))
				.ThenBy(group => group.DisplayText)
				.ToList();
		}

		/// <summary>
		/// Collects each item's slot labels from two sources, the EquipsToFlags bits and the
		/// EquipsTo text list. Both feed one case-insensitive set, so an item flagged for both
		/// fingers and also listing "First Finger" still joins the "Ring" bucket only once. An item
		/// with several distinct slots appears in each of their buckets.
		/// </summary>
		private static List<CraftableSubTypeGroup> BuildJewelrySlotGroups(List<Item> items, bool strictAugmentMatching)
		{
			var slotBuckets = new Dictionary<string, List<Item>>(StringComparer.OrdinalIgnoreCase);
			foreach (var item in items)
			{
				var jewelrySlots = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach (var definition in _jewelrySlotCategories)
				{
					// A null flags value becomes the default (no bits set), so only the text list
					// can supply slots for that item.
					if (item.EquipsToFlags.GetValueOrDefault().HasFlag(definition.Value))
					{
						jewelrySlots.Add(definition.Label);
					}
				}

				// When EquipsTo is null, the lifted comparison is false, so the loop is skipped
				// without a separate null check.
				if (item.EquipsTo?.Count > 0)
				{
					foreach (var slot in item.EquipsTo)
					{
						// Slot text that cannot be normalised comes back null and is ignored
						// rather than creating a bucket of its own.
						var normalizedSlot = NormalizeJewelrySlot(slot);
						if (!string.IsNullOrWhiteSpace(normalizedSlot))
						{
							jewelrySlots.Add(normalizedSlot);
						}
					}
				}

				// Only when neither source yields a recognised slot does the item go to
				// "<Unknown>".
				if (jewelrySlots.Count == 0)
				{
					jewelrySlots.Add("<Unknown>");
				}

				foreach (var jewelrySlot in jewelrySlots)
				{
					if (!slotBuckets.TryGetValue(jewelrySlot, out var bucketItems))
					{
						bucketItems = new List<Item>();
						slotBuckets[jewelrySlot] = bucketItems;
					}

					bucketItems.Add(item);
				}
			}

			// Sorted by the first table index with a matching label, so "Ring" takes index 2 from
			// its first finger entry. "<Unknown>" sorts last.
			return slotBuckets
				.Select(bucket => new CraftableSubTypeGroup
				{
					TypeKey = bucket.Key,
					DisplayText = bucket.Key,
					ItemCount = bucket.Value.Count,
					AugmentGroups = BuildAugmentGroups(bucket.Value, strictAugmentMatching)
				})
				.OrderBy(group => GetJewelrySlotSortIndex(group.TypeKey))
				.ThenBy(group => group.DisplayText)
				.ToList();
		}

		/// <summary>
		/// Same two-source slot collection as the jewelry method, using the clothing table and
		/// clothing aliases. Each item appears once in every distinct slot it resolves to.
		/// </summary>
		private static List<CraftableSubTypeGroup> BuildClothingSlotGroups(List<Item> items, bool strictAugmentMatching)
		{
			var slotBuckets = new Dictionary<string, List<Item>>(StringComparer.OrdinalIgnoreCase);
			foreach (var item in items)
			{
				var clothingSlots = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach (var definition in _clothingSlotCategories)
				{
					if (item.EquipsToFlags.GetValueOrDefault().HasFlag(definition.Value))
					{
						clothingSlots.Add(definition.Label);
					}
				}

				if (item.EquipsTo?.Count > 0)
				{
					foreach (var slot in item.EquipsTo)
					{
						var normalizedSlot = NormalizeClothingSlot(slot);
						if (!string.IsNullOrWhiteSpace(normalizedSlot))
						{
							clothingSlots.Add(normalizedSlot);
						}
					}
				}

				if (clothingSlots.Count == 0)
				{
					clothingSlots.Add("<Unknown>");
				}

				foreach (var clothingSlot in clothingSlots)
				{
					if (!slotBuckets.TryGetValue(clothingSlot, out var bucketItems))
					{
						bucketItems = new List<Item>();
						slotBuckets[clothingSlot] = bucketItems;
					}

					bucketItems.Add(item);
				}
			}

			return slotBuckets
				.Select(bucket => new CraftableSubTypeGroup
				{
					TypeKey = bucket.Key,
					DisplayText = bucket.Key,
					ItemCount = bucket.Value.Count,
					AugmentGroups = BuildAugmentGroups(bucket.Value, strictAugmentMatching)
				})
				.OrderBy(group => GetClothingSlotSortIndex(group.TypeKey))
				.ThenBy(group => group.DisplayText)
				.ToList();
		}

		/// <summary>
		/// Resolves slot text in three steps: an exact label (e.g. "neck" becomes "Neck"), then a
		/// ContainerSlot enum name (e.g. "Finger2" becomes "Ring"), then a fixed alias list. Null
		/// means unrecognised. Because the table holds structs, FirstOrDefault returns a default
		/// entry whose Label is null when nothing matches, which is why a blank label is tested
		/// instead of a null result.
		/// </summary>
		private static string NormalizeJewelrySlot(string slot)
		{
			if (string.IsNullOrWhiteSpace(slot))
			{
				return null;
			}

			var normalizedInput = slot.Trim();
			var matchingLabel = _jewelrySlotCategories.FirstOrDefault(category => string.Equals(category.Label, normalizedInput, StringComparison.OrdinalIgnoreCase)).Label;
			if (!string.IsNullOrWhiteSpace(matchingLabel))
			{
				return matchingLabel;
			}

			var enumLabel = _jewelrySlotCategories
				.FirstOrDefault(category => string.Equals(category.Value.ToString(), normalizedInput, StringComparison.OrdinalIgnoreCase))
				.Label;
			if (!string.IsNullOrWhiteSpace(enumLabel))
			{
				return enumLabel;
			}

			// These aliases cover wording not found in the table: "Eye" becomes "Eyes", both
			// finger names become "Ring", and "Wrist" becomes "Wrists".
			if (string.Equals(normalizedInput, "Eye", StringComparison.OrdinalIgnoreCase))
			{
				return "Eyes";
			}

			if (string.Equals(normalizedInput, "First Finger", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(normalizedInput, "Second Finger", StringComparison.OrdinalIgnoreCase))
			{
				return "Ring";
			}

			if (string.Equals(normalizedInput, "Wrist", StringComparison.OrdinalIgnoreCase))
			{
				return "Wrists";
			}

			return null;
		}

		/// <summary>
		/// Uses the same label, then enum name, then alias lookup as NormalizeJewelrySlot, but with
		/// the clothing table. Unmatched text returns null and is dropped by the caller.
		/// </summary>
		private static string NormalizeClothingSlot(string slot)
		{
			if (string.IsNullOrWhiteSpace(slot))
			{
				return null;
			}

			var normalizedInput = slot.Trim();
			var matchingLabel = _clothingSlotCategories.FirstOrDefault(category => string.Equals(category.Label, normalizedInput, StringComparison.OrdinalIgnoreCase)).Label;
			if (!string.IsNullOrWhiteSpace(matchingLabel))
			{
				return matchingLabel;
			}

			var enumLabel = _clothingSlotCategories
				.FirstOrDefault(category => string.Equals(category.Value.ToString(), normalizedInput, StringComparison.OrdinalIgnoreCase))
				.Label;
			if (!string.IsNullOrWhiteSpace(enumLabel))
			{
				return enumLabel;
			}

			// These aliases catch singular and item-style wording: "Foot" maps to Feet, "Hand",
			// "Glove" and "Gloves" map to Hands, "Helm" and "Helmet" map to Head, and "Belt" maps
			// to Waist.
			if (string.Equals(normalizedInput, "Foot", StringComparison.OrdinalIgnoreCase))
			{
				return "Feet";
			}

			if (string.Equals(normalizedInput, "Hand", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(normalizedInput, "Gloves", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(normalizedInput, "Glove", StringComparison.OrdinalIgnoreCase))
			{
				return "Hands";
			}

			if (string.Equals(normalizedInput, "Helmet", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(normalizedInput, "Helm", StringComparison.OrdinalIgnoreCase))
			{
				return "Head";
			}

			if (string.Equals(normalizedInput, "Belt", StringComparison.OrdinalIgnoreCase))
			{
				return "Waist";
			}

			return null;
		}

		/// <summary>
		/// Returns the bucket names for one item. A null item, null slot list or empty slot list
		/// gives "&lt;None&gt;". Colour checks use List.Contains, which needs exact case, so "red"
		/// would not count as Red. Only the all-colorless test ignores case.
		/// </summary>
		private static IEnumerable<string> GetAugmentCategoriesForItem(Item item, bool strictAugmentMatching)
		{
			var slots = item?.AugmentSlots ?? new List<Slot>();
			if (slots.Count == 0)
			{
				return new[] { "<None>" };
			}

			var categories = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			var usedColors = slots
				.Select(slot => slot.Color)
				.Where(color => !string.IsNullOrWhiteSpace(color))
				.ToList();

			// With strict matching, any item with two or more slots returns only one of the two
			// "Multiple" categories. It gets no colour buckets and no "<Filled>", even if a slot
			// holds an effect.
			if (strictAugmentMatching && slots.Count >= 2)
			{
				if (usedColors.Contains("Colorless"))
				{
					categories.Add("Multiple (colorless)");
				}
				else
				{
					categories.Add("Multiple (exclude colorless)");
				}

				return categories;
			}

			// A strict single slot maps to its own colour only. "Colorless" also requires every
			// non-blank colour to be Colorless, which with one slot is the same as that slot being
			// Colorless.
			if (strictAugmentMatching)
			{
				if (usedColors.Contains("Colorless") && usedColors.All(c => string.Equals(c, "Colorless", StringComparison.OrdinalIgnoreCase)))
				{
					categories.Add("Colorless");
				}

				if (usedColors.Contains("Red"))
				{
					categories.Add("Red");
				}

				if (usedColors.Contains("Orange"))
				{
					categories.Add("Orange");
				}

				if (usedColors.Contains("Yellow"))
				{
					categories.Add("Yellow");
				}

				if (usedColors.Contains("Green"))
				{
					categories.Add("Green");
				}

				if (usedColors.Contains("Blue"))
				{
					categories.Add("Blue");
				}

				if (usedColors.Contains("Purple"))
				{
					categories.Add("Purple");
				}

				if (usedColors.Contains("Sun"))
				{
					categories.Add("Sun");
				}

				if (usedColors.Contains("Moon"))
				{
					categories.Add("Moon");
				}
			}
			else
			{
				// Non-strict matching also files items under the primary colours that a mixed slot
				// contains: Orange adds Red and Yellow, Green adds Yellow and Blue, and Purple
				// adds Red and Blue. For example, one Purple slot gives Red, Blue and Purple.
				if (usedColors.Contains("Colorless"))
				{
					categories.Add("Colorless");
				}

				if (usedColors.Contains("Red") || usedColors.Contains("Orange") || usedColors.Contains("Purple"))
				{
					categories.Add("Red");
				}

				if (usedColors.Contains("Orange"))
				{
					categories.Add("Orange");
				}

				if (usedColors.Contains("Yellow") || usedColors.Contains("Orange") || usedColors.Contains("Green"))
				{
					categories.Add("Yellow");
				}

				if (usedColors.Contains("Green"))
				{
					categories.Add("Green");
				}

				if (usedColors.Contains("Blue") || usedColors.Contains("Green") || usedColors.Contains("Purple"))
				{
					categories.Add("Blue");
				}

				if (usedColors.Contains("Purple"))
				{
					categories.Add("Purple");
				}

				if (usedColors.Contains("Sun"))
				{
					categories.Add("Sun");
				}

				if (usedColors.Contains("Moon"))
				{
					categories.Add("Moon");
				}
			}

			// These checks also run for a strict single slot, where the two slot-count tests are
			// always false. Example, non-strict: two slots, Colorless and Blue, one of them
			// filled, gives Colorless, Blue, "Multiple (colorless)" and "<Filled>".
			if (slots.Count >= 2 && usedColors.Contains("Colorless"))
			{
				categories.Add("Multiple (colorless)");
			}

			if (slots.Any(slot => slot.Effect != null))
			{
				categories.Add("<Filled>");
			}

			if (slots.Count >= 2 && !usedColors.Contains("Colorless"))
			{
				categories.Add("Multiple (exclude colorless)");
			}

			// This is reached with slots present but nothing added, such as a single slot whose
			// colour is blank or unrecognised and which holds no effect.
			if (categories.Count == 0)
			{
				categories.Add("<None>");
			}

			return categories;
		}

		/// <summary>
		/// Uses the table label for a known type. Otherwise it uses the raw type text, or
		/// "&lt;Unknown&gt;" for the empty key that BuildCraftableGroups uses for a null ItemType.
		/// </summary>
		private static string GetItemTypeDisplayText(string itemType)
		{
			var matchingCategory = _itemTypeCategories
				.FirstOrDefault(category => string.Equals(category.Value, itemType, StringComparison.OrdinalIgnoreCase));
			if (!string.IsNullOrWhiteSpace(matchingCategory.Label))
			{
				return matchingCategory.Label;
			}

			return string.IsNullOrWhiteSpace(itemType) ? "<Unknown>" : itemType;
		}

		/// <summary>
		/// Table position doubles as sort order. Unlisted types get int.MaxValue, so they follow
		/// all listed types and are ordered among themselves by display text.
		/// </summary>
		private static int GetItemTypeSortIndex(string itemType)
		{
			for (var i = 0; i < _itemTypeCategories.Length; i++)
			{
				if (string.Equals(_itemTypeCategories[i].Value, itemType, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}

			return int.MaxValue;
		}

		/// <summary>
		/// Unknown categories get int.MaxValue and sort after "Multiple (exclude colorless)", the
		/// last entry in the table.
		/// </summary>
		private static int GetAugmentCategorySortIndex(string category)
		{
			for (var i = 0; i < _augmentCategoryOrder.Length; i++)
			{
				if (string.Equals(_augmentCategoryOrder[i], category, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}

			return int.MaxValue;
		}

		/// <summary>
		/// A recognised armor type is returned with its original casing. The fallbacks are tried in
		/// order: any EquipsTo entry containing "Cosmetic" (case-sensitive), then a name containing
		/// "robe" or "outfit", which files the item with Cloth. Anything else becomes
		/// "&lt;Unknown&gt;". "Cosmetic" is not in _armorTypeCategories, so it shows as raw text
		/// and sorts after the listed types.
		/// </summary>
		private static string NormalizeArmorType(Item item)
		{
			if (_armorTypeCategories.Any(category => string.Equals(category.Value, item.ArmorType, StringComparison.OrdinalIgnoreCase)))
			{
				return item.ArmorType;
			}

			if (item.EquipsTo?.Any(e => e.Contains("Cosmetic")) == true)
			{
				return "Cosmetic";
			}

			if (item.Name?.ToLower().Contains("robe") == true || item.Name?.ToLower().Contains("outfit") == true)
			{
				return "Cloth";
			}

			return "<Unknown>";
		}

		/// <summary>
		/// Uses the same lookup and fallback pattern as GetItemTypeDisplayText, but with the armor
		/// table.
		/// </summary>
		private static string GetArmorTypeDisplayText(string armorType)
		{
			var matchingCategory = _armorTypeCategories
				.FirstOrDefault(category => string.Equals(category.Value, armorType, StringComparison.OrdinalIgnoreCase));
			if (!string.IsNullOrWhiteSpace(matchingCategory.Label))
			{
				return matchingCategory.Label;
			}

			return string.IsNullOrWhiteSpace(armorType) ? "<Unknown>" : armorType;
		}

		private static int GetArmorTypeSortIndex(string armorType)
		{
			for (var i = 0; i < _armorTypeCategories.Length; i++)
			{
				if (string.Equals(_armorTypeCategories[i].Value, armorType, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}

			return int.MaxValue;
		}

		/// <summary>
		/// A recognised type is returned with its input casing, which also becomes the bucket key
		/// if it is the first seen. Any other type becomes "&lt;Unknown&gt;".
		/// </summary>
		private static string NormalizeShieldType(string shieldType)
		{
			if (_shieldTypeCategories.Any(category => string.Equals(category.Value, shieldType, StringComparison.OrdinalIgnoreCase)))
			{
				return shieldType;
			}

			return "<Unknown>";
		}

		private static string GetShieldTypeDisplayText(string shieldType)
		{
			var matchingCategory = _shieldTypeCategories
				.FirstOrDefault(category => string.Equals(category.Value, shieldType, StringComparison.OrdinalIgnoreCase));
			if (!string.IsNullOrWhiteSpace(matchingCategory.Label))
			{
				return matchingCategory.Label;
			}

			return string.IsNullOrWhiteSpace(shieldType) ? "<Unknown>" : shieldType;
		}

		private static int GetShieldTypeSortIndex(string shieldType)
		{
			for (var i = 0; i < _shieldTypeCategories.Length; i++)
			{
				if (string.Equals(_shieldTypeCategories[i].Value, shieldType, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}

			return int.MaxValue;
		}

		private static int GetJewelrySlotSortIndex(string jewelrySlot)
		{
			for (var i = 0; i < _jewelrySlotCategories.Length; i++)
			{
				if (string.Equals(_jewelrySlotCategories[i].Label, jewelrySlot, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}

			return int.MaxValue;
		}

		private static int GetClothingSlotSortIndex(string clothingSlot)
		{
			for (var i = 0; i < _clothingSlotCategories.Length; i++)
			{
				if (string.Equals(_clothingSlotCategories[i].Label, clothingSlot, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}

			return int.MaxValue;
		}

		/// <summary>
		/// Produces one accepted name per prefix. A null or blank prefix gives the bare name, and
		/// any other prefix is joined to the shorter base with a space. For example, prefixes
		/// {null, "Battle"} with "Full Plate" and "Plate" give "Full Plate" and "Battle Plate".
		/// </summary>
		private static string[] BuildMaterialNames(string[] prefixes, string noPrefixName, string prefixedBaseName)
		{
			return prefixes
				.Select(prefix => string.IsNullOrWhiteSpace(prefix) ? noPrefixName : prefix + " " + prefixedBaseName)
				.ToArray();
		}

		/// <summary>
		/// Keeps the item's own casing for the three known proficiencies. The grouping that uses
		/// this result is case-sensitive, so "simple" and "Simple" form separate groups.
		/// </summary>
		private static string NormalizeWeaponProficiency(string proficiency)
		{
			if (string.Equals(proficiency, WeaponProficiencyType.Simple.ToString(), StringComparison.OrdinalIgnoreCase)
				|| string.Equals(proficiency, WeaponProficiencyType.Martial.ToString(), StringComparison.OrdinalIgnoreCase)
				|| string.Equals(proficiency, WeaponProficiencyType.Exotic.ToString(), StringComparison.OrdinalIgnoreCase))
			{
				return proficiency;
			}

			return "<Unknown>";
		}

		/// <summary>
		/// The definition type is a reference type, so a failed lookup is detected with a null
		/// check here, unlike the struct tables elsewhere.
		/// </summary>
		private static string GetWeaponCategoryDisplayText(string proficiency, string weaponType)
		{
			var matchingCategory = _weaponCategoryDefinitions.FirstOrDefault(category =>
				string.Equals(category.Proficiency, proficiency, StringComparison.OrdinalIgnoreCase)
				&& category.WeaponTypes.Any(type => string.Equals(type, weaponType, StringComparison.OrdinalIgnoreCase)));
			if (matchingCategory != null)
			{
				return matchingCategory.DisplayText;
			}

			return string.IsNullOrWhiteSpace(weaponType) ? "<Unknown>" : weaponType;
		}

		private static int GetWeaponProficiencySortIndex(string proficiency)
		{
			for (var i = 0; i < _weaponProficiencyOrder.Length; i++)
			{
				if (string.Equals(_weaponProficiencyOrder[i], proficiency, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}

			return int.MaxValue;
		}

		/// <summary>
		/// Returns the index in the whole definition table, not just within one proficiency. This
		/// works because it is only compared among groups of the same proficiency, where table
		/// order is still the intended order.
		/// </summary>
		private static int GetWeaponCategorySortIndex(string proficiency, string weaponCategory)
		{
			for (var i = 0; i < _weaponCategoryDefinitions.Length; i++)
			{
				if (string.Equals(_weaponCategoryDefinitions[i].Proficiency, proficiency, StringComparison.OrdinalIgnoreCase)
					&& string.Equals(_weaponCategoryDefinitions[i].DisplayText, weaponCategory, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}

			return int.MaxValue;
		}

		/// <summary>
		/// Maps WeenieType enum names to display labels. Array order is the top-level display
		/// order.
		/// </summary>
		private static readonly CategoryDefinition[] _itemTypeCategories =
		{
			new CategoryDefinition("Ammunition", WeenieType.Missile.ToString()),
			new CategoryDefinition("Augment", WeenieType.Augment.ToString()),
			new CategoryDefinition("Armor", WeenieType.Armor.ToString()),
			new CategoryDefinition("Bags", WeenieType.BagOfSingletons.ToString()),
			new CategoryDefinition("Clothing", WeenieType.Clothing.ToString()),
			new CategoryDefinition("Coin", WeenieType.Coin.ToString()),
			new CategoryDefinition("Collectible", WeenieType.Collectable.ToString()),
			new CategoryDefinition("Ingredient", WeenieType.Ingredient.ToString()),
			new CategoryDefinition("Jewelry", WeenieType.Jewelry.ToString()),
			new CategoryDefinition("Potion", WeenieType.Potion.ToString()),
			new CategoryDefinition("Runearm", WeenieType.Runearm.ToString()),
			new CategoryDefinition("Scroll", WeenieType.Scroll.ToString()),
			new CategoryDefinition("Shield", WeenieType.Shield.ToString()),
			new CategoryDefinition("Weapon", WeenieType.Weapon.ToString())
		};

		/// <summary>
		/// Display order for augment buckets. Any category not in this list sorts after all of
		/// these.
		/// </summary>
		private static readonly string[] _augmentCategoryOrder =
		{
			"<None>", "Colorless", "Red", "Orange", "Yellow", "Green", "Blue", "Purple", "Sun", "Moon", "Multiple (colorless)", "<Filled>","Multiple (exclude colorless)"
		};

		/// <summary>
		/// "&lt;Unknown&gt;" is listed here so that the unknown-proficiency bucket always comes
		/// last.
		/// </summary>
		private static readonly string[] _weaponProficiencyOrder =
		{
			WeaponProficiencyType.Simple.ToString()
			, WeaponProficiencyType.Martial.ToString(), WeaponProficiencyType.Exotic.ToString(), "<Unknown>"
		};

		/// <summary>
		/// Armor types listed here are kept as-is by NormalizeArmorType, and their array order is
		/// the armor display order.
		/// </summary>
		private static readonly CategoryDefinition[] _armorTypeCategories =
		{
			new CategoryDefinition("Cloth", ArmorType.Cloth.ToString()),
			new CategoryDefinition("Docent", ArmorType.Docent.ToString()),
			new CategoryDefinition("Light", ArmorType.Light.ToString()),
			new CategoryDefinition("Medium", ArmorType.Medium.ToString()),
			new CategoryDefinition("Heavy", ArmorType.Heavy.ToString())
		};

		/// <summary>
		/// Only shield types in this list keep their own bucket; others go to "&lt;Unknown&gt;".
		/// </summary>
		private static readonly CategoryDefinition[] _shieldTypeCategories =
		{
			new CategoryDefinition("Orb", ShieldType.Orb.ToString()),
			new CategoryDefinition("Buckler", ShieldType.Buckler.ToString()),
			new CategoryDefinition("Small", ShieldType.Small.ToString()),
			new CategoryDefinition("Large", ShieldType.Large.ToString()),
			new CategoryDefinition("Tower", ShieldType.Tower.ToString())
		};

		/// <summary>
		/// Two entries share the "Ring" label so that either finger flag, or either finger enum
		/// name, resolves to the single "Ring" bucket.
		/// </summary>
		private static readonly SlotCategoryDefinition[] _jewelrySlotCategories =
		{
			new SlotCategoryDefinition("Eyes", ContainerSlot.Eyes),
			new SlotCategoryDefinition("Neck", ContainerSlot.Neck),
			new SlotCategoryDefinition("Ring", ContainerSlot.Finger1),
			new SlotCategoryDefinition("Ring", ContainerSlot.Finger2),
            new SlotCategoryDefinition("Trinket", ContainerSlot.Trinket),
			new SlotCategoryDefinition("Wrists", ContainerSlot.Wrists)
		};

		/// <summary>
		/// Maps each clothing ContainerSlot flag to its bucket label. Array order is the clothing
		/// slot display order.
		/// </summary>
		private static readonly SlotCategoryDefinition[] _clothingSlotCategories =
		{
			new SlotCategoryDefinition("Head", ContainerSlot.Head),
			new SlotCategoryDefinition("Cloak", ContainerSlot.Cloak),
			new SlotCategoryDefinition("Hands", ContainerSlot.Hands),
			new SlotCategoryDefinition("Waist", ContainerSlot.Waist),
			new SlotCategoryDefinition("Feet", ContainerSlot.Feet)
		};

		/// <summary>
		/// Order matters: for each armor type, the first definition with a matching name claims an
		/// item. The material names are built once, when the class is initialised, from each prefix
		/// list, bare name and base name.
		/// </summary>
		private static readonly ArmorVariantDefinition[] _armorVariantDefinitions =
		{
			new ArmorVariantDefinition(ArmorType.Light.ToString(), "Light Leather Armors", BuildMaterialNames(new[] { null, "Skirmish", "Feycraft", "Spiritcraft", "Celestial" }, "Leather Armor", "Leather")),
			new ArmorVariantDefinition(ArmorType.Light.ToString(), "Light Chain Armors", BuildMaterialNames(new[] { null, "Skirmish", "Feycraft", "Spiritcraft", "Celestial" }, "Chainmail Shirt", "Chainmail")),
			new ArmorVariantDefinition(ArmorType.Medium.ToString(), "Medium Scalemail Armors", BuildMaterialNames(new[] { null, "Skirmish", "Feycraft", "Spiritcraft", "Celestial" }, "Scalemail", "Scalemail")),
			new ArmorVariantDefinition(ArmorType.Medium.ToString(), "Medium Hide Armors", BuildMaterialNames(new[] { null, "Skirmish", "Feycraft", "Spiritcraft", "Celestial" }, "Hide", "Hide")),
			new ArmorVariantDefinition(ArmorType.Medium.ToString(), "Medium Breastplate Armors", BuildMaterialNames(new[] { null, "Battle", "Magecraft", "Mountain", "Planeforged" }, "Breastplate", "Breastplate")),
			new ArmorVariantDefinition(ArmorType.Heavy.ToString(), "Half Plate Armors", BuildMaterialNames(new[] { null, "Battle", "Magecraft", "Mountain", "Planeforged" }, "Half Plate", "Half Plate")),
			new ArmorVariantDefinition(ArmorType.Heavy.ToString(), "Full Plate Armors", BuildMaterialNames(new[] { null, "Battle", "Magecraft", "Mountain", "Planeforged" }, "Full Plate", "Plate")),
			new ArmorVariantDefinition(ArmorType.Docent.ToString(), "Docents", BuildMaterialNames(new[] { null, "Battle", "Magecraft", "Quoriforged", "Planeforged" }, "Docent", "Docent"))
		};

		/// <summary>
		/// Within each proficiency, entry order is the weapon-category display order. The Dagger
		/// entry lists a second weapon-type string, so items of either type are grouped under
		/// "Dagger".
		/// </summary>
		private static readonly CraftableWeaponCategoryDefinition[] _weaponCategoryDefinitions =
		{
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Club", WeaponType.Club.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Dagger", WeaponType.Dagger.ToString(), "IgnoreArmorDagger"),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Dart", WeaponType.Dart.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Heavy Crossbow", WeaponType.HeavyCrossbow.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Light Crossbow", WeaponType.LightCrossbow.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Light Mace", WeaponType.Lightmace.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Heavy Mace", WeaponType.HeavyMace.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Morningstar", WeaponType.Morningstar.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Quarterstaff", WeaponType.Quarterstaff.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Simple.ToString(), "Sickle", WeaponType.Sickle.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Battle Axe", WeaponType.Battleaxe.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Falchion", WeaponType.Falchion.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Great Axe", WeaponType.Greataxe.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Great Club", WeaponType.Greatclub.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Great Sword", WeaponType.Greatsword.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Hand Axe", WeaponType.Handaxe.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Heavy Pick", WeaponType.HeavyPick.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Kukri", WeaponType.Kukri.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Light Hammer", WeaponType.LightHammer.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Light Pick", WeaponType.LightPick.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Longbow", WeaponType.Longbow.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Long Sword", WeaponType.Longsword.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Maul", WeaponType.Maul.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Rapier", WeaponType.Rapier.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Scimitar", WeaponType.Scimitar.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Shortbow", WeaponType.Shortbow.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Short Sword", WeaponType.Shortsword.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Throwing Axe", WeaponType.ThrowingAxe.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "Throwing Hammer", WeaponType.ThrowingHammer.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Martial.ToString(), "War Hammer", WeaponType.Warhammer.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Bastard Sword", WeaponType.Bastardsword.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Dwarven Axe", WeaponType.DwarvenWarAxe.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Great Crossbow", WeaponType.GreatCrossbow.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Handwrap", WeaponType.Handwraps.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Kama", WeaponType.Kama.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Khopesh", WeaponType.Khopesh.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Repeating Heavy Crossbow", WeaponType.RepeatingHeavyCrossbow.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Repeating Light Crossbow", WeaponType.RepeatingLightCrossbow.ToString()),
			new CraftableWeaponCategoryDefinition(WeaponProficiencyType.Exotic.ToString(), "Shuriken", WeaponType.Shuriken.ToString())
		};

		/// <summary>
		/// A label and value pair used by the lookup tables. The default struct has a null Label,
		/// and the lookup methods rely on that to detect "not found" after FirstOrDefault.
		/// </summary>
		private struct CategoryDefinition
		{
			public CategoryDefinition(string label, string value)
			{
				Label = label;
				Value = value;
			}

			public string Label { get; }

			public string Value { get; }
		}

		/// <summary>
		/// Pairs a slot label with one ContainerSlot flag. Several flags may share one label, and a
		/// default instance has a null Label, which marks a failed lookup.
		/// </summary>
		private struct SlotCategoryDefinition
		{
			public SlotCategoryDefinition(string label, ContainerSlot value)
			{
				Label = label;
				Value = value;
			}

			public string Label { get; }

			public ContainerSlot Value { get; }
		}
	}
}
