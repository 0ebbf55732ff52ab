/*
 * Publishes the current character's status and a hotbar snapshot into shared memory, and reads
 * what other processes have published there. PublishStateAsync refreshes the character's
 * properties and fills a beacon value. It rebuilds the hotbar at most every 0.125 s, or sooner
 * after RequestHotbarRefresh, then writes the character id under this process's key and writes the
 * beacon. ReadAllFresh first keeps only process keys whose beacon is under ten seconds old, then
 * opens or disposes the matching per-process readers, and re-reads only those whose version has
 * advanced. Weenie property lookups are cached in lock-guarded static dictionaries, and the cached
 * ids are fed into the next prefetch.
 */
using AutoFollow.Hotbar;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Mmf;
using CalroZo.Sdk.Properties;

namespace AutoFollow
{
    /// <summary>
    /// Every member is static. The field initializers create the beacon array, and the static
    /// constructor then opens the key store and this process's writer, so the first touch of any
    /// member sets up the shared regions.
    /// </summary>
    internal class FollowerStateMmf
    {
        #region Mmf
        /// <summary>
        /// 8 MiB (1024 × 1024 × 8 = 8,388,608 bytes), used both for this process's writer and for
        /// every reader opened on another process's region, so both sides map the same size.
        /// </summary>
        private const int BufferSize = 1024 * 1024 * 8;

        /// <summary>
        /// Holds one character id per process key. Its own Key names this process's writer region
        /// and is skipped when readers are opened.
        /// </summary>
        private static ArrayMmf<ulong> _keyStore;
        private static ObjectMmf<HotbarIconSet> _writer = null;
        /// <summary>
        /// Shared beacon array, read in full by PruneReaders and ReadFollowerBeacons.
        /// </summary>
        private static ArrayMmf<FollowerBeacon> _beaconWriter = new ArrayMmf<FollowerBeacon>("AAF.FollowerState", 24);
        /// <summary>
        /// Readers, last seen versions and last decoded states are keyed by the same process keys,
        /// and RefreshReaders adds and removes all three together. A state stays null until its
        /// first read.
        /// </summary>
        private static Dictionary<long, ObjectMmf<HotbarIconSet>> _readers = new Dictionary<long, ObjectMmf<HotbarIconSet>>();
        private static Dictionary<long, ulong> _versions = new Dictionary<long, ulong>();
        private static Dictionary<long, HotbarIconSet> _entries = new Dictionary<long, HotbarIconSet>();

        // Hot loop caches
        private static Dictionary<uint, uint> _bgIdCache = new Dictionary<uint, uint>();
        private static object _bgIdLock = new object();
        private static Dictionary<uint, CounterProperties> _counterCache = new Dictionary<uint, CounterProperties>();
        private static object _counterLock = new object();
        /// <summary>
        /// Keyed by bar * 10 + slot and rebuilt when the slot's item or reference changes.
        /// </summary>
        private static Dictionary<int, CooldownInfo> _cooldownCache = new Dictionary<int, CooldownInfo>();
        private static object _cooldownLock = new object();
        private const double StSpellPointsFloor = 8.0;
        #endregion

        #region Hotbar Sync
        /// <summary>
        /// 0.125 s, so without explicit requests the hotbar is rebuilt at most eight times a
        /// second.
        /// </summary>
        private static readonly TimeSpan HotbarRefreshInterval = TimeSpan.FromSeconds(0.125);
        /// <summary>
        /// Volatile so a request set on any thread is observed by the publishing path. It starts
        /// true so the first following publish fetches the hotbar map.
        /// </summary>
        private static volatile bool _hotbarRefreshRequested = true;
        private static IHotbarSlot[] _cachedHotbarMap = Array.Empty<IHotbarSlot>();
        private static HotbarSnapshot _cachedHotbar;
        private static DateTime _cachedHotbarAt = DateTime.MinValue;
        /// <summary>
        /// Starts true so the first following publish builds a snapshot instead of publishing the
        /// default one.
        /// </summary>
        private static bool _hotbarRebuildPending = true;

