/*
 * Sorts entities into gate classes (containable item, trigger object, world object or unknown)
 * from a few byte and bitfield properties, and decides whether a rule accepts each class.
 * GetGateClass reads the entity's combined properties through ExtractRawData and classifies them
 * with ClassifyHash. When neither item flag is present, it retries with the weenie definition from
 * the game data. Results are cached by weenie ID in the caller's dictionary, which must persist
 * between calls to be useful.
 */
using Scooper.Assignment;
using Scooper.Configuration;
using Scooper.Core;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

namespace Scooper.Rules;

/// <summary>
/// Raw gate-relevant flags gathered from either a live entity or a weenie's static
/// definition.
/// </summary>
internal class RawData
{
    /// <summary>
    /// Null means the item byte was absent. That null is what makes GetGateClass consult the weenie
    /// definition.
    /// </summary>
    public bool? ItemMarker { get; set; }
    /// <summary>
    /// Null when the flags bitfield is absent.
    /// </summary>
    public bool? ItemActivation { get; set; }
    public bool TriggerMarker { get; set; }
    public bool ProviderMarker { get; set; }
    /// <summary>
    /// Set only after a weenie definition loads, so a definition without item flags still
    /// classifies as a world object rather than unknown.
    /// </summary>
    public bool WeenieLoaded { get; set; }
}

/// <summary>
/// Determines what kind of entity (item, trigger object, or other world object) is
/// carrying a rule condition, used to gate rules that would otherwise fire against the
/// wrong class of object. Results are cached by weenie ID in a caller-supplied dictionary.
/// </summary>
internal static class GateClassification
{
    /// <summary>Weenie ID that passes trigger-object gating once trigger objects are allowed.</summary>
    internal const uint Iid01 = 1245313u;

    /// <summary>Currency provider weenie ID.</summary>
    internal const uint CurrencyProviderId = 129u;

    /// <summary>
    /// Classifies gathered property flags: item flags win, then trigger flags; anything else
    /// with known flags is a world object.
    /// </summary>
    public static GateClass ClassifyHash(RawData data)
    {
        // Item flags are checked first, so an entity with both item and trigger markers is a
        // containable item.
        if (data.ItemMarker == true
            || data.ItemActivation == true)
        {
            return GateClass.ContainableItem;
        }

        if (data.TriggerMarker || data.ProviderMarker)
            return GateClass.TriggerObject;

        // An explicit false item flag still counts as known.
        bool hasFlags = data.ItemMarker != null || data.ItemActivation != null
            || data.WeenieLoaded;

        // Unknown is rejected by IsGateAllowed and never cached by GetGateClass.
        if (!hasFlags)
            return GateClass.Unknown;

        return GateClass.WorldObject;
    }

    /// <summary>
    /// Determines whether the given gate class is allowed by this rule's type flags.
    /// </summary>
    public static bool IsGateAllowed(GateClass gateClass, Rule rule, uint? weenieId)
    {
        switch (gateClass)
        {
            case GateClass.ContainableItem:
                return true;

            case GateClass.TriggerObject:
            {
                // A rule named Currency always passes for the currency provider.
                if (rule.Name == "Currency" && weenieId == CurrencyProviderId)
                    return true;

                // Apart from the Currency case, trigger objects need AllowsTriggerObjects.
                // BypassTypeRestrictions then admits any of them; otherwise only Iid01 and the
                // currency provider pass.
                if (!rule.AllowsTriggerObjects) return false;
                if (rule.BypassTypeRestrictions) return true;
                return weenieId == Iid01 || weenieId == CurrencyProviderId;
            }

            case GateClass.WorldObject:
                return rule.AllowsWorldObjects;

            default:
                // Unknown, and any other class, is always rejected.
                return false;
        }
    }

    /// <summary>
    /// Determines the gate class of an entity, falling back to its weenie definition when the
    /// live properties carry no item flags. <paramref name="lookupFailed"/> reports a failed
    /// weenie lookup.
    /// </summary>
    public static GateClass GetGateClass(IEntity entity, IDdoGameDataProvider gameData,
        Dictionary<uint, GateClass> cache, out bool lookupFailed)
    {
        lookupFailed = false;
        uint? weenieId = entity.WeenieId;
        // A cache hit returns without reading properties. A weenie ID that is missing or 0 is
        // never looked up or stored.
        if (weenieId.HasValue && weenieId.Value != 0 && cache.TryGetValue(weenieId.Value, out var cached))
            return cached;

        var table = entity.GetCombinedPropertyCollection();
        // Without a property collection, every flag is null or false, which classifies as Unknown
        // unless the weenie fallback succeeds.
        var data = table != null ? ExtractRawData(table) : new RawData();
        var gateClass = ClassifyHash(data);

        if (!data.ItemMarker.HasValue && !data.ItemActivation.HasValue && weenieId.HasValue && weenieId.Value != 0)
        {
            try
            {
                var weenieTable = gameData.GetWeenieProperties(weenieId.Value);
                if (weenieTable != null)
                {
                    var weenieData = ExtractRawData(weenieTable);
                    // Trigger and provider markers from the live entity are kept even when the
                    // definition lacks them.
                    weenieData.TriggerMarker = weenieData.TriggerMarker || data.TriggerMarker;
                    weenieData.ProviderMarker = weenieData.ProviderMarker || data.ProviderMarker;
                    weenieData.WeenieLoaded = true;
                    gateClass = ClassifyHash(weenieData);
                }
            }
            catch (Exception)
            {
                // The exception is swallowed and the class from the live properties is kept; only
                // the out flag reports the failure.
                lookupFailed = true;
            }
        }

        // Unknown is not cached, so a later call can retry the lookup.
        if (gateClass != GateClass.Unknown && weenieId.HasValue && weenieId.Value != 0)
            cache[weenieId.Value] = gateClass;

        return gateClass;
    }

    internal static RawData ExtractRawData(IPropertyCollection table)
    {
        var itemByte = table.GetBytePropertyValue(268437038u);
        var flags = table.GetBitFieldProperty(268436841u);
        var triggerByte = table.GetBytePropertyValue(268437754u);
        var providerByte = table.GetBytePropertyValue(268439175u);

        var data = new RawData();
        // A byte of 1 gives true, any other value gives false, and an absent byte gives null; the
        // activation flag does the same with bit 32.
        data.ItemMarker = itemByte.HasValue ? itemByte.Value == 1 : null;
        data.ItemActivation = flags != null ? flags.HasEnumFlag(32u) : null;
        data.TriggerMarker = triggerByte == 1;
        data.ProviderMarker = providerByte == 1;

        return data;
    }
}
