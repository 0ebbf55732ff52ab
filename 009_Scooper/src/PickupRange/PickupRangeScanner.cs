/*
 * Decides, on a slow timer, which nearby objects the looter would take, and publishes them as
 * circle targets. RefreshTargets gates on the settings and the scan interval. Scan then walks
 * every known entity: it registers containers, skips handled or unclassifiable items, and finds
 * the first enabled rule that accepts each item. A matched item lying in the world becomes a
 * target; otherwise the container holding it is remembered. A second pass turns the remembered
 * containers into targets. Caches and warn-once flags live in static fields and are cleared by
 * ResetState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scooper.Assignment;
using Scooper.Configuration;
using Scooper.Core;
using Scooper.Engine;
using Scooper.Frame.Threads;
using Scooper.Internal;
using Scooper.Rules;
using Scooping;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;

namespace Scooper.PickupRange;

/// <summary>
/// Visual verification for active loot targets.
///
/// Runs the enabled loot rules, in their sort order, over the entities the client knows about and publishes one target per item that a rule
/// accepts (at the rule's or the item's pickup range) and one per container that holds such an item or is itself a container.
/// <see cref="PickupRangeRenderer"/> draws a circle for each target at that distance, at its real world position.
///
/// This is debugging support only and follows <see cref="CharacterConfig.ShowPickupRange"/>, which is off by default.
/// </summary>
internal static class PickupRangeScanner {
    /// <summary>
    /// Measured against FrameContext.UptimeSeconds; after a scan at uptime 10, the next can run at
    /// 210 or later.
    /// </summary>
    private const double ScanIntervalSeconds = 200d;

    private static bool _warnedScanFailure;
    private static bool _wasOperational;
    private static bool _firstSuccessLogged;
    /// <summary>
    /// Negative infinity makes the interval check pass, so the first call after a reset scans
    /// immediately.
    /// </summary>
    private static double _lastScanUptime = double.NegativeInfinity;

    /// <summary>
    /// Passed to GateClassifier.Classify on every scan and kept across scans until ResetState.
    /// </summary>
    private static readonly Dictionary<uint, GateClass> GateCache = new Dictionary<uint, GateClass>();
    /// <summary>
    /// Weenie ids already reported, so a failing weenie logs one error until ResetState.
    /// </summary>
    private static readonly HashSet<uint> LoggedScanErrors = new HashSet<uint>();

    /// <summary>
    /// Rescans the target set at most once per scan interval and publishes the result; returns whether a scan ran.
    /// </summary>
    internal static bool RefreshTargets(in FrameContext frame) {
        CharacterConfig? settings = Scooper.CurrentProfile;
        // Resets only on the transition from operational to not, so repeated calls while settings
        // are missing do nothing.
        if (settings == null) {
            if (_wasOperational) {
                _wasOperational = false;
                ResetState();
            }
            return false;
        }
        _wasOperational = true;

        if (!settings.ShowPickupRange) {
            // Clears the circles when the option is off. The scan timestamp is kept, so turning
            // the option back on waits out the rest of the interval.
            if (TargetSnapshot.Current().Targets.Count > 0)
                TargetSnapshot.Publish(TargetSnapshot.Empty);
            return false;
        }

        if (frame.UptimeSeconds - _lastScanUptime < ScanIntervalSeconds)
            return false;
        // Stamped before scanning, so a scan that throws still counts and is not retried every
        // frame.
        _lastScanUptime = frame.UptimeSeconds;

        try {
            TargetSnapshot scanned = Scan(settings);
            TargetSnapshot.Publish(scanned);

            if (!_firstSuccessLogged && scanned.Targets.Count > 0) {
                _firstSuccessLogged = true;
                Scooper.Log.Info($"Pickup range: first scan published {scanned.Targets.Count} targets.");
            }
        } catch (Exception e) {
            if (!_warnedScanFailure) {
                _warnedScanFailure = true;
                Scooper.Log.Warn($"Pickup range scan failed: {e}");
            }
        }

        return true;
    }

    internal static void ResetState() {
        _lastScanUptime = double.NegativeInfinity;
        GateCache.Clear();
        LoggedScanErrors.Clear();
        _warnedScanFailure = false;
        _firstSuccessLogged = false;
        // Also clears the renderer's warn-once flags, so its warnings can fire again.
        PickupRangeRenderer.Reset();
        TargetSnapshot.Publish(TargetSnapshot.Empty);
    }

    private static TargetSnapshot Scan(CharacterConfig settings) {
        IDdoGameDataProvider? game = Scooper.GameData;
        if (game == null)
            return TargetSnapshot.Empty;

        ulong? characterId = game.GetCurrentCharacterId();
        if (!characterId.HasValue || characterId.Value == 0)
            return TargetSnapshot.Empty;
        ulong playerId = characterId.Value;

        // Blocks on the async call; the whole scan runs synchronously inside RefreshTargets.
        IEntity? character = game.GetCurrentCharacterAsync().GetAwaiter().GetResult();
        if (character == null || character.InstanceId == 0)
            return TargetSnapshot.Empty;

        // OrderBy is stable, so rules with equal SortOrder keep their list order. This order
        // decides which rule matches first.
        List<Rule> rules = settings.Rules.OrderBy(rule => rule.SortOrder).Where(rule => rule.Enabled).ToList();

        IReadOnlyList<IEntity> entities = game.GetEntitiesAsync().GetAwaiter().GetResult();
        LocationFacts context = LocationSnapshot.Capture(game);
        Dictionary<ulong, PickupTarget> items = new Dictionary<ulong, PickupTarget>();
        Dictionary<ulong, IEntity> containers = new Dictionary<ulong, IEntity>();

        foreach (IEntity entity in entities) {
            try {
                if (!IsCandidate(entity, playerId))
                    continue;

                // An entity whose class property equals 65539 is remembered as a container even if
                // it is handled or matches no rule; the second pass filters it.
                uint? objectClass = entity.WeeniePropertyCollection?.GetEnumProperty(287u)?.UInt32Value;
                if (objectClass == 65539u)
                    containers[entity.InstanceId] = entity;

                if (ScoopEngine.IsCooledDown(entity.InstanceId))
                    continue;

                GateClass gate = GateClassification.GetGateClass(entity, game, GateCache, out _);
                if (gate == GateClass.Unknown)
                    continue;

                byte? receptive = entity.WeeniePropertyCollection?.GetBytePropertyValue(268442621u);
                bool bindable = CorpseLootItemFilter.IsBindableReward(entity.GetCombinedPropertyCollection());
                bool inOpenContainer = entity.OwnerId is ulong ownerId && ownerId != 0 && Scooper.Status.OpenChestId == ownerId;

                Rule? matched = null;
                // The first rule that both evaluates true and passes RuleGates wins; later rules
                // are not tried.
                foreach (Rule rule in rules) {
                    if (EntityRuleMatcher.Matches(character, entity, rule, gate, objectClass, new RuleOptions(Scooper.Status), game, settings, new EntitySourceData(context, Scooper.Status, gate, objectClass))
                        && LootOverrideRules.Permits(rule, settings.LootFromChests, settings.LootBindableItems, bindable, inOpenContainer)) {
                        matched = rule;
                        break;
                    }
                }
                if (matched == null)
                    continue;

                // A missing value is null and compares unequal to 0, so only an explicit 0
                // requires the rule's AllowsNonReceptive.
                if (receptive == 0 && !matched.AllowsNonReceptive)
                    continue;

                // Items with a world location become targets themselves; items without one are
                // represented by their container.
                if (entity.Location != null && entity.Location.InstanceId != 0u) {
                    float? weenieRange = entity.WeeniePropertyCollection?.GetFloatPropertyValue(268439595u);
                    // PickupDistance.Resolve receives the rule's range, the item's own range
                    // property and the default; containers later pass null for the rule range.
                    items[entity.InstanceId] = new PickupTarget {
                        Id = entity.InstanceId,
                        Range = PickupDistance.Resolve(matched.UsablePickupRange, weenieRange, settings.DefaultPickupRange),
                        Kind = PickupRangeKind.Item,
                    };
                    continue;
                }

                // Falls back from OwnerId to ContainerId(); an item with neither is dropped.
                ulong containerId = entity.OwnerId.GetValueOrDefault();
                if (containerId == 0)
                    containerId = entity.ContainerId();
                if (containerId == 0)
                    continue;
                // A container already seen, whether from its class property or from an earlier
                // item, is not fetched again.
                if (containers.ContainsKey(containerId))
                    continue;

                IEntity? container = game.GetEntityAsync(containerId).GetAwaiter().GetResult();
                if (container == null)
                    continue;
                containers[containerId] = container;
            } catch (Exception e) {
                // Entities without a weenie id fail silently; others log once per weenie id.
                if (entity.WeenieId.HasValue && LoggedScanErrors.Add(entity.WeenieId.Value)) {
                    Scooper.Log.Error($"Pickup range scan error for entity 0x{entity.InstanceId:X16} weenie 0x{entity.WeenieId.Value:X8} ({entity.Name ?? "unknown"}): {e}");
                }
            }
        }

        List<PickupTarget> targets = new List<PickupTarget>(items.Values);
        // Containers fetched by id were never checked, so IsCandidate runs here for all of them.
        foreach (KeyValuePair<ulong, IEntity> pair in containers) {
            ulong id = pair.Key;
            IEntity container = pair.Value;
            // An id already targeted as an item is not added again as a container.
            if (items.ContainsKey(id) || !IsCandidate(container, playerId) || ScoopEngine.IsCooledDown(id) || ScoopEngine.IsSeenPickupUsed(container.InstanceId))
                continue;
            if (container.Location == null || container.Location.InstanceId == 0u)
                continue;

            float? weenieRange = container.WeeniePropertyCollection?.GetFloatPropertyValue(268439595u);
            targets.Add(new PickupTarget {
                Id = id,
                Range = PickupDistance.Resolve(null, weenieRange, settings.DefaultPickupRange),
                Kind = PickupRangeKind.Container,
            });
        }

        return new TargetSnapshot(targets);
    }

    private static bool IsCandidate(IEntity? entity, ulong playerId) {
        if (entity == null)
            return false;
        if (entity.IsDeleted)
            return false;
        if (entity.EntityState != EntityState.Active)
            return false;
        if (!entity.PassesOwnFilter())
            return false;
        if (!EntityFilter.IsPickupType(entity, entity.WeeniePropertyCollection?.GetEnumProperty(287u)?.UInt32Value))
            return false;

        return entity.OwnerId != playerId;
    }
}