        /// <summary>
        /// Always prefetched. Several of these ids are read right after the update in
        /// PublishStateAsync and IsWeaponSetAvailableAsync.
        /// </summary>
        private static readonly uint[] HotbarPrefetchIds =
        {
            268437517u,
            268437518u,
            268439112u,
            268441939u,
            268441940u,
            268442925u,
            268439052u,
            268451128u,
        };
        /// <summary>
        /// Scratch set reused by GetHotbarPrefetchIds to remove duplicates. It is cleared at the
        /// start of each call.
        /// </summary>
        private static readonly HashSet<uint> _prefetchIds = new HashSet<uint>();

        /// <summary>
        /// Updated on each hotbar item before its values are read. The weapon array holds only the
        /// id that IsAvailable checks.
        /// </summary>
        private static readonly uint[] HotbarItemProperties = { 268435494u, 268441828u, 268441836u, 268442161u };
        private static readonly uint[] WeaponAvailabilityProperties = { 268442161u };

        /// <summary>
        /// Id and name from the last successful name lookup.
        /// </summary>
        private static ulong _cachedNameId;
        private static string _cachedName;

        /// <summary>
        /// Parallel to AugmentationValuePropertyIds: position i pairs a timer property id with its
        /// duration property id.
        /// </summary>
        static readonly uint[] AugmentationPropertyIds = { 268443082u, 268443078u, 268443079u };

        static readonly uint[] AugmentationValuePropertyIds = { 268443083u, 268443084u, 268443085u };

        /// <summary>
        /// Last observed following state, kept only so that transitions are logged once.
        /// </summary>
        private static bool _wasFollowing;
        #endregion

        #region Follower beacons
        /// <summary>
        /// Rebuilt by PruneReaders. It lists process keys whose published character id has a fresh
        /// beacon.
        /// </summary>
        static readonly List<long> _activeProcesses = new List<long>();
        static readonly HashSet<ulong> _activeFollowerIds = new HashSet<ulong>();
        /// <summary>
        /// Time of the last beacon scan, used to throttle PruneReaders to one scan per
        /// FollowerIdWindow.
        /// </summary>
        private static DateTime _lastBeaconReadAt = DateTime.MinValue;
        private static readonly TimeSpan FollowerIdWindow = TimeSpan.FromSeconds(1);

        // How old a reader can be before its follower stops being surfaced
        static readonly TimeSpan FollowerStaleAfter = TimeSpan.FromSeconds(10);
        #endregion

        static FollowerStateMmf()
        {
            // The writer's region name embeds this key, so the key store must be opened before the
            // writer. Other processes open the same name in RefreshReaders.
            _keyStore = new ArrayMmf<ulong>("AAF.FollowerDictionary", 24);
            long key = _keyStore.Key;
            _writer = new ObjectMmf<HotbarIconSet>($"AAF.FollowerStateData-{key}", BufferSize);
        }

        /// <summary>
        /// Only sets the flag. The next following publish refetches the hotbar map and forces a
        /// rebuild.
        /// </summary>
        public static void RequestHotbarRefresh()
        {
            _hotbarRefreshRequested = true;
        }

        /// <summary>
        /// Any nonzero value counts as following. A null in the chain falls back to FollowState.Stopped before the
        /// comparison.
        /// </summary>
        private static bool IsFollowing()
        {
            return (uint)(Following.Session()?.State ?? FollowState.Stopped) != 0u;
        }

        /// <summary>
        /// Returns the fixed ids plus every nonzero property id cached by earlier hotbar builds.
        /// Before any build that is just the eight fixed ids, and each cached counter then adds up
        /// to two more. Each lock is held only while its cache is copied. A new array is returned,
        /// so the caller is unaffected when the scratch set is cleared.
        /// </summary>
        private static uint[] GetHotbarPrefetchIds()
        {
            _prefetchIds.Clear();
            foreach (var id in HotbarPrefetchIds)
                _prefetchIds.Add(id);

            lock (_bgIdLock)
            {
                foreach (uint bgId in _bgIdCache.Values)
                {
                    if (bgId > 0) _prefetchIds.Add(bgId);
                }
            }

            lock (_counterLock)
            {
                foreach (var counter in _counterCache.Values)
                {
                    if (counter.CurrentProperty > 0) _prefetchIds.Add(counter.CurrentProperty);
                    if (counter.MaxProperty > 0) _prefetchIds.Add(counter.MaxProperty);
                }
            }

            lock (_cooldownLock)
            {
                foreach (var cooldown in _cooldownCache.Values)
                {
                    if (cooldown.TimerProperties == null)
                        continue;
                    foreach (uint timer in cooldown.TimerProperties)
                    {
                        if (timer > 0) _prefetchIds.Add(timer);
                    }
                }
            }

            var arr = new uint[_prefetchIds.Count];
            _prefetchIds.CopyTo(arr);
            return arr;
        }

