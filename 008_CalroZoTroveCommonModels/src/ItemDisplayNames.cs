/*
 * Turns internal weapon and damage type identifiers into readable labels. A few fixed spellings
 * are mapped directly, and other weapon names are split where a lowercase letter meets an
 * uppercase one. Spell point types are filtered out of damage type lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CalroZo.Trove.Common.Models;

public static class ItemDisplayNames
{
    /// <summary>
    /// A null input yields an empty sequence. The result is lazy, so the filtering and renaming run
    /// only when it is enumerated.
    /// </summary>
    public static IEnumerable<string> DamageTypes(IEnumerable<string> damageTypes)
    {
        if (damageTypes is null)
            return Enumerable.Empty<string>();

        return damageTypes
            .Where(IsShownDamageType)
            .Select(DamageType);
    }

    /// <summary>
    /// Exact, case-sensitive matches get fixed labels. Anything else goes through SplitWords, so
    /// GreatAxe becomes Great Axe, while null stays null.
    /// </summary>
    public static string WeaponType(string weaponType)
    {
        return weaponType switch
        {
            "Bastardsword" => "Bastard Sword",
            "Shortsword" => "Short Sword",
            "Battleaxe" => "Battle Axe",
            "Lightmace" => "Light Mace",
            "Runearm" => "Rune Arm",
            _ => SplitWords(weaponType),
        };
    }

    private static bool IsShownDamageType(string damageType)
    {
        return damageType != "SpellPoint" && damageType != "PositiveSpellPoint";
    }

    private static string DamageType(string damageType)
    {
        return damageType switch
        {
            "ColdIron" => "Cold Iron",
            "Mithril" => "Mithral",
            _ => damageType,
        };
    }

    /// <summary>
    /// Inserts a space before each uppercase letter that follows a lowercase one, so runs of
    /// capitals stay together: HeavyCrossbow gives Heavy Crossbow, and XYZ is unchanged. Null or
    /// empty input is returned as is.
    /// </summary>
    private static string SplitWords(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }

        var result = new StringBuilder(value.Length + 4);
        for (var i = 0; i < value.Length; i++)
        {
            if (i > 0 && char.IsUpper(value[i]) && char.IsLower(value[i - 1]))
            {
                result.Append(' ');
            }

            result.Append(value[i]);
        }

        return result.ToString();
    }
}
