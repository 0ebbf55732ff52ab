/*
 * Keeps one server's recorded cache files in memory and keeps them in step with the folder tree on
 * disk. The tree is laid out as server, then subscription key hash, then JSON files. A file system
 * watcher queues changed paths, and a one-shot timer debounces them. The timer then reconciles the
 * loaded server folder, adding or dropping single caches and raising CachesChanged or
 * ServersChanged. Public readers go through GetCachesSafely, which loads the first requested
 * server lazily under _cacheLock. SwitchToServer disposes and replaces the whole set. The search,
 * listing, bank-summary and recent-activity helpers layer viewer settings, presets and aliases on
 * top of that snapshot.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using log4net;
using System.Linq;
using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Viewer
{
    public class CacheManager
    {
        private static readonly ILog _log = LogManager.GetLogger("Trove-CacheManager");
        private readonly string _cacheRootPath; // The root cache folder path
        private readonly object _cacheLock = new object();
        /// <summary>
        /// Name of the server whose caches fill _cachesBySubscription. It is always written
        /// together with that dictionary under _cacheLock, and ReconcileCacheFiles does nothing
        /// while it is null.
        /// </summary>
        private string _loadedServer;

        // Patterns for files the recorder writes; used to decide whether a server
        // folder on disk corresponds to a known server, so unrelated folders under
        // a shared cache root aren't treated as servers.
        private static readonly string[] _cacheFilePatterns = { "account.json", "*inventory*.json", "*bank*.json" };

        // Dictionary<SubscriptionKeyHash, Dictionary<CharacterId, Dictionary<CacheType, TroveCache>>>
        private Dictionary<string, Dictionary<ulong, Dictionary<TroveCache.CacheType, TroveCache>>> _cachesBySubscription { get; set; }

        // Watches the cache root (server / account hash / files) for changes so
        // newly captured data shows up without restarting the viewer. Change events
        // are queued and debounced, then each cache file that was added or removed
        // is loaded or dropped under the cache lock. Loads never rewrite the file.
        private System.IO.FileSystemWatcher _rootWatcher;
        /// <summary>
        /// Used as a concurrent set of pending paths, where only the keys matter. The empty-string
        /// key is the marker for a full rescan of the loaded server folder.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> _pendingPaths = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Starts disabled. Each Enqueue re-arms it as a one-shot, so ProcessPendingPaths runs
        /// once, SettleMilliseconds after the last event in a burst.
        /// </summary>
        private readonly System.Threading.Timer _settleTimer;
        /// <summary>
        /// Serializes ProcessPendingPaths, because timer callbacks run on thread-pool threads and a
        /// new one can fire while a previous run is still loading files.
        /// </summary>
        private readonly object _processLock = new object();
        /// <summary>
        /// Server names seen at the last reconcile, compared case-insensitively. It is only
        /// replaced inside _processLock, and comparing against it decides whether ServersChanged
        /// fires.
        /// </summary>
        private HashSet<string> _knownServers;
        private const int SettleMilliseconds = 750;

        /// <summary>Raised after cache files are added or removed.</summary>
        public event Action CachesChanged;

        /// <summary>Raised when the set of server folders changes.</summary>
        public event Action ServersChanged;

        public CacheManager(string path)
        {
            _cacheRootPath = path;
            // The timer is created before StartWatching so that events arriving straight after
            // EnableRaisingEvents can already call Change on it.
            _settleTimer = new System.Threading.Timer(_ => ProcessPendingPaths(), null,
                System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            // The starting server set is captured before watching begins, so the first processed
            // change reports ServersChanged only when a folder really appeared or vanished.
            _knownServers = new HashSet<string>(GetAvailableServers(), StringComparer.OrdinalIgnoreCase);
            StartWatching();
            _log.Info("CacheManager initialized with path: " + _cacheRootPath);
        }

        private void StartWatching()
        {
            // A root that is missing at construction is never watched later in this class, so
            // servers created afterwards show up only through explicit calls such as
            // GetAvailableServers.
            if (string.IsNullOrWhiteSpace(_cacheRootPath) || !System.IO.Directory.Exists(_cacheRootPath))
            {
                _log.Warn("Not watching for new cache files: " + _cacheRootPath + " does not exist.");
                return;
            }

            try
            {
                // DirectoryName is in the filter so that new server and account folders raise
                // events, and LastWrite catches the recorder rewriting an existing file. The
                // buffer is enlarged to make overflows during bursts less likely.
                _rootWatcher = new System.IO.FileSystemWatcher(_cacheRootPath)
                {
                    IncludeSubdirectories = true,
                    NotifyFilter = System.IO.NotifyFilters.FileName
                                 | System.IO.NotifyFilters.DirectoryName
                                 | System.IO.NotifyFilters.LastWrite,
                    InternalBufferSize = 64 * 1024
                };
                _rootWatcher.Created += (sender, e) => Enqueue(e.FullPath);
                _rootWatcher.Changed += (sender, e) => Enqueue(e.FullPath);
                _rootWatcher.Deleted += (sender, e) => Enqueue(e.FullPath);
                // A rename is queued as a removal of the old path and an appearance of the new
                // one. Reconcile then drops the old cache and loads the new file if it is a valid
                // cache name.
                _rootWatcher.Renamed += (sender, e) =>
                {
                    Enqueue(e.OldFullPath);
                    Enqueue(e.FullPath);
                };
                // After a buffer overflow individual events are lost, so a null path is queued,
                // which turns the next run into a full folder rescan.
                _rootWatcher.Error += (sender, e) =>
                {
                    _log.Warn("Cache folder watcher overflowed; rescanning.", e.GetException());
                    Enqueue(null);
                };

                _rootWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                _log.Error("Could not watch " + _cacheRootPath + " for new cache files.", ex);
            }
        }

        /// <summary>
        /// Queues a changed path; null means reconcile the loaded server folder.
        /// </summary>
        private void Enqueue(string path)
        {
            // Repeated events for the same path collapse into one key, for example the several
            // Changed events a single save can produce.
            _pendingPaths[path ?? string.Empty] = true;
            // Pushing the due time forward on every event means a steady stream of writes keeps
            // postponing processing until 750 ms of quiet.
            _settleTimer.Change(SettleMilliseconds, System.Threading.Timeout.Infinite);
        }

        private void ProcessPendingPaths()
        {
            lock (_processLock)
            {
                // Only the snapshot taken here is removed. Paths queued after this point stay in
                // the dictionary, and their Enqueue call has already re-armed the timer for
                // another run.
                var paths = _pendingPaths.Keys.ToList();
                foreach (var path in paths)
                {
                    _pendingPaths.TryRemove(path, out _);
                }

                try
                {
                    bool fullScan = paths.Contains(string.Empty);
                    // Passing null asks ReconcileCacheFiles to rescan the loaded server folder
                    // instead of checking just the listed paths.
                    bool changed = ReconcileCacheFiles(fullScan ? null : paths);

                    // The server list is re-read on every run, even when no cache changed, because
                    // a new server or account folder may not touch the loaded server.
                    var servers = new HashSet<string>(GetAvailableServers(), StringComparer.OrdinalIgnoreCase);
                    bool serversChanged = !servers.SetEquals(_knownServers);
                    _knownServers = servers;
                    // ServersChanged is raised before CachesChanged. Both run on the timer's
                    // thread-pool thread, not on the thread that created the manager.
                    if (serversChanged)
                    {
                        ServersChanged?.Invoke();
                    }

                    if (changed)
                    {
                        CachesChanged?.Invoke();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed, so the timer keeps working for later
                    // events. The paths taken from the queue are not retried.
                    _log.Error("Error picking up cache file changes.", ex);
                }
            }
        }

        /// <summary>
        /// Loads or drops cache files under the loaded server folder that were added
        /// or removed. Null rescans the whole server folder.
        /// </summary>
        private bool ReconcileCacheFiles(List<string> paths)
        {
            HashSet<string> loadedFiles;
            string server;
            // Only a snapshot of the server name and the loaded file paths is taken under the
            // lock. The slower disk enumeration below runs without blocking readers of the caches.
            lock (_cacheLock)
            {
                if (_cachesBySubscription == null || _loadedServer == null)
                {
                    return false;
                }
                server = _loadedServer;
                loadedFiles = new HashSet<string>(AllLoadedCaches().Select(c => c.SourceFile), StringComparer.OrdinalIgnoreCase);
            }

            string serverFolder = System.IO.Path.Combine(_cacheRootPath, server);
            // In a full scan, the files on disk are joined with the files already loaded. That way
            // a loaded file that no longer exists still reaches the removal pass below.
            IEnumerable<string> caches = paths
                ?? (System.IO.Directory.Exists(serverFolder)
                        ? System.IO.Directory.EnumerateFiles(serverFolder, "*.json", System.IO.SearchOption.AllDirectories).Concat(loadedFiles)
                        : loadedFiles);

            bool changed = false;
            var distinctCaches = caches.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            // Removals run before additions. A file counts as removed only if it is currently
            // loaded and no longer exists; queued paths that still exist and are already loaded
            // are left untouched.
            foreach (var file in distinctCaches.Where(file => loadedFiles.Contains(file) && !System.IO.File.Exists(file)))
            {
                changed |= RemoveCache(file);
            }

            // Queued paths that are directories, or files outside the loaded server folder, fail
            // the checks below and are skipped.
            foreach (var file in distinctCaches.Where(file => !loadedFiles.Contains(file) && System.IO.File.Exists(file)))
            {
                // Only files directly inside a subscription folder are cache files.
                var accountFolder = GetAccountFolderName(file, serverFolder);
                if (accountFolder is null)
                {
                    continue;
                }

                if (TroveCache.CacheTypeFromFileName(file) == null)
                {
                    continue;
                }

                changed |= AddCache(file, accountFolder);
            }

            return changed;
        }

        /// <summary>
        /// Returns the subscription folder name only for a .json file exactly two levels below
        /// serverFolder. For example, with serverFolder root\eu, the path root\eu\ab12\bank.json
        /// gives ab12, while root\eu\ab12\x\bank.json gives null.
        /// </summary>
        private static string GetAccountFolderName(string file, string serverFolder)
        {
            if (!string.Equals(System.IO.Path.GetExtension(file), ".json", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var parent = System.IO.Path.GetDirectoryName(file);
            var grandparent = parent is null ? null : System.IO.Path.GetDirectoryName(parent);
            // serverFolder is trimmed of a trailing separator because GetDirectoryName never
            // returns one for these paths, so a root passed as "root\" still matches.
            return string.Equals(grandparent, serverFolder.TrimEnd(System.IO.Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase)
                ? System.IO.Path.GetFileName(parent)
                : null;
        }

        /// <summary>
        /// Loads one newly written cache file and swaps it into its slot.
        /// </summary>
        private bool AddCache(string file, string subscriptionKeyHash)
        {
            try
            {
                // The recorder may still be writing, so an empty file here means
                // "not finished yet" — the next Changed event re-reads it.
                if (new System.IO.FileInfo(file).Length == 0)
                {
                    return false;
                }
            }
            catch (System.IO.IOException)
            {
                // A vanished file also ends up here, since FileNotFoundException is an
                // IOException. A later event or rescan can pick the file up again.
                return false;
            }

            // The Value dereference relies on the caller having already checked that
            // CacheTypeFromFileName is non-null. saveMigration: false keeps the load from
            // rewriting a file the recorder owns.
            var loaded = TroveCache.LoadFromFile(file, TroveCache.CacheTypeFromFileName(file).Value, saveMigration: false);
            // A file whose recorded subscription hash differs from its folder name is rejected, so
            // a cache never lands under the wrong account. The loaded instance is disposed because
            // it will not be kept.
            if (loaded == null || loaded.SubscriptionKeyHash != subscriptionKeyHash)
            {
                loaded?.Dispose();
                return false;
            }

            lock (_cacheLock)
            {
                // This is checked again under the lock, because SwitchToServer or the first
                // GetCachesSafely load may have loaded the same file since the snapshot was taken.
                if (_cachesBySubscription == null || AllLoadedCaches().Any(cache => string.Equals(cache.SourceFile, file, StringComparison.OrdinalIgnoreCase)))
                {
                    loaded.Dispose();
                    return false;
                }

                // The slot is keyed by subscription hash, then character id, then cache type. A
                // new file with the same triple replaces and disposes the cache previously held
                // there.
                var byCharacter = GetOrAdd(GetOrAdd(_cachesBySubscription, subscriptionKeyHash), TroveCache.GetCharacterId(loaded));
                if (byCharacter.TryGetValue(loaded.Type(), out var previous))
                {
                    previous?.Dispose();
                }
                byCharacter[loaded.Type()] = loaded;
            }

            _log.Info("Picked up new cache file " + file);
            return true;
        }

        /// <summary>
        /// Removes a cache the recorder deleted; the slot is dropped entirely
        /// because no copy of it still exists on disk.
        /// </summary>
        private bool RemoveCache(string file)
        {
            lock (_cacheLock)
            {
                if (_cachesBySubscription == null)
                {
                    return false;
                }
                foreach (var byCharacter in _cachesBySubscription.Values)
                {
                    foreach (var byType in byCharacter.Values)
                    {
                        // ToList copies the entries so the matching one can be removed without
                        // breaking the enumeration. The method returns on the first match, as each
                        // file fills at most one slot.
                        foreach (var kvp in byType.ToList())
                        {
                            if (string.Equals(kvp.Value?.SourceFile, file, StringComparison.OrdinalIgnoreCase))
                            {
                                byType.Remove(kvp.Key);
                                kvp.Value.Dispose();
                                _log.Info("Dropped cache for removed file " + file);
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// This walks the live dictionaries. Callers must hold _cacheLock and have checked that
        /// _cachesBySubscription is non-null.
        /// </summary>
        private IEnumerable<TroveCache> AllLoadedCaches()
            => _cachesBySubscription.Values.SelectMany(byCharacter => byCharacter.Values).SelectMany(byType => byType.Values).Where(cache => cache != null);

        /// <summary>
        /// Returns the value stored under key, creating and storing a new empty one first when the
        /// key is absent. This is how AddCache builds the nested subscription and character levels
        /// on demand.
        /// </summary>
        private static TValue GetOrAdd<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key)
            where TValue : new()
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                value = new TValue();
                dictionary[key] = value;
            }
            return value;
        }

        /// <summary>
        /// Returns a new list each time. The TroveCache objects in it are shared and are used by
        /// callers outside the lock.
        /// </summary>
        public List<TroveCache> GetCachesSafely(string server = null, List<string> excludeFromSearch = null)
        {
            var loadedCaches = new List<TroveCache>();
            lock (_cacheLock)
            {
                // A null or blank server yields an empty list and never triggers a load.
                if (string.IsNullOrWhiteSpace(server))
                {
                    return loadedCaches;
                }

                // The server argument decides what loads only while nothing is loaded yet. After
                // that, callers get the caches of _loadedServer until SwitchToServer replaces
                // them.
                if (_cachesBySubscription == null)
                {
                    _cachesBySubscription = TroveCache.LoadForServer(_cacheRootPath, server);
                    _loadedServer = server;
                }

                if (excludeFromSearch == null)
                {
                    foreach (var byCharacter in _cachesBySubscription.Values)
                    {
                        foreach (var byType in byCharacter.Values)
                        {
                            foreach (var cache in byType.Values)
                            {
                                loadedCaches.Add(cache);
                            }
                        }
                    }
                }
                else
                {
                    // Exclusion matches each cache's FullNodePath against the list. For example,
                    // excluding one character's node path leaves that account's other caches
                    // included.
                    loadedCaches.AddRange(
                        _cachesBySubscription.Select(kvp => kvp.Value)
                            .SelectMany(byCharacter => byCharacter.Values)
                            .SelectMany(byType => byType.Values)
                            .Where(tc => !excludeFromSearch.Contains(tc.FullNodePath())));
                }
            }
            
            return loadedCaches;
        }

        public int GetTotalCount(string server=null)
        {
            // Sums each cache's own Count over all currently loaded caches. A blank server gives 0
            // because the list is empty.
            return GetCachesSafely(server).Sum(tc => tc.Count());
        }

        /// <summary>
        /// Aggregates bank sync markers across characters and accounts for a server,
        /// comparing each bank's last reported total with its tracked items.
        /// </summary>
        public BankSyncSummary GetBankSyncSummary(string server)
        {
            var summary = new BankSyncSummary();
            foreach (var cache in GetCachesSafely(server))
            {
                var banks = new List<BankCache>();
                // Character caches contribute their personal and reincarnation banks, and account
                // caches their shared and crafting banks. Other cache types add nothing.
                if (cache is TroveCharacterBankCache character)
                {
                    banks.Add(character.PersonalBank);
                    banks.Add(character.ReincarnationBank);
                }
                else if (cache is TroveAccountCache account)
                {
                    banks.Add(account.SharedBank);
                    banks.Add(account.CraftingBank);
                }

                foreach (var bank in banks)
                {
                    if (bank == null) continue;
                    // Banks with no reported total are skipped. For example, a reported total of
                    // 12 against 10 tracked items adds 2 untracked, and a reported total of 8
                    // against 10 tracked adds 2 stale.
                    if (bank.LastReportedTotalItems is int reported)
                    {
                        if (reported > bank.Items.Count)
                        {
                            summary.UntrackedCount += reported - bank.Items.Count;
                        }
                        else if (reported < bank.Items.Count)
                        {
                            summary.StaleCount += bank.Items.Count - reported;
                        }
                    }
                }
            }
            return summary;
        }

        /// <summary>
        /// Removes the first cached item with the same id and saves that cache.
        /// Does nothing when the item has no id.
        /// </summary>
        public bool RemoveItem(Item item, string server)
        {
            // An ItemId of 0 is treated as "no id", since matching on it could hit unrelated
            // items.
            if (item == null || item.ItemId == 0) return false;
            foreach (var cache in GetCachesSafely(server))
            {
                // Caches are searched in GetCachesSafely order, and only the first cache with a
                // match is changed and saved.
                var removed = cache.RemoveFirst(candidate => candidate?.ItemId == item.ItemId);
                if (removed != null)
                {
                    _log.Info($"Viewer removed item 0x{removed.ItemId:X16} ({removed.Name}) from {cache.SourceFile}");
                    cache.SaveChanges();
                    return true;
                }
            }
            return false;
        }

        public List<string> GetAvailableServers()
        {
            // Return servers
            if (!System.IO.Directory.Exists(_cacheRootPath))
            {
                return new List<string>();
            }

            // Only folders with recorder output one level down count, so unrelated folders under a
            // shared root are ignored. The folder name itself becomes the server name.
            return Directory.GetDirectories(_cacheRootPath)
                .Where(LooksLikeServerFolder)
                .Select(System.IO.Path.GetFileName)
                .Where(serverName => !string.IsNullOrWhiteSpace(serverName)).ToList();
        }

        /// <summary>
        /// True when the folder contains a file the recorder would write, one
        /// level below (the `<server>/<accountHash>/<file>.json` layout).
        /// </summary>
        private static bool LooksLikeServerFolder(string serverDirectory)
        {
            try
            {
                // True as soon as any subscription folder holds a file matching any of
                // _cacheFilePatterns. Access or I/O errors mark the folder as not a server instead
                // of failing the whole listing.
                return Directory.EnumerateDirectories(serverDirectory).Any(accountDirectory =>
                    _cacheFilePatterns.Any(pattern => Directory.EnumerateFiles(accountDirectory, pattern).Any()));
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        private void LoadAllCaches(string path, string server)
        {
            if (_cachesBySubscription == null)
                _cachesBySubscription = new Dictionary<string, Dictionary<ulong, Dictionary<TroveCache.CacheType, TroveCache>>>();
            _cachesBySubscription = TroveCache.LoadForServer(path, server);
        }

        /// <summary>
        /// Searches every selected local cache for items that satisfy a request, combining the results.
        /// </summary>
        public IngameItemSearchResponse LocalSearch(IngameItemSearchRequest request)
        {
            // Settings are reloaded from storage on every search, so preset and alias edits apply
            // without restarting.
            var settings = TroveViewerSettings.Load();
            var caches = GetSelectedCaches(request.Server, settings);
            // Aliases are written onto the shared cache objects, so they are also visible to other
            // callers holding those caches.
            ApplySubscriptionAliases(caches, settings);
            return new CacheSearchClient(caches).LocalSearch(request);
        }

        /// <summary>
        /// Returns every item in the selected caches as displayable rows.
        /// </summary>
        public List<Item> GetVisibleItems(string server)
        {
            var settings = TroveViewerSettings.Load();
            var caches = GetSelectedCaches(server, settings);
            ApplySubscriptionAliases(caches, settings);
            return caches.SelectMany(cache =>
                    cache.Search(_ => true).Select(item =>
                    {
                        // An account without an alias is shown by the first five characters of its
                        // key hash followed by "...".
                        item.AccountDisplayName = cache.SubscriptionAlias ?? ShortenSubscriptionKeyHash(cache.SubscriptionKeyHash);
                        return item;
                    }))
                .Where(item => item != null).ToList();
        }

        /// <summary>
        /// All caches of subscription keys that have items seen within the recent activity window.
        /// </summary>
        public List<TroveCache> GetRecentlyActiveAccountCaches(string server)
        {
            var caches = GetCachesSafely(server);
            var cutoffUtc = RecentActivityCutoff(caches);
            // The cutoff comes from all caches. Each subscription with at least one active cache
            // keeps all of its caches, including its account-level cache.
            var activeSubscriptions = caches.Where(cache => HasActivitySince(cache, cutoffUtc))
                .Select(cache => cache.SubscriptionKeyHash).ToHashSet();
            return caches.Where(cache => activeSubscriptions.Contains(cache.SubscriptionKeyHash)).ToList();
        }

        /// <summary>
        /// Character caches of characters that have items seen within the recent activity window.
        /// </summary>
        public List<TroveCache> GetRecentlyActiveCharacterCaches(string server)
        {
            // A character id of 0 marks caches that are not per character, so account-level caches
            // are left out before the cutoff is computed.
            var characterCaches = GetCachesSafely(server).Where(cache => TroveCache.GetCharacterId(cache) != 0).ToList();
            var cutoffUtc = RecentActivityCutoff(characterCaches);
            var activeCharacterIds = characterCaches.Where(cache => HasActivitySince(cache, cutoffUtc))
                .Select(TroveCache.GetCharacterId).ToHashSet();
            return characterCaches.Where(cache => activeCharacterIds.Contains(TroveCache.GetCharacterId(cache))).ToList();
        }

        /// <summary>
        /// A fixed window before the newest time any item was seen.
        /// </summary>
        private static DateTime RecentActivityCutoff(IEnumerable<TroveCache> caches)
        {
            // The window is measured back from the newest LastSeenUtc in the given caches, not
            // from the current time. Items without a LastSeenUtc are ignored.
            var newestActivityUtc = caches.SelectMany(cache => cache.Search(item => item?.LastSeenUtc != null))
                .Select(item => item.LastSeenUtc.Value)
                .DefaultIfEmpty(DateTime.MinValue).Max();
            // When no item has a LastSeenUtc, the cutoff becomes DateTime.MaxValue, so nothing
            // counts as active and both recent-activity lists come back empty.
            return newestActivityUtc == DateTime.MinValue ? DateTime.MaxValue : newestActivityUtc - AccountFilterPreset.RecentActivityWindow;
        }

        private static bool HasActivitySince(TroveCache cache, DateTime cutoffUtc)
            => cache.Search(item => item?.LastSeenUtc is { } seen && seen >= cutoffUtc).Any();

        /// <summary>
        /// The caches the active account filter preset selects, or all non-excluded caches.
        /// </summary>
        private List<TroveCache> GetSelectedCaches(string server, TroveViewerSettings settings)
        {
            // The preset path is used only when this server has both a preset list and an active
            // preset name, and that name matches a preset. Otherwise the per-server exclusion list
            // applies.
            if (settings?.AccountFilterPresetsByServer.TryGetValue(server, out var presets) == true
                && settings.ActiveAccountFilterPresetByServer.TryGetValue(server, out var activePresetName))
            {
                var activePreset = presets.FirstOrDefault(preset => preset.Name == activePresetName);
                if (activePreset != null)
                {
                    // Preset kinds are tested in this order: recent accounts, recent characters,
                    // all accounts, and finally an explicit list of included cache node paths.
                    if (activePreset.IsRecentAccounts)
                    {
                        return GetRecentlyActiveAccountCaches(server);
                    }

                    if (activePreset.IsRecentCharacters)
                    {
                        return GetRecentlyActiveCharacterCaches(server);
                    }

                    if (activePreset.IsAllAccounts || activePreset.IncludesAllAccounts)
                    {
                        return GetCachesSafely(server);
                    }

                    return GetCachesSafely(server).Where(cache => activePreset.IncludedCachePaths.Contains(cache.FullNodePath())).ToList();
                }
            }

            List<string> excludedFromSearching = null;
            // If the server has no entry, TryGetValue sets the out variable to null, so no
            // exclusion is applied. A null settings object leaves the list null as well.
            settings?.ExcludedFromSearchingByServer.TryGetValue(server, out excludedFromSearching);
            return GetCachesSafely(server, excludedFromSearching);
        }

        private static void ApplySubscriptionAliases(IEnumerable<TroveCache> caches, TroveViewerSettings settings)
        {
            if (settings == null)
            {
                return;
            }

            foreach (var cache in caches)
            {
                // Caches without an alias entry get null, which clears any alias left from earlier
                // settings.
                cache.SubscriptionAlias = settings.AliasBySubscriptionKeyHash.GetValueOrDefault(cache.SubscriptionKeyHash);
            }
        }

        private static string ShortenSubscriptionKeyHash(string subscriptionKeyHash)
        {
            if (string.IsNullOrWhiteSpace(subscriptionKeyHash))
            {
                return null;
            }

            // For example, "9f3c2ab" becomes "9f3c2...", while a hash of five characters or fewer
            // is returned unchanged.
            return subscriptionKeyHash.Length <= 5
                ? subscriptionKeyHash
                : subscriptionKeyHash[..5] + "...";
        }

        public void SwitchToServer(string path, string serverName)
        {
            // A blank server name leaves the current caches loaded and unchanged.
            if (string.IsNullOrWhiteSpace(serverName))
                return;
            lock (_cacheLock)
            {
                _log.Info($"Switching to server: {serverName}");
                // Dispose current caches to release memory
                if (_cachesBySubscription != null)
                {
                    foreach (var byCharacter in _cachesBySubscription.Values)
                    {
                        foreach (var byType in byCharacter.Values)
                        {
                            foreach (var cache in byType.Values)
                            {
                                // A failure while disposing one cache is logged and swallowed, so
                                // the remaining caches are still released and the switch goes
                                // ahead.
                                try
                                {
                                    cache?.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    _log.Warn($"Error disposing cache: {ex.Message}");
                                }
                            }
                        }
                    }
                    _cachesBySubscription.Clear();
                }

                // Reload caches for new server
                _cachesBySubscription = TroveCache.LoadForServer(path, serverName);
                // Setting _loadedServer under the same lock as the dictionary ensures a reconcile
                // never pairs the new caches with the old server folder. No CachesChanged event is
                // raised here.
                _loadedServer = serverName;
                _log.Info($"Successfully switched to server: {serverName}");
            }
        }

        public void RefreshServerList()
        {
        }
    }
}