        private static string GetCharacterName(ulong characterId, IEntity character)
        {
            // Returns the cache only for the same character id, so switching characters forces a
            // fresh read.
            if (characterId == _cachedNameId && !string.IsNullOrEmpty(_cachedName))
                return _cachedName;

            string name = character.Name;
            // An empty or "<Unknown>" name is returned but not cached, so the next call tries
            // again.
            if (!string.IsNullOrEmpty(name) && name != "<Unknown>")
            {
                _cachedName = name;
                _cachedNameId = characterId;
            }
            return name;
        }

        /// <summary>
        /// Has three outcomes: with no character, publish a beacon carrying only the id; when not
        /// following, publish Following values and a timestamp without refreshing properties; otherwise
        /// publish full status and the hotbar. Exceptions are logged and swallowed, so a failed
        /// round simply publishes nothing.
        /// </summary>
        public static async Task PublishStateAsync()
        {
            try
            {
                ulong characterId = AutoFollow.AAF.Game().GetCurrentCharacterId().GetValueOrDefault();
                FollowerBeacon beacon = default;
                IEntity character = await AutoFollow.AAF.Game().GetCurrentCharacterAsync();
                // Set before the early exits so that every published beacon carries the id, even
                // when it is zero.
                beacon.SetId(characterId);
                if (characterId == 0 || character == null)
                {
                    PublishFollowerBeacon(beacon);
                    return;
                }

                if (!IsFollowing())
                {
                    beacon.SetMode(Following.Session().Mode);
                    beacon.SetState(Following.Session().State);
                    beacon.SetStuck(FollowController.Instance.IsStuck());
                    beacon.SetLeaderId(Following.TargetId());
                    beacon.SetTime(DateTime.UtcNow);
                    PublishFollowerBeacon(beacon);
                    return;
                }

                long updateStart = Stopwatch.GetTimestamp();
                // Refreshes the prefetch ids so the reads below, and the counter and cooldown
                // reads in BuildHotbarAsync, see current values.
                await character.UpdateProperties(GetHotbarPrefetchIds());
                StateCost.CharacterWalkDuration.Record(StateCost.ElapsedMs(updateStart));

                beacon.SetValid(true);
                beacon.SetHitPoints(character.HitPoints_Current.GetValueOrDefault());
                beacon.SetMaxHitPoints(character.HitPoints_Max.GetValueOrDefault());
                beacon.SetTempHitPoints(character.HitPoints_Temp.GetValueOrDefault());
                beacon.SetSpellPoints(character.SpellPoints_Current.GetValueOrDefault());
                beacon.SetMaxSpellPoints(character.SpellPoints_Max.GetValueOrDefault());
                // Null when the property is missing. The lifted comparison `controlledBy > 0` is
                // then false.
                byte? controlledBy = character.InstanceProperties?.GetBytePropertyValue(268442925u);
                beacon.SetAttacking(controlledBy > 0);
                beacon.SetTime(DateTime.UtcNow);
                uint? lifeState = character.InstanceProperties?.GetEnumProperty(268439052u)?.UInt32Value;
                // A missing life state becomes 0 before the cast.
                beacon.SetLifeState((LifeState)(int)lifeState.GetValueOrDefault());
                beacon.SetName(GetCharacterName(characterId, character));
                beacon.SetMode(Following.Session().Mode);
                beacon.SetState(Following.Session().State);
                beacon.SetStuck(FollowController.Instance.IsStuck());
                beacon.SetLeaderId(Following.TargetId());

                if (_hotbarRefreshRequested)
                {
                    // A null map becomes an empty array, so the build loop runs zero times instead
                    // of throwing.
                    _cachedHotbarMap = AutoFollow.AAF.Game().GetHotbarMap() ?? Array.Empty<IHotbarSlot>();
                    _hotbarRefreshRequested = false;
                    _hotbarRebuildPending = true;
                }

                var now = DateTime.UtcNow;
                // For example, after a build at time t, a publish at t + 0.1 s reuses the snapshot
                // and one at t + 0.13 s rebuilds it.
                if (_hotbarRebuildPending || now - _cachedHotbarAt >= HotbarRefreshInterval)
                {
                    long buildStart = Stopwatch.GetTimestamp();
                    _cachedHotbar = await BuildHotbarAsync(character);
                    StateCost.BuildHotbarsDuration.Record(StateCost.ElapsedMs(buildStart));
                    _cachedHotbarAt = now;
                    _hotbarRebuildPending = false;
                }

                // Always the cached snapshot, up to one interval old unless a rebuild just
                // happened.
                beacon.Hotbar = _cachedHotbar;
                PublishFollowerBeacon(beacon);
            }
            catch (Exception ex)
            {
                AutoFollow.AAF.Log.Error($"Exception in UpdateBasicState: {ex}");
            }
        }

