/*
 * Watches the active character's hotbar map and, whenever the 10-by-10 layout differs from the
 * last one seen, builds a PNG icon and display name for each filled slot and publishes the whole
 * set through FollowerStateMmf.PublishWireState. CheckForChanges runs on the caller's thread. It
 * flattens the map into a 100-entry snapshot indexed bar * 10 + slot, compares it with the stored
 * layout, and hands the snapshot to LoadAndPublishAll on the thread pool. The volatile loading
 * flag keeps a second load from starting while one is running. LoadIcon picks a build path per
 * shortcut type, either exporting one icon id or compositing layered images through ComposeIcon,
 * and slots that still have no icon are marked in retryable. While such slots remain, a retry pass
 * reloads and republishes every filled slot, at most RetryPasses times and no sooner than
 * RetryDelay apart, until the layout changes or Reset clears the state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using AutoFollow;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Properties;

namespace AutoFollow.Hotbar
{
    /// <summary>
    /// Builds a PNG icon for every filled hotbar slot of the active character and publishes the set
    /// whenever the hotbar layout changes. Slots whose icon could not be built are retried for a limited
    /// number of passes.
    /// </summary>
    internal static class HotbarIconLoader
    {
        /// <summary>
        /// Bars, and slots per bar. Their product, 100, sizes every per-slot array, and a slot's
        /// index is bar * HotbarSlots + slot, so bar 3 slot 7 is index 37.
        /// </summary>
        private const int HotbarBars = 10;
        private const int HotbarSlots = 10;

        /// <summary>
        /// Passes left in which slots that failed to load are tried again. A layout change resets it to
        /// <see cref="RetryPasses"/>.
        /// </summary>
        private static int retriesLeft;
        /// <summary>
        /// Retries start no sooner than RetryDelay after the previous load began, so twelve passes
        /// after a layout change span at least about six seconds.
        /// </summary>
        private const int RetryPasses = 12;

        /// <summary>
        /// Property ids are used only as lookup keys. IconProperty is read from weenies on the
        /// single-image paths and from the spell master. MountIconProperty is read only for mounts,
        /// and WeaponSetArrayProperty from the character's instance properties.
        /// </summary>
        private const uint IconProperty = 268442192;
        private const uint SpellMasterProperty = 268440011;
        private const uint MountIconProperty = 268485605;
        private const uint WeaponSetArrayProperty = 268451128;

        /// <summary>
        /// Keys for the layers that ComposeIcon reads. Each Fallback key is consulted only when the
        /// key before it yields no value.
        /// </summary>
        private const uint BaseIconProperty = 268450334;
        private const uint BaseIconVariantProperty = 268449458;
        private const uint IconLayerProperty = 268450333;
        private const uint IconLayerFallbackProperty = 268442916;
        private const uint IconOverlayProperty = 268442915;
        private const uint OverlayProperty = 268442934;
        private const uint OverlayFallbackProperty = 268442933;
        private const uint EffectProperty = 268435470;
        private const uint EffectFallbackProperty = 268442918;

        // The last layout seen; comparing these values is the change test.
        private static readonly uint[] lastReferenceDids = new uint[HotbarBars * HotbarSlots];
        /// <summary>
        /// Together with lastReferenceDids and lastWeaponSets, these arrays hold the layout last
        /// handed to a load. ShortcutType is not stored, so it takes no part in the change test.
        /// </summary>
        private static readonly ulong[] lastItemIids = new ulong[HotbarBars * HotbarSlots];
        private static readonly uint[] lastWeaponSets = new uint[HotbarBars * HotbarSlots];
        /// <summary>
        /// Set on the calling thread just before Task.Run and cleared only in LoadAndPublishAll's
        /// finally block. It is volatile so that the pool thread's clear is seen by the next
        /// CheckForChanges call.
        /// </summary>
        private static volatile bool loading;

        /// <summary>
        /// Filled slots whose icon was not produced during the last load.
        /// </summary>
        private static readonly bool[] retryable = new bool[HotbarBars * HotbarSlots];

        /// <summary>Earliest time a retry pass may run. See <see cref="RetryDelay"/>.</summary>
        private static DateTime nextRetry = DateTime.MinValue;

        /// <summary>
        /// Applies only to retry passes. A layout change starts a load at once, whatever this delay
        /// says.
        /// </summary>
        private static readonly TimeSpan RetryDelay = TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// Makes the first map read get logged exactly once.
        /// </summary>
        private static bool firstCallLogged;

        /// <summary>
        /// Remembers whether the previous call saw a null map, so the unavailable or available
        /// message is logged only when that state flips, not on every tick.
        /// </summary>
        private static bool mapWasNull;

        /// <summary>
        /// A snapshot of one slot. A slot missing from the map keeps the all-default value, and
        /// ShortcutType 0 is what LoadIcon and the counters treat as empty.
        /// </summary>
        private struct HotbarShortcut
        {
            public uint ShortcutType;

            public uint ReferenceDid;

            public ulong ItemIid;

            public uint WeaponSet;
        }

        /// <summary>
        /// Publish the hotbar icons if the layout changed, or retry the slots that failed while retry
        /// passes are left. The icons are loaded and published on a thread pool task.
        /// </summary>
        public static void CheckForChanges()
        {
            if (loading)
            {
                // The previous map is still loading off-thread. The next tick simply tries again.
                return;
            }
            try
            {
                HotbarShortcut[] shortcuts;
                // Either Game() or the map can be null here, and both cases reach the null
                // handling below.
                IHotbarSlot[] hotbarMap = AAF.Game()?.GetHotbarMap();
                if (!firstCallLogged)
                {
                    AAF.Log.Debug("HotbarIconLoader.CheckForChanges: first call, hotbarMap=" + (hotbarMap == null ? "null" : $"{hotbarMap.Length} slots"));
                    firstCallLogged = true;
                }
                if ((hotbarMap == null) != mapWasNull)
                {
                    mapWasNull = hotbarMap == null;
                    AAF.Log.Info("Hotbar icons: the hotbar map is " +
                                 (mapWasNull ? "unavailable (null) - nothing to publish" : "available again"));
                }
                if (hotbarMap == null)
                {
                    return;
                }
                // A new array is built on each call because it becomes the snapshot the pool task
                // reads, so a later call must not overwrite it.
                shortcuts = new HotbarShortcut[lastReferenceDids.Length];
                foreach (IHotbarSlot slot in hotbarMap)
                {
                    // Entries outside the 10x10 grid are dropped instead of indexed. If two
                    // entries name the same bar and slot, the later one wins.
                    if (slot != null && slot.Bar < HotbarBars && slot.Slot < HotbarSlots)
                    {
                        shortcuts[(int)(slot.Bar * HotbarSlots + slot.Slot)] = new HotbarShortcut
                        {
                            ShortcutType = slot.ShortcutType,
                            ReferenceDid = slot.ReferenceDid,
                            ItemIid = slot.ItemIid,
                            WeaponSet = slot.WeaponSet
                        };
                    }
                }
                bool changed = false;
                // The loop stops at the first mismatch. For example, moving an item from bar 0
                // slot 0 to slot 1 changes index 0's ItemIid to 0, which already ends the loop.
                for (int i = 0; i < lastReferenceDids.Length && !changed; i++)
                {
                    if (shortcuts[i].ReferenceDid != lastReferenceDids[i] || shortcuts[i].ItemIid != lastItemIids[i] || shortcuts[i].WeaponSet != lastWeaponSets[i])
                    {
                        changed = true;
                    }
                }
                DateTime now = DateTime.UtcNow;
                bool retry = false;
                // A retry needs all three: no layout change, passes left, and RetryDelay elapsed
                // since the last load began. Even then it runs only if some filled slot is still
                // marked retryable.
                if (!changed && retriesLeft > 0 && now >= nextRetry)
                {
                    for (int i = 0; i < lastReferenceDids.Length && !retry; i++)
                    {
                        if (shortcuts[i].ShortcutType != 0 && retryable[i])
                        {
                            retry = true;
                        }
                    }
                }
                if (!changed && !retry)
                {
                    return;
                }

                // The snapshot is committed before loading. A layout seen now is therefore not
                // reported as changed again, even if its load fails.
                for (int i = 0; i < lastReferenceDids.Length; i++)
                {
                    lastReferenceDids[i] = shortcuts[i].ReferenceDid;
                    lastItemIids[i] = shortcuts[i].ItemIid;
                    lastWeaponSets[i] = shortcuts[i].WeaponSet;
                }
                // A change restores the full budget, while a retry spends one pass. After twelve
                // retries with no change, retriesLeft reaches 0 and the retry branch above stops
                // firing.
                if (changed)
                {
                    retriesLeft = RetryPasses;
                }
                else
                {
                    retriesLeft -= 1;
                }
                // Set for both kinds of load, so even the first retry after a change waits
                // RetryDelay.
                nextRetry = now + RetryDelay;
                int filled = 0;
                for (int i = 0; i < lastReferenceDids.Length; i++)
                {
                    if (shortcuts[i].ShortcutType != 0)
                    {
                        filled++;
                    }
                }
                log4net.ILog log = AAF.Log;
                log.Info($"Hotbar icons: {(changed ? "layout changed" : "retrying failed slots")}, loading {filled} " +
                         $"filled slot(s) of {hotbarMap.Length} in the map; {retriesLeft} retry pass(es) left");

                // The flag must be set before the task is queued. A call that arrives while the
                // task runs then returns at the top, and only the task clears the flag.
                loading = true;
                Task.Run(() => LoadAndPublishAll(shortcuts));
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. If it happens before loading is set, the
                // next call simply tries again.
                AAF.Log.Error($"HotbarIconLoader.CheckForChanges: {ex}");
            }
        }

        /// <summary>
        /// The pool half of <see cref="CheckForChanges"/>: loads every filled slot's icon and publishes the set.
        /// </summary>
        private static async Task LoadAndPublishAll(HotbarShortcut[] shortcuts)
        {
            try
            {
                // 0 stands for "no current character". The set is still published with that id,
                // and the final log line becomes a warning.
                ulong characterId = AAF.Game()?.GetCurrentCharacterId() ?? 0;
                HotbarIconSet iconSet = new HotbarIconSet { CharacterId = characterId, Bars = new Dictionary<int, HotbarIcons>() };
                int filled = 0, loaded = 0;
                // Slots whose icon did not load this pass: the retry candidates.
                List<string> failed = new List<string>();
                // Slots load one at a time, bar by bar and then slot by slot, and each slot awaits
                // its own entity lookups before the next one starts.
                for (int bar = 0; bar < HotbarBars; bar++)
                {
                    // Created lazily, so a bar with no loaded icon is left out of Bars entirely
                    // rather than added as an empty dictionary.
                    Dictionary<int, HotbarIcon> slots = null;
                    for (int slot = 0; slot < HotbarSlots; slot++)
                    {
                        int index = bar * HotbarSlots + slot;
                        HotbarShortcut shortcut = shortcuts[index];
                        HotbarIcon icon = await LoadIcon(shortcut);
                        // The retry predicate reads this: a filled slot stays retryable only while
                        // its icon has not loaded yet.
                        retryable[index] = shortcut.ShortcutType != 0 && icon == null;
                        if (shortcut.ShortcutType != 0)
                        {
                            filled++;
                            // A failed entry reads as the 0-based bar and slot, for example
                            // "2.5:", followed by the Marker form of the shortcut type.
                            if (icon == null) failed.Add($"{bar}.{slot}:{(Marker)shortcut.ShortcutType}"); else loaded++;
                        }
                        if (icon != null)
                        {
                            (slots ?? (slots = new Dictionary<int, HotbarIcon>()))[slot] = icon;
                        }
                    }
                    if (slots != null)
                    {
                        iconSet.Bars[bar] = new HotbarIcons { Slots = slots };
                    }
                }
                // Called even when no icon loaded, in which case Bars is empty.
                FollowerStateMmf.PublishWireState(iconSet);
                string message = $"Hotbar icons: published for 0x{characterId:X16} - {loaded} of {filled} filled slot(s) loaded, " +
                                 $"{iconSet.Bars.Count} bar(s)";
                if (failed.Count > 0)
                {
                    message += "; failed (0-based bar.slot:type): " + string.Join(" ", failed);
                }
                // Warns when no character id was found, or when there are filled slots but none of
                // them loaded. A partial load logs at info.
                if (characterId == 0 || (filled > 0 && loaded == 0))
                {
                    AAF.Log.Warn(message);
                }
                else
                {
                    AAF.Log.Info(message);
                }
                // CheckForChanges decremented retriesLeft before this task ran, so 0 here means no
                // further retry pass will run for these blanks.
                if (failed.Count > 0 && retriesLeft <= 0)
                {
                    AAF.Log.Warn($"Hotbar icons: out of retries with {failed.Count} slot(s) still blank; " +
                                 $"they stay blank until the hotbar layout changes");
                }
            }
            catch (Exception ex)
            {
                AAF.Log.Error($"HotbarIconLoader.LoadAndPublishAll: {ex}");
            }
            finally
            {
                // Cleared even after an exception. Without this, every later CheckForChanges would
                // return at its first check.
                loading = false;
            }
        }

        /// <summary>
        /// The display name for a property collection, or null on any failure.
        /// </summary>
        private static string NameOf(IPropertyCollection properties, IPropertyCollection extra = null)
        {
            // Null input returns null without touching the game, which lets callers chain
            // NameOf(a) ?? NameOf(b).
            if (properties == null)
            {
                return null;
            }
            try
            {
                // Blank names become null, so the ?? chains in LoadIcon fall through to the next
                // candidate or literal. Any exception, including one caused by a null Game(), also
                // gives null.
                string name = NameGenerator.GetName(AAF.Game().PropertyMaster, properties, extra);
                return string.IsNullOrWhiteSpace(name) ? null : name;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A null png means the export produced nothing. Returning null lets LoadIcon append ??
        /// NoIcon(...).
        /// </summary>
        private static HotbarIcon CreateIcon(byte[] png, string name)
            => png == null ? null : new HotbarIcon { Png = png, Name = name };

        /// <summary>
        /// The icon for one shortcut, or null when it cannot be built. Dispatches on the shortcut type.
        /// </summary>
        private static async Task<HotbarIcon> LoadIcon(HotbarShortcut shortcut)
        {
            if (shortcut.ShortcutType == 0)
            {
                return null; // empty slot
            }
            // Checked once here. The case paths call Game() again without null checks, and
            // anything they throw lands in the catch below and becomes a logged null icon.
            IImageExporter exporter = AAF.Game()?.ImageExporter;
            if (exporter == null)
            {
                return NoIcon(shortcut, "no image exporter");
            }
            try
            {
                switch (shortcut.ShortcutType)
                {
                    case 18: // weapon set
                    {
                        // Index 0 is turned away before any lookup, so this path never reads entry
                        // 0 of the array.
                        if (shortcut.WeaponSet == 0)
                        {
                            return NoIcon(shortcut, "weapon set index is 0");
                        }
                        IEntity character = await AAF.Game().GetCurrentCharacterAsync();
                        IArrayProperty weaponSets = character?.InstanceProperties?.GetArrayProperty(WeaponSetArrayProperty);
                        if (weaponSets == null)
                        {
                            return NoIcon(shortcut, "character has no weapon set array");
                        }
                        IReadOnlyList<IProperty> entries = weaponSets.Properties;
                        // Example: with 3 entries, a WeaponSet of 3 or more is out of range, while
                        // 1 and 2 are read.
                        if (shortcut.WeaponSet >= entries.Count)
                        {
                            return NoIcon(shortcut, "weapon set index past the array");
                        }
                        IArrayProperty entry = entries[(int)shortcut.WeaponSet] as IArrayProperty;
                        if (entry == null)
                        {
                            return NoIcon(shortcut, "weapon set entry is not an array");
                        }
                        // Three item ids are read from the entry. A missing value reads as 0,
                        // meaning no item in that position.
                        ulong firstId = (ulong)(entry.GetInt64PropertyValue(268446030) ?? 0L);
                        ulong secondId = (ulong)(entry.GetInt64PropertyValue(268446036) ?? 0L);
                        ulong thirdId = (ulong)(entry.GetInt64PropertyValue(268457968) ?? 0L);
                        // An entry with no items gets the generic glyph from HotbarGlyphs instead
                        // of failing, so the slot counts as loaded and is not retried.
                        if (firstId == 0 && secondId == 0 && thirdId == 0)
                        {
                            return CreateIcon(ToPng(HotbarGlyphs.CreateWeaponSetGlyph()), "Weapon Set");
                        }
                        // Each nonzero id is fetched in turn. An id whose entity is not found
                        // gives a null collection, the same as id 0.
                        IPropertyCollection first = firstId == 0 ? null : (await AAF.Game().GetEntityAsync(firstId))?.InstanceProperties;
                        IPropertyCollection second = secondId == 0 ? null : (await AAF.Game().GetEntityAsync(secondId))?.InstanceProperties;
                        IPropertyCollection third = thirdId == 0 ? null : (await AAF.Game().GetEntityAsync(thirdId))?.InstanceProperties;
                        // The first item supplies the primary layers. The second item, or the
                        // third when the second is missing, supplies the split icon half and an
                        // extra effect. If first is null, ComposeIcon promotes that other item to
                        // primary.
                        Image composite = ComposeIcon(first, second ?? third);
                        return composite == null
                            ? NoIcon(shortcut, "weapon set icon layers did not resolve")
                            : CreateIcon(ToPng(composite), NameOf(first) ?? NameOf(second) ?? NameOf(third) ?? "Weapon Set");
                    }

                    case 2: // item shortcuts
                    case 24:
                    {
                        // Both item shortcut types look the entity up by ItemIid and do not use
                        // ReferenceDid.
                        IEntity item = await AAF.Game().GetEntityAsync(shortcut.ItemIid);
                        if (item == null)
                        {
                            return NoIcon(shortcut, "item entity not found");
                        }
                        // Awaited before InstanceProperties is read, so composing and naming
                        // happen only after the update completes.
                        await item.UpdateAsync();
                        Image image = ComposeIcon(item.InstanceProperties);
                        return image == null
                            ? NoIcon(shortcut, "item icon layers did not resolve")
                            : CreateIcon(ToPng(image), NameOf(item.InstanceProperties, item.InstanceProperties));
                    }

                    case 6: // shortcuts whose icon comes from a master weenie
                    case 20:
                    {
                        // The referenced weenie does not carry the icon. Its SpellMasterProperty
                        // value names a second weenie, whose IconProperty is exported. Each
                        // failure message names the step that broke.
                        IPropertyCollection spell = AAF.Game().GetWeenieProperties(shortcut.ReferenceDid);
                        int? masterId = spell?.GetInt32PropertyValue(SpellMasterProperty);
                        if (masterId == null)
                        {
                            return NoIcon(shortcut, spell == null ? "no spell weenie" : "spell has no master");
                        }
                        IPropertyCollection master = AAF.Game().GetWeenieProperties((uint)masterId.Value);
                        int? iconId = master?.GetInt32PropertyValue(IconProperty);
                        if (iconId == null)
                        {
                            return NoIcon(shortcut, master == null ? "no spell master weenie" : "spell master has no icon");
                        }
                        // The name prefers the master's, then the spell weenie's. A null PNG from
                        // the exporter falls through to NoIcon.
                        return CreateIcon(exporter.GetPngImageBytes((uint)iconId.Value), NameOf(master) ?? NameOf(spell))
                               ?? NoIcon(shortcut, "icon image did not export");
                    }

                    case 50: // mount
                    {
                        // Mounts read MountIconProperty from the referenced weenie instead of
                        // IconProperty.
                        IPropertyCollection mount = AAF.Game().GetWeenieProperties(shortcut.ReferenceDid);
                        int? iconId = mount?.GetInt32PropertyValue(MountIconProperty);
                        if (iconId == null)
                        {
                            return NoIcon(shortcut, mount == null ? "no weenie" : "mount has no icon");
                        }
                        return CreateIcon(exporter.GetPngImageBytes((uint)iconId.Value), NameOf(mount))
                               ?? NoIcon(shortcut, "icon image did not export");
                    }

                    case 5: // shortcuts whose referenced weenie carries the icon
                    case 7:
                    case 13:
                    case 14:
                    case 21:
                    case 27:
                    {
                        // Single-step path: the referenced weenie's IconProperty is exported
                        // directly, with no compositing.
                        IPropertyCollection weenie = AAF.Game().GetWeenieProperties(shortcut.ReferenceDid);
                        int? iconId = weenie?.GetInt32PropertyValue(IconProperty);
                        if (iconId == null)
                        {
                            return NoIcon(shortcut, weenie == null ? "no weenie" : "weenie has no icon");
                        }
                        return CreateIcon(exporter.GetPngImageBytes((uint)iconId.Value), NameOf(weenie))
                               ?? NoIcon(shortcut, "icon image did not export");
                    }

                    default:
                        // Unlisted types are logged and left blank. Because they count as filled,
                        // they stay retryable and use up retry passes.
                        return NoIcon(shortcut, "no icon loader for this shortcut type");
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes a null icon, so one bad slot does not stop the loop in
                // LoadAndPublishAll.
                return NoIcon(shortcut, "threw " + ex.GetType().Name + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Logs at debug level and always returns null, so it can stand as a return value or as the
        /// right side of a ?? fallback.
        /// </summary>
        private static HotbarIcon NoIcon(HotbarShortcut shortcut, string reason)
        {
            AAF.Log.Debug($"Hotbar icons: no icon for {(Marker)shortcut.ShortcutType} did=0x{shortcut.ReferenceDid:X8} " +
                          $"item=0x{shortcut.ItemIid:X16} set={shortcut.WeaponSet}: {reason}");
            return null;
        }

        /// <summary>
        /// Composites an icon from its base image and its layers. With a second collection, the icon
        /// layer is split between both items and the second item's effect layer is painted as well.
        /// </summary>
        private static Image ComposeIcon(
            IPropertyCollection primary, IPropertyCollection secondary = null)
        {
            // Swaps the arguments so a lone secondary becomes the primary. With both null there is
            // nothing to draw.
            if (primary == null) { primary = secondary; secondary = null; }
            if (primary == null)
            {
                return null;
            }
            IImageExporter exporter = AAF.Game().ImageExporter;
            Image baseImage = null;
            // A nonzero base id from the item wins. Otherwise, whether BaseIconVariantProperty is
            // present, not its value, chooses between the two default bases.
            int? baseIconId = primary.GetInt32PropertyValue(BaseIconProperty);
            if (baseIconId.HasValue && baseIconId.Value != 0)
            {
                baseImage = exporter.GetPngImage((uint)baseIconId.Value);
            }
            else
            {
                BaseIconDid defaultBase = primary.GetEnumProperty(BaseIconVariantProperty) == null
                    ? BaseIconDid.Standard
                    : BaseIconDid.Alternate;
                baseImage = exporter.GetPngImage((uint)defaultBase);
            }
            // Without a base there is nothing to draw onto, so the whole icon fails. No layer
            // image has been loaded at this point.
            if (baseImage == null)
            {
                return null;
            }

            Image icon = null;
            int? iconId = primary.GetInt32PropertyValue(IconLayerProperty) ?? primary.GetInt32PropertyValue(IconLayerFallbackProperty);
            if (iconId.HasValue)
            {
                icon = exporter.GetPngImage((uint)iconId.Value);
            }
            // The split needs the primary's icon. When that is missing, the secondary's icon layer
            // is ignored, though its effect layer below is still drawn.
            if (secondary != null && icon != null)
            {
                int? secondIconId = secondary.GetInt32PropertyValue(IconLayerProperty) ?? secondary.GetInt32PropertyValue(IconLayerFallbackProperty);
                if (secondIconId.HasValue)
                {
                    Image secondIcon = exporter.GetPngImage((uint)secondIconId.Value);
                    if (secondIcon != null)
                    {
                        // SplitIcons disposes the primary icon and returns a new bitmap, so icon
                        // now refers to the split result. The secondary image is disposed here.
                        icon = SplitIcons(icon, secondIcon);
                        secondIcon.Dispose();
                    }
                }
            }
            int? iconOverlayId = primary.GetInt32PropertyValue(IconOverlayProperty);
            // The icon overlay is merged into the icon layer itself before that layer goes onto
            // the base. It therefore sits just above the icon and below the overlay and both
            // effects.
            if (icon != null && iconOverlayId.HasValue && iconOverlayId.Value != 0)
            {
                using (Image iconOverlay = exporter.GetPngImage((uint)iconOverlayId.Value))
                {
                    if (iconOverlay != null)
                    {
                        exporter.Overlay(icon, iconOverlay);
                    }
                }
            }

            Image overlay = null;
            int? overlayId = primary.GetInt32PropertyValue(OverlayProperty) ?? primary.GetInt32PropertyValue(OverlayFallbackProperty);
            if (overlayId.HasValue && overlayId.Value != 0)
            {
                overlay = exporter.GetPngImage((uint)overlayId.Value);
            }

            Image effect = null;
            int? effectId = primary.GetInt32PropertyValue(EffectProperty) ?? primary.GetInt32PropertyValue(EffectFallbackProperty);
            if (effectId.HasValue)
            {
                effect = exporter.GetPngImage((uint)effectId.Value);
            }
            Image secondEffect = null;
            if (secondary != null)
            {
                int? secondEffectId = secondary.GetInt32PropertyValue(EffectProperty) ?? secondary.GetInt32PropertyValue(EffectFallbackProperty);
                if (secondEffectId.HasValue)
                {
                    secondEffect = exporter.GetPngImage((uint)secondEffectId.Value);
                }
            }

            // Layers go onto the base from bottom to top: icon (with its overlay), overlay, the
            // secondary's effect, then the primary's effect. Each layer is disposed once drawn.
            // baseImage is returned undisposed and belongs to the caller; ToPng disposes it.
            if (icon != null)
            {
                exporter.Overlay(baseImage, icon);
                icon.Dispose();
            }
            if (overlay != null)
            {
                exporter.Overlay(baseImage, overlay);
                overlay.Dispose();
            }
            if (secondEffect != null)
            {
                exporter.Overlay(baseImage, secondEffect);
                secondEffect.Dispose();
            }
            if (effect != null)
            {
                exporter.Overlay(baseImage, effect);
                effect.Dispose();
            }
            return baseImage;
        }

        /// <summary>The top half of <paramref name="top"/> over the bottom half of <paramref name="bottom"/>.</summary>
        private static Image SplitIcons(Image top, Image bottom)
        {
            // The result takes top's size, and bottom is sampled at top's pixel coordinates. For a
            // 32-pixel-high icon, half is 16: rows 0 to 15 come from top and rows 16 to 31 from
            // bottom. For a height of 33, bottom supplies 17 rows.
            Bitmap result = new Bitmap(top.Width, top.Height);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                int half = top.Height / 2;
                graphics.DrawImage(top, new Rectangle(0, 0, top.Width, half),
                                   new Rectangle(0, 0, top.Width, half), GraphicsUnit.Pixel);
                graphics.DrawImage(bottom, new Rectangle(0, half, top.Width, top.Height - half),
                                   new Rectangle(0, half, top.Width, top.Height - half), GraphicsUnit.Pixel);
            }
            // top is consumed and disposed here, while bottom stays with the caller.
            top.Dispose();
            return result;
        }

        /// <summary>
        /// Encodes the image as PNG, then disposes it, so the caller must not use the image
        /// afterwards.
        /// </summary>
        private static byte[] ToPng(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                image.Dispose();
                return stream.ToArray();
            }
        }

        /// <summary>Forget the last layout and all retry state.</summary>
        public static void Reset()
        {
            // Zeroing the snapshot means the next CheckForChanges counts any filled slot as a
            // change and reloads with a full retry budget. A map with no filled slots matches the
            // zeros, so nothing is loaded or published.
            Array.Clear(lastReferenceDids, 0, lastReferenceDids.Length);
            Array.Clear(lastItemIids, 0, lastItemIids.Length);
            Array.Clear(lastWeaponSets, 0, lastWeaponSets.Length);
            Array.Clear(retryable, 0, retryable.Length);
            retriesLeft = 0;
            nextRetry = DateTime.MinValue;
        }
    }
}