        /// <summary>
        /// Fills each valid slot from one of three sources: an item, a weapon set, or a reference
        /// did. Every valid slot then gets a cooldown from the per-slot cache. Time spent in each
        /// phase is summed across slots and recorded once at the end.
        /// </summary>
        private static async Task<HotbarSnapshot> BuildHotbarAsync(IEntity character)
        {
            HotbarSnapshot hotbar = default;
            double serverTimestamp = AutoFollow.AAF.Game().GetServerTimestamp();

            double entityTime = 0;
            double propertiesTime = 0;
            double valuesTime = 0;
            double cooldownTime = 0;
            int itemCount = 0;
            // Read once so that a map replaced during the awaits does not change the array being
            // walked.
            var map = _cachedHotbarMap;

            for (int i = 0; i < map.Length; i++)
            {
                var slot = map[i];
                if (slot == null) continue;

                int bar = (int)slot.Bar;
                int s = (int)slot.Slot;
                // Only bars 0–9 and slots 0–9 are used. Anything else is skipped before the
                // snapshot is indexed.
                if (bar < 0 || bar >= HotbarSnapshot.Size || s < 0 || s >= HotbarSnapshot.Size)
                    continue;

                IEntity item = null;

                if (slot.ItemIid > 0)
                {
                    itemCount++;
                    long start = Stopwatch.GetTimestamp();
                    item = await AutoFollow.AAF.Game().GetEntityAsync(slot.ItemIid);
                    entityTime += StateCost.ElapsedMs(start);
                    start = Stopwatch.GetTimestamp();
                    if (item != null)
                    {
                        await item.UpdateProperties(HotbarItemProperties);
                    }
                    propertiesTime += StateCost.ElapsedMs(start);
                    start = Stopwatch.GetTimestamp();
                    // A missing item or property gives 0, and IsAvailable returns false for null
                    // properties.
                    hotbar[bar].Slots[s].Quantity = item?.InstanceProperties?.GetInt32PropertyValue(268435494u) ?? 0;
                    hotbar[bar].Slots[s].Charges = item?.InstanceProperties?.GetInt32PropertyValue(268441828u) ?? 0;
                    hotbar[bar].Slots[s].MaxCharges = item?.InstanceProperties?.GetInt32PropertyValue(268441836u) ?? 0;
                    hotbar[bar].Slots[s].Available = IsAvailable(item?.InstanceProperties);
                    valuesTime += StateCost.ElapsedMs(start);
                }
                else if (slot.ShortcutType == 18 && slot.WeaponSet > 0)
                {
                    bool available = await IsWeaponSetAvailableAsync(character, slot.WeaponSet);
                    hotbar[bar].Slots[s].Available = available;
                }
                else if (slot.ReferenceDid > 0)
                {
                    // A data class of 0 means no class was found, and the flag is left at its
                    // default.
                    var dataClass = GetPowerDataClass(slot.ReferenceDid);
                    if (dataClass > 0)
                    {
                        if (character.GetProperty(dataClass) is IByteProperty bprop)
                            hotbar[bar].Slots[s].Toggled = bprop.ByteValue > 0;
                    }
                    var dataClassProps = GetCounterProperties(slot.ReferenceDid);
                    // The current-value property is preferred. For example, if CurrentProperty is
                    // 0 and MaxProperty is set, the max value is shown. If neither value is found,
                    // the count stays at its default.
                    int? cur = dataClassProps.CurrentProperty > 0
                        ? character.InstanceProperties?.GetInt32PropertyValue(dataClassProps.CurrentProperty) : null;
                    if (cur == null && dataClassProps.MaxProperty > 0)
                        cur = character.InstanceProperties?.GetInt32PropertyValue(dataClassProps.MaxProperty);
                    if (cur != null)
                        hotbar[bar].Slots[s].Quantity = cur.Value;
                }

                var tagStart = Stopwatch.GetTimestamp();

                // Unique because both indices are below 10. For example, bar 2 slot 7 gives 27.
                int cacheKey = bar * 10 + s;
                CooldownInfo info;
                lock (_cooldownLock)
                {
                    // Rebuilt when the cache has no entry or the slot now holds a different item
                    // or reference.
                    if (!_cooldownCache.TryGetValue(cacheKey, out info)
                        || info.ItemIid != slot.ItemIid
                        || info.ReferenceDid != slot.ReferenceDid)
                    {
                        info = BuildCooldownInfo(slot.ItemIid, slot.ReferenceDid, item);
                        _cooldownCache[cacheKey] = info;
                    }
                }
                // Runs outside the lock because it only reads the copied struct and live
                // properties.
                var cooldown = ComputeCooldown(info, character.InstanceProperties, serverTimestamp);
                hotbar[bar].Slots[s].CooldownEnd = cooldown.EndTime;
                hotbar[bar].Slots[s].CooldownDuration = cooldown.Duration;

                cooldownTime += StateCost.ElapsedMs(tagStart);
            }

            StateCost.HotbarFetchDuration.Record(entityTime);
            StateCost.HotbarRefreshDuration.Record(propertiesTime);
            StateCost.HotbarReadsDuration.Record(valuesTime);
            StateCost.HotbarCooldownDuration.Record(cooldownTime);
            StateCost.HotbarSlots.Record(itemCount);
            return hotbar;
        }

        private static uint GetPowerDataClass(uint referenceDid)
        {
            // Checked again under the lock so that a concurrent miss builds the entry only once.
            // Zero is stored for a missing property.
            if (!_bgIdCache.ContainsKey(referenceDid))
            {
                lock (_bgIdLock)
                {
                    if (!_bgIdCache.ContainsKey(referenceDid))
                    {
                        var prop = AutoFollow.AAF.Game().GetWeenieProperties(referenceDid)?.GetProperty<IUInt32Property>(268442951u);
                        _bgIdCache[referenceDid] = prop?.UInt32Value ?? 0;
                    }
                }
            }
            return _bgIdCache[referenceDid];
        }

        private static async Task<bool> IsWeaponSetAvailableAsync(IEntity character, uint weaponSet)
        {
            // Returns false when the array, the indexed entry or every weapon id is missing. For
            // example, weaponSet 3 with only 2 entries returns false.
            var weaponSets = character?.InstanceProperties?.GetArrayProperty(268451128u);
            if (weaponSets == null)
                return false;

            var sets = weaponSets.Properties;
            if (weaponSet >= sets.Count)
                return false;

            if (!(sets[(int)weaponSet] is IArrayProperty set))
                return false;

            // Three id properties are tried in order, and the first nonzero one wins.
            ulong weaponId = (ulong)set.GetInt64PropertyValue(268446030u).GetValueOrDefault();
            if (weaponId == 0)
                weaponId = (ulong)set.GetInt64PropertyValue(268446036u).GetValueOrDefault();
            if (weaponId == 0)
                weaponId = (ulong)set.GetInt64PropertyValue(268457968u).GetValueOrDefault();
            if (weaponId == 0)
                return false;

            var weapon = await AutoFollow.AAF.Game().GetEntityAsync(weaponId);
            if (weapon == null)
                return false;

            // Only the availability property is refreshed before it is checked.
            await weapon.UpdateProperties(WeaponAvailabilityProperties);
            return IsAvailable(weapon.InstanceProperties);
        }

        /// <summary>
        /// Accepts the same property stored either as a byte or as an int32. Either one above zero
        /// means available.
        /// </summary>
        private static bool IsAvailable(IPropertyCollection properties)
        {
            if (properties == null)
                return false;

            return properties.GetBytePropertyValue(268442161u).GetValueOrDefault() > 0
                || properties.GetInt32PropertyValue(268442161u).GetValueOrDefault() > 0;
        }

        /// <summary>
        /// Double-checked cache, as in GetPowerDataClass. Missing weenie properties yield zero ids,
        /// which callers treat as absent.
        /// </summary>
        private static CounterProperties GetCounterProperties(uint referenceDid)
        {
            if (_counterCache.TryGetValue(referenceDid, out var counter))
                return counter;

            lock (_counterLock)
            {
                if (_counterCache.TryGetValue(referenceDid, out counter))
                    return counter;

                var properties = AutoFollow.AAF.Game().GetWeenieProperties(referenceDid);
                counter = new CounterProperties
                {
                    CurrentProperty = properties?.GetProperty<IUInt32Property>(268444243u)?.UInt32Value ?? 0,
                    MaxProperty = properties?.GetProperty<IUInt32Property>(268444242u)?.UInt32Value ?? 0,
                };
                _counterCache[referenceDid] = counter;
                return counter;
            }
        }

        /// <summary>
        /// Resolves a weenie id from the item's own weenie collection, or for a reference did from
        /// its linked id, falling back to the did itself. It then collects that weenie's nonzero
        /// timer property ids with their durations. Empty arrays mean the slot has no cooldown, and
        /// ComputeCooldown returns None for them.
        /// </summary>
        private static CooldownInfo BuildCooldownInfo(ulong itemIid, uint referenceDid, IEntity item)
        {
            var info = new CooldownInfo
            {
                ItemIid = itemIid,
                ReferenceDid = referenceDid,
                TimerProperties = Array.Empty<uint>(),
                Durations = Array.Empty<float>(),
            };

            uint weenieId;
            if (itemIid > 0)
            {
                weenieId = (uint)(item?.WeeniePropertyCollection?.GetInt32PropertyValue(268442345u) ?? 0);
            }
            else if (referenceDid > 0)
            {
                uint linked = (uint)(AutoFollow.AAF.Game().GetWeenieProperties(referenceDid)?.GetInt32PropertyValue(268440011u) ?? 0);
                weenieId = linked != 0 ? linked : referenceDid;
            }
            else
            {
                return info;
            }

            if (weenieId == 0)
                return info;

            var properties = AutoFollow.AAF.Game().GetWeenieProperties(weenieId);
            if (properties == null)
                return info;

            var timers = new List<uint>(3);
            var durations = new List<float>(3);
            // Only nonzero timers are kept, and each duration is added in the same step, so
            // Durations[i] always matches TimerProperties[i].
            for (int i = 0; i < 3; i++)
            {
                uint timer = properties.GetProperty<IUInt32Property>(AugmentationPropertyIds[i])?.UInt32Value ?? 0;
                if (timer != 0)
                {
                    timers.Add(timer);
                    durations.Add(properties.GetFloatPropertyValue(AugmentationValuePropertyIds[i]).GetValueOrDefault());
                }
            }
            info.TimerProperties = timers.ToArray();
            info.Durations = durations.ToArray();
            return info;
        }

        /// <summary>
        /// Picks the timer with the latest value and treats it as a server-time end. For example,
        /// timer values 100.0 and 130.5 with a server timestamp of 120 give a remaining time of
        /// 10.5 s, so EndTime is now + 10.5 s. Duration is that timer's configured duration, or
        /// 10.5 when the configured value is 0.
        /// </summary>
        private static CooldownResult ComputeCooldown(CooldownInfo info, IPropertyCollection properties, double serverTimestamp)
        {
            if (info.TimerProperties == null || info.TimerProperties.Length == 0 || properties == null)
                return CooldownResult.None;

            double latest = 0;
            int index = -1;
            for (int i = 0; i < info.TimerProperties.Length; i++)
            {
                // The double form is read first, then the float form. A missing timer reads as 0
                // and never beats the starting value of 0.
                double value = properties.GetDoublePropertyValue(info.TimerProperties[i])
                    ?? properties.GetFloatPropertyValue(info.TimerProperties[i]).GetValueOrDefault();
                if (value > latest)
                {
                    latest = value;
                    index = i;
                }
            }
            if (index < 0)
                return CooldownResult.None;

            double remaining = latest - serverTimestamp;
            // A timer already in the past produces no cooldown.
            if (remaining <= 0)
                return CooldownResult.None;

            float duration = info.Durations[index];
            return new CooldownResult
            {
                EndTime = DateTime.UtcNow.AddSeconds(remaining),
                Duration = duration > 0 ? duration : (float)remaining,
            };
        }

        public static void UpdateFollowingState()
        {
            // Logs only on a change of state, then calls HotbarIconLoader.CheckForChanges() on every call while following.
            bool following = IsFollowing();
            if (following != _wasFollowing)
            {
                _wasFollowing = following;
                AutoFollow.AAF.Log.Info("Hotbar icons: " + (following ? "following, so checking for icons to publish" : "not following, so no longer publishing"));
            }
            if (!following)
                return;

            HotbarIconLoader.CheckForChanges();
        }

        #region Publishing
        public static void PublishWireState(HotbarIconSet state)
        {
            // Writes into this process's region, which other processes open through this process's
            // key.
            _writer.Write(state);
        }

        static void PublishFollowerBeacon(FollowerBeacon beacon)
        {
            // Writes the id to the key store before the beacon, so PruneReaders can map this
            // process key to a character id with a fresh beacon.
            var characterId = AutoFollow.AAF.Game().GetCurrentCharacterId().GetValueOrDefault();
            _keyStore.Write(characterId);
            _beaconWriter.Write(beacon);
        }
        #endregion

        #region Readers
        /// <summary>
        /// Runs at most once per second. A beacon is fresh when its timestamp is under ten seconds
        /// old. A process key is kept only if the id it stores belongs to a fresh beacon, so a
        /// client that stops publishing drops out after about ten seconds.
        /// </summary>
        static void PruneReaders()
        {
            var now = DateTime.UtcNow;
            if (now - _lastBeaconReadAt < FollowerIdWindow)
                return;

            _lastBeaconReadAt = now;
            var cutoff = now - FollowerStaleAfter;

            _activeFollowerIds.Clear();
            var beacons = _beaconWriter.ReadAll();
            if (beacons != null)
            {
                foreach (var beacon in beacons)
                {
                    if (beacon.Time() > cutoff)
                        _activeFollowerIds.Add(beacon.Id());
                }
            }

            _activeProcesses.Clear();
            foreach (long id in _keyStore.GetKeys())
            {
                ulong? val = _keyStore.Read(id);
                if (val.HasValue && _activeFollowerIds.Contains(val.Value))
                    _activeProcesses.Add(id);
            }
        }

        static void RefreshReaders()
        {
            int count = 0;
            bool found = true;

            foreach (var process in _activeProcesses)
            {
                if (process != _keyStore.Key)
                {
                    count++;
                    if (!_readers.ContainsKey(process))
                    {
                        found = false;
                        break;
                    }
                }
            }
            // Fast path: every active non-self key already has a reader, and the counts match. A
            // mismatched count catches readers whose process has gone.
            if (found && count == _readers.Count)
                return;

            // Remove dictionary entries no longer active
            var readerKeys = _readers.Keys.ToList();
            // For example, readers {A, B} with active keys {B, C, self} remove A and add C. Self
            // is never added.
            var toRemove = readerKeys.Except(_activeProcesses).ToList();
            var toAdd = _activeProcesses.Except(readerKeys).Where(x => (x != _keyStore.Key)).ToList();

            foreach (long process in toRemove)
            {
                _readers[process].Dispose();
                _readers.Remove(process);
                _versions.Remove(process);
                _entries.Remove(process);
            }

            // Add new
            foreach (long process in toAdd)
            {
                var reader = new ObjectMmf<HotbarIconSet>($"AAF.FollowerStateData-{process}", BufferSize);
                _readers.Add(process, reader);
                _versions.Add(process, 0);
                _entries.Add(process, null);
            }
        }

        /// <summary>
        /// Pruning must run before the reader refresh, which must run before the reads. Only
        /// readers with a newer version are read. Unchanged processes still return their last
        /// state, and processes never read yet are filtered out as null.
        /// </summary>
        public static List<HotbarIconSet> ReadAllFresh()
        {
            PruneReaders();
            RefreshReaders();

            ulong newVersion = 0;
            foreach (long process in _readers.Keys)
            {
                ObjectMmf<HotbarIconSet> reader = _readers[process];
                ulong processVersion = _versions[process];
                if (!reader.IsNewerThan(processVersion))
                    continue;

                // Writes the version just read into newVersion, which is stored as this process's
                // baseline.
                var state = reader.Read(out newVersion);
                _entries[process] = state;
                _versions[process] = newVersion;

                // Counted only for the log line.
                int icons = 0;
                if (state?.Bars != null)
                {
                    foreach (HotbarIcons bar in state.Bars.Values)
                        icons += bar?.Slots?.Count ?? 0;
                }
                AutoFollow.AAF.Log.Info(state != null
                    ? $"Hotbar icons: read from process {process} (version {newVersion}) - for 0x{state.CharacterId:X16}, {state.Bars?.Count ?? 0} bar(s), {icons} icon(s)"
                    : $"Hotbar icons: read from process {process} (version {newVersion}) came back empty");
            }
            // Don't include nulls
            return _entries.Values.Where(x => x != null).ToList();
        }

        /// <summary>
        /// Applies the same ten-second cutoff as PruneReaders but is not throttled and matches no
        /// keys. It returns an empty list when nothing is readable.
        /// </summary>
        public static List<FollowerBeacon> ReadFollowerBeacons()
        {
            var beacons = _beaconWriter.ReadAll();
            if (beacons == null)
                return new List<FollowerBeacon>();

            var cutoff = DateTime.UtcNow - FollowerStaleAfter;
            var fresh = new List<FollowerBeacon>(beacons.Count);
            foreach (var beacon in beacons)
            {
                if (beacon.Time() > cutoff)
                    fresh.Add(beacon);
            }
            return fresh;
        }
        #endregion

        #region Shutdown
        /// <summary>
        /// Disposes the shared regions and every open reader. The writer and both arrays are
        /// static, so no member that touches them can be used afterwards.
        /// </summary>
        public static void Dispose()
        {
            _keyStore.Dispose();
            _beaconWriter.Dispose();
            _writer.Dispose();

            foreach (var reader in _readers.Values)
                reader.Dispose();
            _readers.Clear();
        }
        #endregion

        private struct CooldownResult
        {
            public DateTime EndTime;
            public float Duration;

            /// <summary>
            /// EndTime is DateTime.MinValue and Duration is 0, which marks a slot with no cooldown.
            /// </summary>
            public static readonly CooldownResult None = new CooldownResult { EndTime = DateTime.MinValue, Duration = 0f };
        }

        /// <summary>
        /// Property ids read for a slot's count. A value of 0 means absent.
        /// </summary>
        private struct CounterProperties
        {
            public uint CurrentProperty;
            public uint MaxProperty;
        }

        /// <summary>
        /// Built by BuildCooldownInfo. ItemIid and ReferenceDid record which slot content the
        /// timers were resolved for, and the two arrays are parallel.
        /// </summary>
        private struct CooldownInfo
        {
            public ulong ItemIid;
            public uint ReferenceDid;
            public uint[] TimerProperties;
            public float[] Durations;
        }
    }
}
