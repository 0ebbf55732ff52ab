/*
 * Keeps JSON caches of a game character's inventory, equipment and banks, grouped by server,
 * subscription and character, and fed by SDK events and by scans of the client's entity list.
 * Event handlers mostly just append a WorkRequest to a channel. A single worker processes requests
 * one at a time in arrival order and takes _cacheSync for every cache edit. A one-second timer
 * queues ticks that follow town and quest state, run a second bootstrap after a quiet spell,
 * expire examinations and save dirty caches. Bank pages, tab lists and bank operations are
 * reconciled so unseen or tabless items can be dropped, while removed items wait in a recycle bin
 * so their data survives a reappearance.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;
using CalroZo.Trove.Common;
using CalroZo.Trove.Common.Models;
using log4net;
using CacheType = CalroZo.Trove.Common.Models.TroveCache.CacheType;
using Timer = System.Timers.Timer;
using Trove;
using Trove.Items;

namespace CalroZo.Trove
{
    /// <summary>
    /// Handlers registered in Initialize run on the event provider's threads. Apart from setting
    /// the update flag and examination bookkeeping, they only enqueue work. Public methods used by
    /// the window reach the caches either through _cacheSync or through the worker queue.
    /// </summary>
    [PluginId("669c3df5-779d-43bd-b6e0-805eb989454d")]
    [PluginName("Trove")]
    [PluginIcon("ToolbarIcon.png")]
    [PluginStandaloneApp("TroveViewer.exe")]
    public class TrovePlugin : IPlugin, IDisposable
    {
        // Timer ticks to wait before the second bootstrap after login.
        private static readonly int SecondScanCountdown = 20;
        /// <summary>
        /// Counts down on quiet ticks while the inventory cache can be obtained; each save and each
        /// handled quest exit adds one back, and logout restores the start value. Example: from 20,
        /// twenty ticks with nothing to save fire the second bootstrap.
        /// </summary>
        private int _secondScanCountdown = SecondScanCountdown;

        // How long a requested examination may wait for its callback before it counts as timed out.
        private static readonly TimeSpan ExamineItemIssueTimeout = TimeSpan.FromSeconds(30);

        // How long bank activity (bank data, a remembered deposit) stays recent.
        private static readonly TimeSpan PendingDepositLifetime = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Upper bound checked by QueueExamination. Once an id has 2 recorded attempts (callbacks
        /// or timeouts), that path stops requesting it until a bootstrap clears the counts or
        /// UpdateItemCache stores the item.
        /// </summary>
        private const int MaxExaminationAttempts = 2;
        /// <summary>
        /// Property and command ids passed to the SDK's property getters or compared with ids the
        /// client reports; the code uses them only as keys.
        /// </summary>
        private const uint EquipperPropertyId = 268442162u;
        private const uint WeenieTypePropertyId = 287u;
        private const uint ContainerSlotPropertyId = 1991u;
        private const uint ItemIconPropertyId = 268435470u;
        private const uint DataIdPropertyId = 1271u;
        private const uint PlatinumPropertyId = 268440701u;
        private const uint PlatinumWeenieId = 2030045485u;
        private const uint QuitCommandId = 268435653u;
        private const uint SentinelInventoryTab = 1677722u;

        private readonly string _pluginGuid = Guid.NewGuid().ToString();

        /// <summary>
        /// Set once in Initialize; most later calls dereference it with !, so they rely on
        /// Initialize having run.
        /// </summary>
        private IDdoGameDataProvider? _gameState;

        /// <summary>
        /// Categories that never have effects, so they are never examined.
        /// </summary>
        private static readonly HashSet<string> UnexaminableItemTypes = new(StringComparer.Ordinal)
        {
            WeenieType.Mount.ToString(),
            "Saddlebag",
            WeenieType.BagOfSingletons.ToString(),
            "Boatbag",
            "LargeHorseHarness",
            "RecallScroll",
            "Rift",
            "OutfitChest",
        };

        /// <summary>
        /// Categories whose effects never change once known; an item of these with cached effects is not examined again.
        /// </summary>
        private static readonly HashSet<string> StaticEffectItemTypes = new(StringComparer.Ordinal)
        {
            "NotSpecial",
        };
        private static readonly ILog _log = LogManager.GetLogger("Trove.TrovePlugin");

        /// <summary>
        /// Gate for object create, update and destroy events. It is volatile because the login,
        /// logout and quit handlers flip it on event threads while the worker reads it.
        /// </summary>
        private volatile bool _updatesEnabled;
        /// <summary>
        /// Elapses every 1000 ms; each elapse only queues a Tick request.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Dirty flags, one per cache type, set by MarkCacheDirty and by item updates. They are
        /// cleared only after a successful save in the timer flushes; the bootstrap also clears the
        /// inventory flag after its own save.
        /// </summary>
        private bool _dirtyInventoryCache;
        private bool _dirtyCharacterBankCache;
        private bool _dirtyAccountCache;
        /// <summary>
        /// Set when the countdown-driven second bootstrap fires; logout clears it, so the next
        /// character gets one too.
        /// </summary>
        private bool _secondScanDone;
        /// <summary>
        /// False until the first tick after login that gets a town answer; that tick takes the
        /// answer as a baseline rather than as a quest exit.
        /// </summary>
        private bool _townStateKnown;
        /// <summary>
        /// Server whose caches are in Caches; LoadCachesForServer compares against it, ignoring
        /// case, to avoid a reload.
        /// </summary>
        private string? _loadedServer;
        /// <summary>
        /// Viewer process started by LaunchViewer, kept so a second launch is refused while it
        /// runs.
        /// </summary>
        private Process? _viewerProcess;
        private CancellationTokenSource? _workerCancellation;
        /// <summary>
        /// Holds 0 or 1 and is swapped with Interlocked. 1 means a Tick request is queued but not
        /// yet started, so at most one tick waits in the queue.
        /// </summary>
        private int _tickPending;
        /// <summary>
        /// Cached display name, volatile because several threads read it; it stays null until
        /// GetCharacterNameAsync learns a known name.
        /// </summary>
        private volatile string? _characterName;
        /// <summary>
        /// Copy of the quest-tracking setting, refreshed on ticks while in a quest; together with
        /// _inQuest it makes the object event handlers drop events.
        /// </summary>
        private volatile bool _trackingDisabledInQuests;
        /// <summary>
        /// Bank type of the latest bank data message, written under the lock.
        /// </summary>
        private BankType _lastBankType;

        /// <summary>
        /// Start time of the last processed tick; OnTimerElapsed drops elapses closer than one
        /// interval to it.
        /// </summary>
        private DateTime _lastTickUtc = DateTime.MinValue;
        /// <summary>
        /// Starts true, but it only blocks events together with _trackingDisabledInQuests, which
        /// only a tick sets; the first known town state overwrites it.
        /// </summary>
        private volatile bool _inQuest = true;
        /// <summary>
        /// Maps an item id to the position returned by ExamineObject, for requests still waiting
        /// for their OnExamineObject callback; an id's presence blocks a duplicate request.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, int> _pendingExaminations = new();
        /// <summary>
        /// Number of callbacks and timeouts per id, compared with MaxExaminationAttempts.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, int> _examinationAttempts = new();
        /// <summary>
        /// Request time per id, scanned on each tick by CheckForExaminationTimeouts.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, DateTime> _examinationRequestedUtc = new();
        /// <summary>
        /// One bit per bank type, indexed by (int)BankType, recording whether that bank's latest
        /// search was filtered so later pages are not taken as the full bank. BitArray.Set requires
        /// the index to stay below 6.
        /// </summary>
        private BitArray _filteredBankSearch = new BitArray(6);
        /// <summary>
        /// Items recently removed from a cache, keyed by item id, so a reappearing item can reuse
        /// its old data, effects included. Only items outside bags enter, and logout empties it.
        /// </summary>
        private Dictionary<ulong, Item> _recycleBin = new();
        /// <summary>
        /// Guards Caches and the contents of every cache. C# lock is re-entrant, so helpers that
        /// lock again inside a caller's lock on the same thread do not deadlock.
        /// </summary>
        internal object _cacheSync = new object();
        /// <summary>
        /// Unbounded, so TryWrite succeeds until the writer is completed; SingleReader matches the
        /// one worker loop.
        /// </summary>
        private readonly Channel<WorkRequest> _workQueue = Channel.CreateUnbounded<WorkRequest>(new UnboundedChannelOptions { SingleReader = true });
        /// <summary>
        /// Ids that already have an ObjectUpdate request queued. The worker removes the id before
        /// processing, so an update that arrives mid-run queues another request.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, byte> _updateInFlight = new();
        /// <summary>
        /// Finish time of the last completed bootstrap; a quest exit within 30 s of it skips its
        /// own bootstrap.
        /// </summary>
        private DateTime _lastBootstrapUtc = DateTime.MinValue;
        /// <summary>
        /// Time of the last bank or crafting data message. Bank decisions treat activity older than
        /// PendingDepositLifetime as stale.
        /// </summary>
        private DateTime _lastBankDataUtc = DateTime.MinValue;
        /// <summary>
        /// At most one watch per bank type. It records which tab was last shown unfiltered, so a
        /// following empty page can prove that tab empty.
        /// </summary>
        private readonly ConcurrentDictionary<BankType, TabWatch> _emptyTabWatches = new();
        /// <summary>
        /// Deposits announced by OnBankOperation, keyed by item id. Each waits for its item to
        /// leave the inventory or to appear in a bank snapshot.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, PendingDeposit> _pendingDeposits = new();

        public string Name => "Trove";

        public string Description => "All your inventory in 1 easy-to-search place!";

        public string Author => "Bradavex";

        /// <summary>
        /// Read from the plugin assembly's name.
        /// </summary>
        public Version Version => GetType().Assembly.GetName().Version;

        public byte[] ToolbarImage { get; private set; }

        public bool HasWindow => true;

        public bool WindowVisible { get; set; }

        public string ServerName { get; set; }

        public string SubscriptionKeyHash { get; set; }

        public ulong CharacterId { get; set; }

        public string PluginFolder { get; set; }

        /// <summary>
        /// Map of subscription key hash to character id (0 for the account cache) to cache type to
        /// cache, for the whole server. LoadCachesForServer replaces it when another server loads.
        /// </summary>
        private Dictionary<string, Dictionary<ulong, Dictionary<CacheType, TroveCache>>>? Caches { get; set; }

        /// <summary>
        /// Examination requests still waiting for a callback or a timeout.
        /// </summary>
        public int PendingExaminationCount => _pendingExaminations.Count;

        /// <summary>
        /// Keeps only the latest removed copy per id. Bag contents (BagName set) and null are
        /// ignored.
        /// </summary>
        private void RememberRemovedItem(Item item)
        {
            if (item == null || item.BagName != null)
                return;

            _recycleBin[item.ItemId] = item;
        }

        public void LaunchStandaloneApp()
        {
            LaunchViewer();
        }

        public void ImGui_Render()
        {
            TroveWindow.Render(this);
        }

        /// <summary>
        /// Writes the client folder into the plugin folder for the viewer; a failure is only logged
        /// and does not stop the bootstrap.
        /// </summary>
        private void RecordClientLocation()
        {
            try
            {
                GameClientLocation.Write(PluginFolder, _gameState?.ClientFolder);
            }
            catch (Exception ex)
            {
                _log.Warn("Could not record the game client folder for the viewer.", ex);
            }
        }

        /// <summary>Forget-button cache wipe; the work runs on the worker.</summary>
        public void ForgetCachedBanks(Action<int> reply) => EnqueueWork(WorkRequest.From(reply));
        /// <summary>
        /// Runs on the worker through the ForgetBanks request. It empties the items and tab reports
        /// of every loaded bank but keeps the tab lists, and replies with the number of items
        /// cleared. Example: 120 personal and 40 shared items give reply(160).
        /// </summary>
        private Task ForgetCachedBanksNowAsync(Action<int>? reply)
        {
            var cleared = 0;
            lock (_cacheSync)
            {
                foreach (var cache in EnumerateLoadedBankCaches())
                {
                    cleared += cache.Bank.Items.Count;
                    cache.Bank.Items.Clear();
                    cache.Bank.TabReports.Clear();
                    // Marked dirty rather than saved; the timer's bank flush writes the files.
                    MarkCacheDirty(cache.TroveCache);
                }

                _log.Info($"Forget button cleared {cleared} bank item(s); banks relearn as they are browsed.");
            }

            // Invoked after the lock is released, so a slow reply cannot hold up cache work.
            reply?.Invoke(cleared);
            return Task.CompletedTask;
        }

        /// <summary>Every loaded bank-side cache paired with its file.</summary>
        private List<(BankCache Bank, TroveCache TroveCache, string Label)> EnumerateLoadedBankCaches()
        {
            var result = new List<(BankCache, TroveCache, string)>();
            // Uses GetLoadedCache, so banks whose files were never loaded are left out. The
            // character file adds up to two banks and the account file up to two more.
            var characterBanks = GetLoadedCache(CacheType.CharacterBank) as TroveCharacterBankCache;
            if (characterBanks?.PersonalBank != null)
                result.Add((characterBanks.PersonalBank, characterBanks, "personal bank"));
            if (characterBanks?.ReincarnationBank != null)
                result.Add((characterBanks.ReincarnationBank, characterBanks, "reincarnation cache"));

            var accountCache = GetLoadedCache(CacheType.Account) as TroveAccountCache;
            if (accountCache?.SharedBank != null)
                result.Add((accountCache.SharedBank, accountCache, "shared bank"));
            if (accountCache?.CraftingBank != null)
                result.Add((accountCache.CraftingBank, accountCache, "crafting storage"));

            return result;
        }

        /// <summary>
        /// Does nothing; periodic work comes from the timer instead.
        /// </summary>
        public void ClientFrameStep()
        {
        }

        /// <summary>
        /// Returns a status message instead of throwing. A previous process that is still running
        /// blocks a second launch. Otherwise it starts the first of two candidate executables found
        /// in PluginFolder (or the assembly's folder when that is null), passing the plugin folder
        /// as a quoted argument.
        /// </summary>
        public string LaunchViewer()
        {
            try
            {
                if (_viewerProcess != null && !_viewerProcess.HasExited)
                    return "Trove Viewer is already running.";

                _viewerProcess = null;
                var folder = PluginFolder ?? Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty;
                var viewerPath = new[] { "CalroZo.Trove.Viewer.exe", "TroveViewer.exe" }
                    .Select(fileName => Path.Combine(folder, fileName))
                    .FirstOrDefault(File.Exists);

                if (string.IsNullOrEmpty(viewerPath))
                    return "Trove Viewer executable was not found alongside the plugin.";

                // The working directory is the executable's own folder.
                var startInfo = new ProcessStartInfo
                {
                    FileName = viewerPath,
                    Arguments = "\"" + (PluginFolder ?? string.Empty) + "\"",
                    UseShellExecute = true,
                    WorkingDirectory = Path.GetDirectoryName(viewerPath)
                };
                _viewerProcess = Process.Start(startInfo);
                return "Trove Viewer launched.";
            }
            catch (Exception ex)
            {
                _log.Error("Launching Trove Viewer failed", ex);
                return "Launching Trove Viewer failed: " + ex.Message;
            }
        }

        /// <summary>
        /// Copies the embedded chest.png resource into a byte array, or returns null when the
        /// resource is absent.
        /// </summary>
        private static byte[]? LoadToolbarImage()
        {
            using var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CalroZo.Trove.Images.chest.png");
            if (stream == null)
                return null;

            using var memory = new MemoryStream();
            stream.CopyTo(memory);
            return memory.ToArray();
        }

        /// <summary>
        /// Registers every handler first, then loads settings, starts the worker, the timer and the
        /// bootstrap wait. Events that arrive before the worker starts simply wait in the unbounded
        /// channel.
        /// </summary>
        public void Initialize(IDdoGameDataProvider gameState, IDdoEventProvider events, string pluginFolder)
        {
            _log.Info("Initializing Trove...");
            _gameState = gameState;
            _log.Debug("Setting Event hooks...");
            events.SharedCraftingDataMessage.AddHandler(OnSharedCraftingDataMessage);
            events.BankDataMessage.AddHandler(OnBankDataMessage);
            events.BankTabDataMessage.AddHandler(OnBankTabDataMessage);
            events.OnLogout.AddHandler(LoggingOutAsync);
            events.OnUserInput.AddHandler(OnUserInput);
            events.OnWorldNameReceived.AddHandler(OnWorldNameReceived);
            events.OnExamineObject.AddHandler(OnExamineObject);
            events.OnObjectUpdate.AddHandler(ItemUpdatedAsync);
            events.OnObjectCreate.AddHandler(ItemCreatedAsync);
            events.OnObjectDestroy.AddHandler(ItemDestroyedAsync);
            events.OnLogin.AddHandler(OnLogin);
            events.OnBankSearchRequest.AddHandler(OnBankSearchRequest);
            events.OnBankOperation.AddHandler(OnBankOperation);
            TroveSettings.Load(pluginFolder);
            PluginFolder = pluginFolder;
            _log.Debug("Starting worker...");
            _workerCancellation = new CancellationTokenSource();
            // Not awaited: the worker loop catches failures per request and ends on cancellation.
            Task.Run(RunWorkerAsync);
            _log.Debug("Starting Timer...");
            _timer = new Timer();
            _timer.Interval = 1000d;
            _timer.Elapsed += OnTimerElapsed;
            _timer.Enabled = true;
            _log.Debug("Starting Bootstrap thread...");
            Task.Run(RunBootstrapping);
        }

        /// <summary>
        /// Waits for the subscription and for the client to report its town state (at most three minutes),
        /// then queues the initial bootstrap.
        /// </summary>
        private async Task RunBootstrapping()
        {
            // Read once up front; later WorldName events and ContextIsValid can replace it.
            ServerName = _gameState!.GetServerName();

            // Polls every 500 ms, with no time limit, until the host returns a subscription key
            // hash.
            while (string.IsNullOrWhiteSpace(SubscriptionKeyHash))
            {
                await Task.Delay(500);
                SubscriptionKeyHash = _gameState.GetSubscriptionKeyHash(this);
            }

            var readinessStopwatch = Stopwatch.StartNew();
            var inTown = await _gameState.InTownAsync();

            // A null answer from InTownAsync means the client has not reported its state yet.
            // After 3 minutes the bootstrap is queued anyway, and it returns early if no character
            // is present.
            while (!inTown.HasValue && readinessStopwatch.Elapsed < TimeSpan.FromMinutes(3))
            {
                await Task.Delay(500);
                inTown = await _gameState.InTownAsync();
            }

            _log.Info($"RunBootstrapping: world signal after {readinessStopwatch.ElapsedMilliseconds}ms; starting the initial bootstrap.");

            EnqueueWork(WorkRequest.Create(WorkRequestKind.Bootstrap));
        }

        /// <summary>
        /// Worker handler for the Bootstrap request. It loads the server's caches, adopts the
        /// client's current character and rebuilds its inventory. Then it switches the account,
        /// inventory and bank caches to Live mode, and only after that enables object events.
        /// </summary>
        private async Task InitialLoginAsync()
        {
            RecordClientLocation();

            if (string.IsNullOrWhiteSpace(ServerName))
                return;

            LoadCachesForServer(ServerName);
            var characterId = _gameState!.GetCurrentCharacterId();

            // With no character (null or 0) updates stay as they were; a later Login event sets
            // the id and enables updates.
            if (!characterId.HasValue || characterId.Value == 0)
                return;

            CharacterId = characterId.Value;
            await BootstrappingAsync("initial login");

            lock (_cacheSync)
            {
                // GetTroveCache may create these caches, and their files, when they were not
                // loaded yet.
                GetTroveCache(CacheType.Account)?.SetMode(CacheMode.Live);
                GetTroveCache(CacheType.CharacterInventory)?.SetMode(CacheMode.Live);
                GetTroveCache(CacheType.CharacterBank)?.SetMode(CacheMode.Live);
            }

            _updatesEnabled = true;
        }

        /// <summary>
        /// Appends a command for the worker, which processes them one at a time in arrival order.
        /// </summary>
        private void EnqueueWork(WorkRequest request)
        {
            // TryWrite on an unbounded channel fails only after StopWorker has completed the
            // writer; such requests are dropped without notice.
            _workQueue.Writer.TryWrite(request);
        }

        private Task RunWorkerAsync() => ProcessWorkQueueAsync(_workerCancellation!.Token);

        /// <summary>
        /// Single consumer: each request is awaited before the next is read, so requests never
        /// overlap. A failing request is logged with its kind and id and the loop goes on.
        /// Cancellation ends the loop quietly, and completing the writer ends it once the queue is
        /// drained.
        /// </summary>
        private async Task ProcessWorkQueueAsync(CancellationToken cancellationToken)
        {
            try
            {
                await foreach (var request in _workQueue.Reader.ReadAllAsync(cancellationToken))
                {
                    try
                    {
                        await ProcessWorkRequestAsync(request);
                    }
                    catch (Exception ex)
                    {
                        _log.Error($"Trove worker failed processing {request.Kind} (id=0x{request.ItemId:X16})", ex);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Maps each request kind to its handler; an unknown kind completes without doing anything.
        /// </summary>
        private Task ProcessWorkRequestAsync(WorkRequest request)
        {
            switch (request.Kind)
            {
                case WorkRequestKind.Bootstrap:
                    return InitialLoginAsync();
                case WorkRequestKind.Login:
                    return HandleLoginAsync(request.ItemId);
                case WorkRequestKind.Logout:
                    return HandleLoggingOutAsync();
                case WorkRequestKind.WorldName:
                    return HandleWorldNameAsync(request.Text);
                case WorkRequestKind.Tick:
                    return FrameworkTickCheckAsync();
                case WorkRequestKind.Rescan:
                    return BootstrappingAsync(request.Text ?? "requested", request.Backfill);
                case WorkRequestKind.ObjectUpdate:
                    return ProcessItemUpdateAsync(request.ItemId);
                case WorkRequestKind.ObjectCreate:
                    return ProcessItemCreateAsync(request.ItemId);
                case WorkRequestKind.ObjectDestroy:
                    return ProcessItemDestroyAsync(request.ItemId);
                case WorkRequestKind.ExamineObject:
                    return ProcessExaminationAsync(request.ItemId, request.Properties);
                case WorkRequestKind.BankSearch:
                    return ProcessBankSearchAsync(request.BankSearch);
                case WorkRequestKind.BankData:
                    return ProcessBankDataAsync(request.BankData);
                case WorkRequestKind.BankTabData:
                    return ProcessBankTabDataAsync(request.BankTabData);
                case WorkRequestKind.SharedCraftingData:
                    return ProcessSharedCraftingDataAsync(request.BankData);
                case WorkRequestKind.BankOperation:
                    return ProcessBankOperationAsync(request.BankOperation);
                case WorkRequestKind.ForgetBanks:
                    return ForgetCachedBanksNowAsync(request.Reply);
                default:
                    return Task.CompletedTask;
            }
        }

        /// <summary>
        /// Returns the cached name when it is known, or skips the client call when no character is
        /// set. Otherwise it asks the client and caches only a real name. Example: the client
        /// answers "&lt;Unknown&gt;", the field stays as it was, and that value (possibly null) is
        /// returned.
        /// </summary>
        private async Task<string?> GetCharacterNameAsync()
        {
            var characterName = _characterName;

            if (IsKnownCharacterName(characterName) || CharacterId == 0)
                return characterName;

            characterName = await _gameState!.GetCurrentCharacterNameAsync();

            if (IsKnownCharacterName(characterName))
                _characterName = characterName;

            return _characterName;
        }

        private static bool IsKnownCharacterName(string? characterName)
        {
            return !string.IsNullOrEmpty(characterName) && characterName != "<Unknown>";
        }

        /// <summary>
        /// Loads every cache file of a server into Caches. The load is skipped when the same
        /// server, ignoring case, is already loaded; a different server replaces all loaded caches.
        /// </summary>
        private void LoadCachesForServer(string serverName)
        {
            if (string.IsNullOrWhiteSpace(serverName))
                return;

            lock (_cacheSync)
            {
                if (Caches != null && string.Equals(_loadedServer, serverName, StringComparison.OrdinalIgnoreCase))
                    return;

                Caches = TroveCache.LoadForServer(PluginFolder, serverName);
                _loadedServer = serverName;
            }
        }

        /// <summary>
        /// Runs on a timer thread and only queues work. The time check drops elapses closer than
        /// one interval to the last processed tick. Only the elapse that flips _tickPending from 0
        /// to 1 queues a Tick, so a slow worker never collects a backlog of ticks.
        /// </summary>
        private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (DateTime.UtcNow - _lastTickUtc < TimeSpan.FromMilliseconds(_timer.Interval))
                return;

            if (Interlocked.Exchange(ref _tickPending, 1) == 0)
                EnqueueWork(WorkRequest.Create(WorkRequestKind.Tick));
        }

        /// <summary>
        /// Worker-side tick. In order, it follows town and quest changes, bootstraps on a quest
        /// exit, drives the second-bootstrap countdown, expires examinations and flushes dirty
        /// caches.
        /// </summary>
        private async Task FrameworkTickCheckAsync()
        {
            // Cleared first, so the timer can queue the next tick while this one runs.
            Interlocked.Exchange(ref _tickPending, 0);
            _lastTickUtc = DateTime.UtcNow;

            if (_updatesEnabled && CharacterId != 0)
            {
                var wasInQuest = _inQuest;
                var inTown = await _gameState!.InTownAsync();

                // On the first answer after login, both the current and the previous state are set
                // from it, so being in town at login is not mistaken for leaving a quest.
                if (inTown.HasValue && !_townStateKnown)
                {
                    _inQuest = !inTown.Value;
                    _townStateKnown = true;
                    wasInQuest = _inQuest;
                }
                else if (inTown.HasValue)
                {
                    _inQuest = !inTown.Value;
                }

                // The setting is re-read only while in a quest; the old value stays after leaving,
                // but the handlers also check _inQuest.
                if (_inQuest)
                    _trackingDisabledInQuests = TroveSettings.Instance().DisableTrackingInQuests();

                // Rechecked because logout can clear the flag while InTownAsync is being awaited.
                if (wasInQuest && !_inQuest && !_updatesEnabled)
                {
                    _log.Info("Skipping quest-exit bootstrap; the character logged out.");
                }
                else if (wasInQuest && !_inQuest)
                {
                    // Example: the initial bootstrap ended 10 s ago, so this quest exit only logs
                    // and skips.
                    if (DateTime.UtcNow - _lastBootstrapUtc < TimeSpan.FromSeconds(30))
                    {
                        _log.Info("Skipping quest-exit bootstrap; another bootstrap completed moments ago.");
                    }
                    else
                    {
                        _log.Debug("Was in quest and aren't anymore, Scanning!");
                        await BootstrappingAsync("quest exit");
                    }

                    // Adds a tick to the second-bootstrap countdown on every quest exit handled
                    // here, whether or not it bootstrapped.
                    _secondScanCountdown++;
                }
            }

            // Counts only quiet ticks: a dirty inventory, meaning a save is pending, or a finished
            // second scan stops the countdown.
            if (!_dirtyInventoryCache && CharacterId != 0 && !_secondScanDone && _secondScanCountdown > 0)
            {
                var countdownReachedZero = false;

                lock (_cacheSync)
                {
                    // GetActiveCache may load the inventory cache; the tick counts only when one
                    // is obtained.
                    if (GetActiveCache(CacheType.CharacterInventory) is TroveCharacterInventoryCache)
                    {
                        _secondScanCountdown--;
                        _log.Debug($"2nd bootstrap countdown: {_secondScanCountdown}");
                        countdownReachedZero = _secondScanCountdown <= 0;
                    }
                }

                // Runs outside the lock because BootstrappingAsync awaits client data before
                // taking the lock itself.
                if (countdownReachedZero)
                {
                    _log.Debug("2nd bootstrap firing");
                    _secondScanDone = true;
                    await BootstrappingAsync("2nd bootstrap countdown");

                    // The character list only feeds pruning; a null or empty list skips it.
                    var characters = await _gameState!.GetAllCharactersAsync();

                    if (characters != null && characters.Count > 0)
                        PruneDeletedCharacters(characters);
                }
            }

            // The flushes run last, so their saves include this tick's changes.
            CheckForExaminationTimeouts();
            FlushDirtyInventoryCache("Timer dirty flush");
            FlushDirtyBankCaches("Timer dirty bank flush");
        }

        /// <summary>
        /// Drops the caches and files of characters that no longer exist on this subscription.
        /// </summary>
        private void PruneDeletedCharacters(IReadOnlyCollection<ICharacter> characters)
        {
            if (Caches == null)
                return;

            lock (_cacheSync)
            {
                var subscription = SubscriptionKeyHash;

                if (string.IsNullOrWhiteSpace(subscription) || CharacterId == 0 || !Caches.ContainsKey(subscription))
                    return;

                var liveCharacterIds = characters.Select(character => character.Id).ToList();
                // Character key 0 holds the account cache and is never pruned. Example: with
                // caches for ids 5, 7 and 0 and live characters {5}, only 7 is dropped.
                var deletedCharacterIds = Caches[subscription].Keys.Where(id => !liveCharacterIds.Contains(id) && id != 0).ToList();
                var characterCaches = Caches[subscription];
                deletedCharacterIds.ForEach(id => characterCaches.Remove(id));
                var folder = Path.Combine(PluginFolder, ServerName, subscription);
                // Deletes every top-level file whose name contains -<id>-, which covers both the
                // inventory and bank files named by GetTroveCache.
                deletedCharacterIds.ForEach(id => Directory.GetFiles(folder, $"*-{id}-*.json", SearchOption.TopDirectoryOnly).ToList().ForEach(File.Delete));
            }
        }

        public void Terminate()
        {
            StopWorker();
        }

        /// <summary>
        /// Completes the channel so no new work is accepted, then cancels the worker so it stops
        /// without draining what is left. A token source that was already disposed is tolerated.
        /// </summary>
        private void StopWorker()
        {
            _workQueue.Writer.TryComplete(null);

            try
            {
                _workerCancellation?.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Returns a flat list of every loaded cache object, leaving out those whose FullNodePath
        /// is in excludedPaths; the list is empty when nothing is loaded.
        /// </summary>
        public List<TroveCache> GetCaches(List<string>? excludedPaths = null)
        {
            var result = new List<TroveCache>();

            lock (_cacheSync)
            {
                if (Caches == null)
                    return result;

                if (excludedPaths == null)
                {
                    foreach (var subscription in Caches.Values)
                        foreach (var character in subscription.Values)
                            foreach (var cache in character.Values)
                                result.Add(cache);
                }
                else
                {
                    result.AddRange(Caches
                        .Select(pair => pair.Value)
                        .SelectMany(subscription => subscription.Values)
                        .SelectMany(character => character.Values)
                        .Where(cache => !excludedPaths.Contains(cache.FullNodePath())));
                }
            }

            return result;
        }

        /// <summary>
        /// The bank event handlers only queue requests; all bank processing happens on the worker.
        /// </summary>
        private Task OnBankSearchRequest(IBankSearchMessage search)
        {
            EnqueueWork(WorkRequest.From(search));
            return Task.CompletedTask;
        }

        private Task OnBankDataMessage(IBankDataMessage bankData)
        {
            EnqueueWork(WorkRequest.Create(WorkRequestKind.BankData, bankData));
            return Task.CompletedTask;
        }

        private Task OnBankTabDataMessage(IBankTabDataMessage tabData)
        {
            EnqueueWork(WorkRequest.From(tabData));
            return Task.CompletedTask;
        }

        private Task OnSharedCraftingDataMessage(IBankDataMessage bankData)
        {
            EnqueueWork(WorkRequest.Create(WorkRequestKind.SharedCraftingData, bankData));
            return Task.CompletedTask;
        }

        private Task OnBankOperation(IBankOperationMessage operation)
        {
            EnqueueWork(WorkRequest.From(operation));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Records whether the search is filtered and prepares the cached bank for the pages that
        /// follow. Example: no slot, levels 1 to 34 and empty text make it unfiltered; MinLevel 5
        /// makes it filtered.
        /// </summary>
        private Task ProcessBankSearchAsync(IBankSearchMessage search)
        {
            _log.Info($"bankSearch: bankType={search.BankType}, tabId=0x{search.TabId:X16}, minLevel={search.MinLevel}, maxLevel={search.MaxLevel}, slot={search.ItemSlot}, text='{search.SearchText}'");
            var filtered = search.ItemSlot != null || search.MinLevel != 1 || search.MaxLevel < 34 || !string.IsNullOrEmpty(search.SearchText);
            // Remembered per bank type, so ProcessBankDataAsync knows whether later pages show
            // only a subset.
            _filteredBankSearch.Set((int)search.BankType, filtered);

            if (!filtered)
            {
                // An unfiltered view of a tab arms the empty-tab watch. FromSearch makes
                // ClearWatchedEmptyTab check the tab instead of comparing capacity.
                _emptyTabWatches[search.BankType] = new TabWatch
                {
                    TabId = (ulong)search.TabId,
                    RequestedUtc = DateTime.UtcNow,
                    FromSearch = true
                };
            }

            lock (_cacheSync)
            {
                var bank = ResolveBankCache(search.BankType, out _);

                // A filtered search, or a stale or unknown view, resets the generation of every
                // tab report in the bank. An account search also resets the crafting bank.
                if (filtered || BankViewIsStale(search, bank))
                {
                    ResetTabGenerations(bank);

                    if (search.BankType == BankType.Account)
                        ResetTabGenerations((GetLoadedCache(CacheType.Account) as TroveAccountCache)?.CraftingBank);
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Stale when no bank data arrived for longer than PendingDepositLifetime, or when the
        /// searched tab (if non-zero) is not among the bank's known tabs. Example: last bank data 3
        /// minutes ago means stale.
        /// </summary>
        private bool BankViewIsStale(IBankSearchMessage search, BankCache? bank)
        {
            if (DateTime.UtcNow - _lastBankDataUtc > PendingDepositLifetime)
                return true;

            var tabId = (ulong)search.TabId;
            return tabId != 0 && bank != null && !bank.Tabs.ContainsKey(tabId);
        }

        private static void ResetTabGenerations(BankCache? bank)
        {
            if (bank == null)
                return;

            foreach (var report in bank.TabReports.Values)
                report.ResetGeneration();
        }

        /// <summary>
        /// Applies one page of the character, reincarnation or shared bank, using only a loaded
        /// cache, so a bank whose file is not loaded is ignored. Unfiltered pages update capacity
        /// and reported totals. A filtered page still upserts its items but triggers no
        /// reconciliation.
        /// </summary>
        private Task ProcessBankDataAsync(IBankDataMessage bankData)
        {
            var stopwatch = Stopwatch.StartNew();
            var filtered = _filteredBankSearch.Get((int)bankData.BankType);

            try
            {
                BankCache? bank = null;
                TroveCache? cache = null;
                _log.Info("OnBankDataMessage waiting for cache lock: " + DescribeBankData(bankData));

                lock (_cacheSync)
                {
                    _log.Info($"OnBankDataMessage acquired cache lock after {stopwatch.ElapsedMilliseconds}ms: {DescribeBankData(bankData)}");

                    switch (bankData.BankType)
                    {
                        case BankType.Character:
                            cache = GetLoadedCache(CacheType.CharacterBank);
                            bank = (cache as TroveCharacterBankCache)?.PersonalBank;
                            break;
                        case BankType.Reincarnation:
                            cache = GetLoadedCache(CacheType.CharacterBank);
                            bank = (cache as TroveCharacterBankCache)?.ReincarnationBank;
                            break;
                        case BankType.Account:
                            cache = GetLoadedCache(CacheType.Account);
                            bank = (cache as TroveAccountCache)?.SharedBank;
                            break;
                    }

                    _log.Info($"OnBankDataMessage resolved cache: cacheType={cache?.Type()}, hasBankCache={bank != null}, source={cache?.SourceFile}");
                    // Stamped even when the page is dropped below, which keeps bank activity
                    // recent for RemoveVanishedInventoryItem and BankViewIsStale.
                    _lastBankDataUtc = DateTime.UtcNow;
                    _lastBankType = bankData.BankType;

                    // A page number below 1 means no page is shown.
                    if (bank == null || bankData.CurrentTabPage < 1)
                    {
                        // In this branch a known bank means CurrentTabPage is below 1. Such an
                        // unfiltered empty echo can clear the watched tab and complete a phantom
                        // purge.
                        if (bank != null && !filtered && bankData.ItemsInTab == 0)
                        {
                            ClearWatchedEmptyTab(bankData.BankType, bank, cache!, bankData);
                            PurgeProvenPhantoms(bank, cache!, bankData.TotalItems, "OnBankDataMessage(empty echo)");
                            bank.LastReportedTotalItems = bankData.TotalItems;
                            bank.LastReportedUtc = DateTime.UtcNow;
                        }

                        _log.Info("OnBankDataMessage returning early after cache resolution: " + DescribeBankData(bankData));
                        return Task.CompletedTask;
                    }

                    if (!filtered)
                    {
                        cache!.UsedCapacity = bankData.TotalItems;
                        cache.MaxCapacity = bankData.Capacity;
                        bank.LastReportedTotalItems = bankData.TotalItems;
                        bank.LastReportedUtc = DateTime.UtcNow;
                    }

                    if (bankData.ItemsInTab < 1)
                    {
                        // A bank that reports 0 items in total while items are cached is emptied
                        // entirely; any other empty tab just returns.
                        if (!filtered && bankData.TotalItems < 1 && bank.Items.Count > 0)
                        {
                            _log.Info("OnBankDataMessage clearing bank because it reports fully empty: " + DescribeBankData(bankData));
                            bank.Items.Clear();
                            bank.TabReports.Clear();
                            MarkCacheDirty(cache!);
                        }
                        else
                        {
                            _log.Info("OnBankDataMessage returning because tab is empty: " + DescribeBankData(bankData));
                        }

                        return Task.CompletedTask;
                    }

                    // SearchExisting lets an item that moves in from the inventory or another bank
                    // keep its cached data instead of being stored twice.
                    UpsertBankSnapshot(bankData, cache!, bank, stopwatch, new SnapshotOptions
                    {
                        Source = "OnBankDataMessage",
                        SearchExisting = true,
                        ContainerOverride = null,
                        Filtered = filtered,
                        WatchEmptyTabs = true
                    });
                }

                _log.Info($"OnBankDataMessage complete in {stopwatch.ElapsedMilliseconds}ms: {DescribeBankData(bankData)}");
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Syncs a bank's tab list with the client's. New tabs are added, and known tabs are
        /// renamed and re-indexed. Tabs missing from the message are removed with their reports and
        /// items. Uses GetActiveCache, which can load the bank file.
        /// </summary>
        private Task ProcessBankTabDataAsync(IBankTabDataMessage tabData)
        {
            _log.Info("OnBankTabDataMessage");

            lock (_cacheSync)
            {
                BankCache? bank = null;
                TroveCache? cache = null;

                switch (tabData.BankType)
                {
                    case BankType.Character:
                        cache = GetActiveCache(CacheType.CharacterBank);
                        bank = (cache as TroveCharacterBankCache)?.PersonalBank;
                        break;
                    case BankType.Reincarnation:
                        cache = GetActiveCache(CacheType.CharacterBank);
                        bank = (cache as TroveCharacterBankCache)?.ReincarnationBank;
                        break;
                    case BankType.Account:
                        cache = GetActiveCache(CacheType.Account);
                        bank = (cache as TroveAccountCache)?.SharedBank;
                        break;
                }

                if (bank == null)
                {
                    _log.Info($"OnBankTabDataMessage returning because relevant bank cache is null: bankType={tabData.BankType}");
                    return Task.CompletedTask;
                }

                foreach (var tab in tabData.Tabs)
                {
                    var tabId = (ulong)tab.Iid;

                    if (!bank.Tabs.ContainsKey(tabId))
                    {
                        bank.Tabs.TryAdd(tabId, new TabCache(tab));
                    }
                    else
                    {
                        var existingTab = bank.Tabs[tabId];
                        existingTab.Name = tab.Name;
                        existingTab.Index = tab.TabIndex;
                    }
                }

                var liveTabIds = tabData.Tabs.Select(tab => (ulong)tab.Iid).ToList();

                // ToList copies the keys before removal; removed items go to the recycle bin.
                foreach (var removedTabId in bank.Tabs.Keys.Where(tabId => !liveTabIds.Contains(tabId)).ToList())
                {
                    _log.Info($"OnBankTabDataMessage removing deleted tab 0x{removedTabId:X16} from bankType={tabData.BankType}");
                    bank.Tabs.TryRemove(removedTabId, out _);
                    bank.TabReports.TryRemove(removedTabId, out _);
                    var tabText = removedTabId.ToString();

                    foreach (var pair in bank.Items)
                    {
                        // Items store their tab as the decimal text of the tab id, so matching
                        // compares strings.
                        if (pair.Value.TabIId == tabText && bank.Items.TryRemove(pair.Key, out var removedItem))
                            RememberRemovedItem(removedItem);
                    }
                }

                // Marked dirty even when nothing changed.
                MarkCacheDirty(cache!);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Applies a crafting storage message, which only concerns the account bank type. The
        /// crafting bank is treated as one tab. An empty message clears its tabs, items and
        /// reports. A page reconciles against the whole bank and skips the phantom purge.
        /// </summary>
        private Task ProcessSharedCraftingDataAsync(IBankDataMessage bankData)
        {
            var stopwatch = Stopwatch.StartNew();

            try
            {
                BankCache? bank = null;
                TroveCache? cache = null;
                _log.Info("OnSharedCraftingDataMessage waiting for cache lock: " + DescribeBankData(bankData));

                lock (_cacheSync)
                {
                    _log.Info($"OnSharedCraftingDataMessage acquired cache lock after {stopwatch.ElapsedMilliseconds}ms: {DescribeBankData(bankData)}");
                    _lastBankDataUtc = DateTime.UtcNow;

                    if (bankData.BankType == BankType.Account)
                    {
                        cache = GetActiveCache(CacheType.Account);
                        // The bank comes from GetTroveCache, which may load the account file, and
                        // the cache from GetActiveCache; once a character is set, both refer to
                        // the account cache.
                        bank = (GetTroveCache(CacheType.Account) as TroveAccountCache)?.CraftingBank;
                    }

                    _log.Info($"OnSharedCraftingDataMessage resolved cache: cacheType={cache?.Type()}, hasBankCache={bank != null}, source={cache?.SourceFile}");

                    if (bank == null)
                    {
                        _log.Info("OnSharedCraftingDataMessage returning because relevant bank cache is null: " + DescribeBankData(bankData));
                        return Task.CompletedTask;
                    }

                    if (bankData.ItemsInTab < 1)
                    {
                        _log.Info("OnSharedCraftingDataMessage clearing empty crafting bank: " + DescribeBankData(bankData));
                        bank.Tabs.Clear();
                        bank.Items.Clear();
                        bank.TabReports.Clear();
                        MarkCacheDirty(cache!);
                        return Task.CompletedTask;
                    }

                    UpsertBankSnapshot(bankData, cache!, bank, stopwatch, new SnapshotOptions
                    {
                        Source = "OnSharedCraftingDataMessage",
                        SearchExisting = true,
                        ContainerOverride = Container.CraftingBank,
                        Filtered = false,
                        SingleTabBank = true
                    });
                }

                _log.Info($"OnSharedCraftingDataMessage complete in {stopwatch.ElapsedMilliseconds}ms: {DescribeBankData(bankData)}");
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// An empty page following a recent unfiltered view of a tab proves that tab empty; clears its items.
        /// </summary>
        private void ClearWatchedEmptyTab(BankType bankType, BankCache bank, TroveCache cache, IBankDataMessage bankData)
        {
            if (!_emptyTabWatches.TryGetValue(bankType, out var watch))
                return;

            // A watch older than 5 minutes is ignored but stays in the dictionary until it is
            // replaced.
            if (DateTime.UtcNow - watch.RequestedUtc > TimeSpan.FromMinutes(5))
                return;

            // A watch armed by a search needs the tab still to be known (tab 0 passes). A watch
            // armed by a snapshot needs the new total to be below the cached used capacity.
            // Example: cached capacity 40 and an echo reporting 38 clears the tab, while 40 keeps
            // it. A null capacity compares against int.MaxValue, so it passes.
            if (watch.FromSearch)
            {
                if (watch.TabId != 0 && !bank.Tabs.ContainsKey(watch.TabId))
                    return;
            }
            else if (bankData.TotalItems >= cache.UsedCapacity.GetValueOrDefault(int.MaxValue))
            {
                return;
            }

            // Consumed before clearing, so a second empty echo does nothing.
            _emptyTabWatches.TryRemove(bankType, out _);
            // The report is pinned at a confirmed count of 0, so PurgeProvenPhantoms can count the
            // tab as confirmed empty.
            var report = bank.TabReports.GetOrAdd(watch.TabId, _ => new TabReport());
            report.ItemsInTab = 0;
            report.ResetGeneration();
            report.ConfirmedCount = 0;
            report.ConfirmedUtc = DateTime.UtcNow;
            var tabText = watch.TabId.ToString();
            var cleared = 0;

            // Unlike removals in ReconcileTab, cleared items do not go to the recycle bin.
            foreach (var pair in bank.Items)
            {
                if (pair.Value.TabIId == tabText && bank.Items.TryRemove(pair.Key, out _))
                    cleared++;
            }

            if (cleared > 0)
            {
                _log.Info($"Cleared {cleared} item(s) from emptied tab 0x{watch.TabId:X16} (bankType={bankType})");
                MarkCacheDirty(cache);
            }
        }

        /// <summary>
        /// Files every item of the page under the tab of the first item, creating that tab on
        /// demand. With SearchExisting, each item is first taken out of whatever cache holds it, so
        /// it moves rather than being copied. Unfiltered pages then arm the empty-tab watch and
        /// reconcile the tab; multi-tab banks also try a phantom purge.
        /// </summary>
        private void UpsertBankSnapshot(IBankDataMessage bankData, TroveCache cache, BankCache bank, Stopwatch stopwatch, SnapshotOptions options)
        {
            var firstItem = bankData.Items.FirstOrDefault();

            if (firstItem == null)
            {
                _log.Info(options.Source + " snapshot contained no items: " + DescribeBankData(bankData));
                return;
            }

            var tabId = (ulong)firstItem.TabIid;

            if (!bank.Tabs.ContainsKey(tabId))
                bank.Tabs.TryAdd(tabId, new TabCache { Id = tabId });

            var tab = bank.Tabs[tabId];
            var itemTab = new ItemTab(tab.Id, tab.Name, tab.Index);
            _log.Info($"{options.Source} upserting bank tab 0x{tab.Id:X16}, page {bankData.CurrentTabPage}/{bankData.TabPages}, {bankData.Items.Count} shown of {bankData.ItemsInTab} in tab, filtered={options.Filtered}");
            var position = 0;

            foreach (var bankItem in bankData.Items)
            {
                var itemStopwatch = Stopwatch.StartNew();
                _log.Debug($"{options.Source} item {position} begin: {DescribeBankItem(bankItem)}");
                var itemId = (ulong)bankItem.Id;
                Item? item = null;

                if (options.SearchExisting)
                {
                    item = RemoveItemById(itemId);
                    _log.Debug($"{options.Source} item {position} search/remove completed in {itemStopwatch.ElapsedMilliseconds}ms: found={item != null}, {DescribeBankItem(bankItem)}");

                    // A cached copy without an item type is discarded, so FromBankItem rebuilds
                    // the item from the bank data.
                    if (item != null && string.IsNullOrWhiteSpace(item.ItemType))
                        item = null;
                }

                if (item == null)
                {
                    try
                    {
                        item = ItemConverter.FromBankItem(bankItem, _gameState!, _characterName, bankData.BankType, itemTab);
                    }
                    catch (Exception ex)
                    {
                        _log.Warn($"{options.Source} item {position} failed conversion after {itemStopwatch.ElapsedMilliseconds}ms: {DescribeBankItem(bankItem)}, {DescribeBankData(bankData)}", ex);
                        // A failed conversion skips only this item; position still advances so
                        // later log lines keep their index.
                        position++;
                        continue;
                    }
                }

                _log.Debug($"{options.Source} item {position} conversion completed in {itemStopwatch.ElapsedMilliseconds}ms: {DescribeItem(item)}");
                // ContainerOverride, used for the crafting bank, wins; otherwise the bank type
                // decides the container.
                item.Container = options.ContainerOverride ?? ItemConverter.ContainerFor(bankData.BankType);
                ItemConverter.SetTabPosition(item, itemTab, (uint)bankItem.Index);
                // Seeing the item in a bank settles any pending deposit for it.
                _pendingDeposits.TryRemove(itemId, out _);
                item.LastSeenUtc = DateTime.UtcNow;
                bank.Items[itemId] = item;
                _log.Debug($"{options.Source} item {position} upserted in {itemStopwatch.ElapsedMilliseconds}ms: {DescribeItem(item)}");
                position++;
            }

            if (!options.Filtered)
            {
                if (options.WatchEmptyTabs)
                {
                    _emptyTabWatches[bankData.BankType] = new TabWatch
                    {
                        TabId = tabId,
                        RequestedUtc = DateTime.UtcNow
                    };
                }

                ReconcileTab(bank, tabId, bankData, options.Source, options.SingleTabBank);

                if (!options.SingleTabBank)
                    PurgeProvenPhantoms(bank, cache, bankData.TotalItems, options.Source);
            }

            MarkCacheDirty(cache);
            _log.Info($"{options.Source} marked cache dirty in {stopwatch.ElapsedMilliseconds}ms: cacheType={cache?.Type()}, source={cache?.SourceFile}");
        }

        /// <summary>
        /// Removes a vanished item from the character inventory while bank activity is recent; a pending
        /// deposit places it in its bank.
        /// </summary>
        private void RemoveVanishedInventoryItem(ulong itemId)
        {
            if (DateTime.UtcNow - _lastBankDataUtc > PendingDepositLifetime)
                return;

            lock (_cacheSync)
            {
                // Takes the first entry with this id that belongs to the current character and is
                // in the inventory or equipped.
                var removedItem = (GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache)?.RemoveFirst(item =>
                    item != null && item.ItemId == itemId && item.OwnerId == CharacterId
                    && (item.Container == Container.Inventory || item.Container == Container.Equipped));

                if (removedItem != null)
                {
                    _dirtyInventoryCache = true;

                    // A pending deposit moves the item straight into its bank instead of into the
                    // recycle bin.
                    if (TryConfirmDeposit(removedItem))
                        return;

                    // Items whose Hover contains "Missing Effects" are not remembered; FindItem
                    // applies the same rule.
                    if (!(removedItem.Hover?.Contains("Missing Effects") ?? false))
                        RememberRemovedItem(removedItem);

                    _log.Info($"Removed vanished inventory item 0x{removedItem.ItemId:X16} ({removedItem.Name}); its destination (if any) will announce itself.");
                }
            }
        }

        /// <summary>
        /// Handles deposit, move and withdraw notices. Every operation first drops confirmed counts
        /// and resets tab generations on both banks involved. A deposit is only recorded; the item
        /// is placed when it leaves the inventory (TryConfirmDeposit) or shows up in a snapshot.
        /// </summary>
        private Task ProcessBankOperationAsync(IBankOperationMessage operation)
        {
            _log.Info($"bankOperation: kind={operation.Kind}, item=0x{operation.ItemIid:X16}, sourceBank={operation.SourceBankType}, destBank={operation.DestinationBankType}, destTab=0x{operation.DestinationTabIid:X16}");

            try
            {
                lock (_cacheSync)
                {
                    InvalidateConfirmations(operation.SourceBankType);
                    InvalidateConfirmations(operation.DestinationBankType);

                    switch (operation.Kind)
                    {
                        case BankOperationKind.Deposit:
                            // Expired deposits are pruned only here, when a new deposit arrives.
                            PrunePendingDeposits();
                            _pendingDeposits[operation.ItemIid] = new PendingDeposit
                            {
                                BankType = operation.DestinationBankType,
                                TabId = operation.DestinationTabIid,
                                RequestedUtc = DateTime.UtcNow
                            };
                            break;
                        case BankOperationKind.MoveItem:
                        {
                            // Pulls the item from whichever cache holds it, falling back to the
                            // recycle bin's last copy.
                            var item = RemoveItemById(operation.ItemIid) ?? _recycleBin.GetValueOrDefault(operation.ItemIid);

                            if (item == null)
                            {
                                _log.Info($"bankOperation: item 0x{operation.ItemIid:X16} is not in any cache; the following snapshot will place it");
                                break;
                            }

                            item.LastSeenUtc = DateTime.UtcNow;

                            // PlaceInBank fails when the destination bank is not loaded; the item
                            // then goes to the recycle bin.
                            if (PlaceInBank(item, operation.DestinationBankType, operation.DestinationTabIid))
                                break;

                            RememberRemovedItem(item);
                            break;
                        }
                        case BankOperationKind.Withdraw:
                            break;
                        default:
                            _log.Warn($"bankOperation: unhandled kind {operation.Kind} for 0x{operation.ItemIid:X16}; leaving the item where it is");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Consumes the pending deposit even when it has expired or the bank is not loaded, so each
        /// deposit is tried once. Example: a deposit made 90 s ago is placed; one made 150 s ago
        /// returns false and the caller takes its usual removal path.
        /// </summary>
        private bool TryConfirmDeposit(Item item)
        {
            if (!_pendingDeposits.TryRemove(item.ItemId, out var deposit))
                return false;

            if (DateTime.UtcNow - deposit.RequestedUtc > PendingDepositLifetime)
                return false;

            item.LastSeenUtc = DateTime.UtcNow;

            if (!PlaceInBank(item, deposit.BankType, deposit.TabId))
                return false;

            _log.Info($"Deposit of 0x{item.ItemId:X16} ({item.Name}) confirmed: placed in {deposit.BankType} tab 0x{deposit.TabId:X16}");
            return true;
        }

        private void PrunePendingDeposits()
        {
            foreach (var pair in _pendingDeposits)
            {
                if (DateTime.UtcNow - pair.Value.RequestedUtc > PendingDepositLifetime)
                    _pendingDeposits.TryRemove(pair.Key, out _);
            }
        }

        /// <summary>
        /// Files the item at position 0 of the given tab in the resolved bank. An unknown tab keeps
        /// its id with no name and index -1. Returns false when the bank is not loaded.
        /// </summary>
        private bool PlaceInBank(Item item, BankType bankType, ulong tabId)
        {
            var bank = ResolveBankCache(bankType, out var cache);

            if (bank == null)
                return false;

            item.Container = ItemConverter.ContainerFor(bankType);
            var tab = bank.Tabs.GetValueOrDefault(tabId);
            ItemConverter.SetTabPosition(item, new ItemTab(tabId, tab?.Name, tab?.Index ?? -1), 0u);
            bank.Items[item.ItemId] = item;
            MarkCacheDirty(cache!);
            return true;
        }

        /// <summary>
        /// Maps a bank type to its loaded bank and the cache file that owns it, without loading
        /// anything; other types, Undef included, give null for both.
        /// </summary>
        private BankCache? ResolveBankCache(BankType bankType, out TroveCache? cache)
        {
            switch (bankType)
            {
                case BankType.Character:
                    cache = GetLoadedCache(CacheType.CharacterBank);
                    return (cache as TroveCharacterBankCache)?.PersonalBank;
                case BankType.Reincarnation:
                    cache = GetLoadedCache(CacheType.CharacterBank);
                    return (cache as TroveCharacterBankCache)?.ReincarnationBank;
                case BankType.Account:
                    cache = GetLoadedCache(CacheType.Account);
                    return (cache as TroveAccountCache)?.SharedBank;
                default:
                    cache = null;
                    return null;
            }
        }

        /// <summary>
        /// Records the pages seen of a tab; once every page was seen, items of the tab that were never shown are removed.
        /// </summary>
        private void ReconcileTab(BankCache bank, ulong tabId, IBankDataMessage bankData, string source, bool wholeBank)
        {
            // One report per tab, created on first use.
            var report = bank.TabReports.GetOrAdd(tabId, _ => new TabReport());
            var itemsInTab = bankData.ItemsInTab;

            // A single-page message whose tab holds the whole bank expects the number of items
            // actually shown. Example: 1 page, 12 in the tab and 12 in total, but 11 items sent,
            // gives an expectation of 11.
            if (bankData.TabPages == 1 && bankData.ItemsInTab == bankData.TotalItems)
                itemsInTab = bankData.Items.Count;

            // A changed item count or page count means the tab changed: its generation resets and
            // any old confirmation is void.
            if (report.ItemsInTab != itemsInTab || report.TabPages != bankData.TabPages)
            {
                report.ItemsInTab = itemsInTab;
                report.TabPages = bankData.TabPages;
                report.ResetGeneration();
                report.ConfirmedCount = null;
                report.ConfirmedUtc = null;
            }

            report.LastReportUtc = DateTime.UtcNow;

            // An item seen on another page, or a revisited page with a different set of items,
            // shows the order has moved; the generation resets from this page.
            if (PageContentsShifted(report, bankData))
            {
                _log.Info($"{source} tab 0x{tabId:X16}: page contents shifted (re-sort?); restarting its reconciliation from page {bankData.CurrentTabPage}");
                report.ResetGeneration();
            }

            // PagesSeen holds distinct page numbers; SeenItemPages records the page each item was
            // last shown on.
            if (!report.PagesSeen.Contains(bankData.CurrentTabPage))
                report.PagesSeen.Add(bankData.CurrentTabPage);

            foreach (var bankItem in bankData.Items)
                report.SeenItemPages[(ulong)bankItem.Id] = bankData.CurrentTabPage;

            // Removal waits until as many distinct pages were seen as the tab reports. Example:
            // with 3 pages, seeing pages 1 and 3 does nothing and page 2 completes the set.
            if (report.PagesSeen.Count < report.TabPages)
                return;

            var tabText = tabId.ToString();
            var removed = 0;

            foreach (var pair in bank.Items)
            {
                if (report.SeenItemPages.ContainsKey(pair.Key))
                    continue;

                // With wholeBank (single-tab banks) every unseen item is removed, whatever tab it
                // has stored.
                if (!wholeBank && pair.Value.TabIId != tabText)
                    continue;

                if (bank.Items.TryRemove(pair.Key, out var removedItem))
                {
                    RememberRemovedItem(removedItem);
                    _log.Info($"{source} removed 0x{removedItem.ItemId:X16} ({removedItem.Name}): unseen in the fully viewed tab");
                    removed++;
                }
            }

            if (removed > 0)
                _log.Info($"{source} tab 0x{tabId:X16} fully reconciled; {removed} unseen item(s) removed");

            // The confirmed count feeds PurgeProvenPhantoms. It stays until a count change, a bank
            // operation or ClearConfirmations clears it.
            report.ConfirmedCount = itemsInTab;
            report.ConfirmedUtc = DateTime.UtcNow;

            if (wholeBank)
            {
                bank.LastReportedTotalItems = itemsInTab;
                bank.LastReportedUtc = DateTime.UtcNow;
            }

            report.ResetGeneration();
        }

        /// <summary>
        /// Detects a reordered tab from a single page. Example: item A was recorded on page 1 and
        /// now shows on page 2, so the tab has shifted. Page 2 held {B, C} before and now shows {B,
        /// D}, so it has shifted. A first visit to a page with only new items is not a shift.
        /// </summary>
        private static bool PageContentsShifted(TabReport report, IBankDataMessage bankData)
        {
            var page = bankData.CurrentTabPage;
            var shownItemIds = new HashSet<ulong>();

            foreach (var bankItem in bankData.Items)
            {
                var itemId = (ulong)bankItem.Id;
                shownItemIds.Add(itemId);

                if (report.SeenItemPages.TryGetValue(itemId, out var seenPage) && seenPage != page)
                    return true;
            }

            if (!report.PagesSeen.Contains(page))
                return false;

            var previouslyShown = report.SeenItemPages.Where(pair => pair.Value == page).Select(pair => pair.Key);
            return !shownItemIds.SetEquals(previouslyShown);
        }

        /// <summary>
        /// When the confirmed tab counts add up to the bank's total, items without a tab cannot exist and are removed.
        /// </summary>
        private void PurgeProvenPhantoms(BankCache bank, TroveCache cache, int reportedTotal, string source)
        {
            // A bank with no known tabs cannot be proven complete.
            if (bank.Tabs.IsEmpty)
                return;

            var confirmed = 0;

            foreach (var tabId in bank.Tabs.Keys)
            {
                // Any tab without a confirmed count ends the check without purging.
                if (!bank.TabReports.TryGetValue(tabId, out var report) || !report.ConfirmedCount.HasValue)
                    return;

                confirmed += report.ConfirmedCount.Value;
            }

            // Example: tabs confirmed at 10 and 5 against a reported total of 15 purge the tabless
            // items; a total of 16 keeps them.
            if (confirmed != reportedTotal)
            {
                _log.Info($"{source} bank not yet provably consistent: confirmed tab counts sum to {confirmed}, bank reports {reportedTotal}.");
                return;
            }

            var purged = 0;

            foreach (var pair in bank.Items)
            {
                // Purged items are not remembered in the recycle bin.
                if (string.IsNullOrEmpty(pair.Value.TabIId) && bank.Items.TryRemove(pair.Key, out var phantom))
                {
                    _log.Info($"{source} purged proven-phantom item 0x{phantom.ItemId:X16} ({phantom.Name}); every real item is accounted for by a confirmed tab.");
                    purged++;
                }
            }

            if (purged > 0)
                MarkCacheDirty(cache);
        }

        /// <summary>
        /// Called for both banks of an operation. The account bank also covers the crafting bank;
        /// Undef, meaning no bank is involved, is skipped.
        /// </summary>
        private void InvalidateConfirmations(BankType bankType)
        {
            if (bankType == BankType.Undef)
                return;

            var bank = ResolveBankCache(bankType, out _);
            ClearConfirmations(bank);
            ResetTabGenerations(bank);

            if (bankType == BankType.Account)
            {
                var craftingBank = (GetLoadedCache(CacheType.Account) as TroveAccountCache)?.CraftingBank;
                ClearConfirmations(craftingBank);
                ResetTabGenerations(craftingBank);
            }
        }

        private static void ClearConfirmations(BankCache? bank)
        {
            if (bank == null)
                return;

            foreach (var report in bank.TabReports.Values)
            {
                report.ConfirmedCount = null;
                report.ConfirmedUtc = null;
            }
        }

        #region UPDATE ITEM CACHE
        /// <summary>
        /// Event-thread filter: drops updates while updates are off, for ids that fail CouldBeItem,
        /// and inside quests when tracking there is disabled.
        /// </summary>
        private Task ItemUpdatedAsync(ulong itemId)
        {
            if (!_updatesEnabled)
            {
                Log($"OnObjectUpdate ignored because updates are disabled: itemId=0x{itemId:X16}");
                return Task.CompletedTask;
            }

            if (!CouldBeItem(itemId))
            {
                Log($"OnObjectUpdate ignored because id cannot be an item: itemId=0x{itemId:X16}");
                return Task.CompletedTask;
            }

            if (_inQuest && _trackingDisabledInQuests)
            {
                Log($"OnObjectUpdate ignored because tracking is disabled in quests: itemId=0x{itemId:X16}");
                return Task.CompletedTask;
            }

            // Duplicate events for the same entity are common; one queued run per entity is enough.
            if (_updateInFlight.TryAdd(itemId, 0))
                EnqueueWork(WorkRequest.Create(WorkRequestKind.ObjectUpdate, itemId));

            return Task.CompletedTask;
        }

        /// <summary>
        /// Worker-side update. The in-flight mark is removed first, so later events can queue
        /// again. An entity owned or equipped by another character, or by nobody, goes through the
        /// vanished-item path.
        /// </summary>
        private async Task ProcessItemUpdateAsync(ulong itemId)
        {
            _updateInFlight.TryRemove(itemId, out _);

            if (!_updatesEnabled)
                return;

            var entity = await _gameState!.GetEntityAsync(itemId);
            var currentCharacterId = _gameState.GetCurrentCharacterId();

            if (entity == null || !currentCharacterId.HasValue)
            {
                Log($"OnObjectUpdate ignored because entity/current character was unavailable: itemId=0x{itemId:X16}, characterId={FormatId(currentCharacterId)}");
                return;
            }

            Log("OnObjectUpdate received " + DescribeEntity(entity) + " currentCharacter=" + FormatId(currentCharacterId));

            if (entity.OwnerId > 0 && entity.OwnerId != currentCharacterId)
            {
                Log("OnObjectUpdate ignored because entity owner is another character: " + DescribeEntity(entity) + " currentCharacter=" + FormatId(currentCharacterId));
                RemoveVanishedInventoryItem(itemId);
                return;
            }

            // Refreshes the entity before its equipper property is read.
            await entity.UpdateAsync();
            var equipperId = entity.InstanceProperties.GetUInt32PropertyValue(EquipperPropertyId).GetValueOrDefault();

            if (equipperId > 0 && equipperId != currentCharacterId)
            {
                Log($"OnObjectUpdate ignored because equipper is another character: {DescribeEntity(entity)} equipper=0x{equipperId:X8} currentCharacter={FormatId(currentCharacterId)}");
                RemoveVanishedInventoryItem(itemId);
                return;
            }

            if (entity.OwnerId == 0 && equipperId == 0)
            {
                Log("OnObjectUpdate ignored because owner/equipper are both zero: " + DescribeEntity(entity));
                RemoveVanishedInventoryItem(itemId);
                return;
            }

            // Fills the cached name used by the conversion below.
            await GetCharacterNameAsync();
            var inventoryOptions = await _gameState.GetInventoryOptionsAsync();

            try
            {
                lock (_cacheSync)
                {
                    var characterInventoryCache = GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache;
                    // UpdateItemCache returns early on a null cache; the ! only silences the
                    // compiler.
                    UpdateItemCache(entity, characterInventoryCache!, inventoryOptions);
                }
            }
            catch (Exception ex)
            {
                _log.Error("OnObjectUpdate failed for " + DescribeEntity(entity) + " currentCharacter=" + FormatId(currentCharacterId), ex);
            }
        }

        /// <summary>
        /// Applies the same filters as ItemUpdatedAsync but without the in-flight check, so each
        /// create event queues its own request.
        /// </summary>
        private Task ItemCreatedAsync(ulong itemId)
        {
            if (!_updatesEnabled)
            {
                Log($"OnObjectCreate ignored because updates are disabled: itemId=0x{itemId:X16}");
                return Task.CompletedTask;
            }

            if (!CouldBeItem(itemId))
            {
                Log($"OnObjectCreate ignored because id cannot be an item: itemId=0x{itemId:X16}");
                return Task.CompletedTask;
            }

            if (_inQuest && _trackingDisabledInQuests)
            {
                Log($"OnObjectCreate ignored because tracking is disabled in quests: itemId=0x{itemId:X16}");
                return Task.CompletedTask;
            }

            EnqueueWork(WorkRequest.Create(WorkRequestKind.ObjectCreate, itemId));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Skips the owner checks done for updates; UpdateItemCache applies its own null, ownership
        /// and inventory rules.
        /// </summary>
        private async Task ProcessItemCreateAsync(ulong itemId)
        {
            if (!_updatesEnabled)
                return;

            var entity = await _gameState!.GetEntityAsync(itemId);
            Log("OnObjectCreate received " + DescribeEntity(entity));
            await GetCharacterNameAsync();
            var inventoryOptions = await _gameState.GetInventoryOptionsAsync();

            lock (_cacheSync)
            {
                var characterInventoryCache = GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache;
                UpdateItemCache(entity, characterInventoryCache!, inventoryOptions);
            }
        }

        /// <summary>
        /// Destroy events are filtered without logging.
        /// </summary>
        private Task ItemDestroyedAsync(ulong itemId)
        {
            if (!_updatesEnabled || !CouldBeItem(itemId))
                return Task.CompletedTask;

            if (_inQuest && _trackingDisabledInQuests)
                return Task.CompletedTask;

            EnqueueWork(WorkRequest.Create(WorkRequestKind.ObjectDestroy, itemId));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Removes the destroyed item only from the current character's inventory: a top-level
        /// entry in the inventory or equipped. A pending deposit moves it to the bank instead. A
        /// destroyed bag of singletons also drops one more cached entry with its id.
        /// </summary>
        private Task ProcessItemDestroyAsync(ulong itemId)
        {
            lock (_cacheSync)
            {
                var removedItem = (GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache)?.RemoveFirst(item =>
                    item != null && item.ItemId == itemId && item.BagName == null && item.OwnerId == CharacterId
                    && (item.Container == Container.Inventory || item.Container == Container.Equipped));

                if (removedItem != null)
                {
                    _dirtyInventoryCache = true;

                    if (TryConfirmDeposit(removedItem))
                        return Task.CompletedTask;

                    RememberRemovedItem(removedItem);
                    _log.Info($"Destroyed inventory item 0x{itemId:X16} ({removedItem.Name})");

                    if (removedItem.ItemType == WeenieType.BagOfSingletons.ToString())
                        RemoveBagItems(itemId);
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Only the quit command matters here; it runs the same path as a logout event.
        /// </summary>
        private Task OnUserInput(uint inputId, ulong targetId)
        {
            try
            {
                if (inputId == QuitCommandId)
                {
                    _log.Info("Quit detected...");
                    return LoggingOutAsync();
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Stops object events at once on the event thread, then queues the save, which the worker
        /// runs after any work already queued.
        /// </summary>
        private Task LoggingOutAsync()
        {
            _updatesEnabled = false;
            EnqueueWork(WorkRequest.Create(WorkRequestKind.Logout));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Records platinum, saves the character's inventory cache and forgets the character.
        /// </summary>
        private async Task HandleLoggingOutAsync()
        {
            // Captured for the log before CharacterId is reset.
            var loggedOutId = CharacterId;
            // Platinum is stored before the save, so it ends up in the file.
            await UpdatePlatinumAsync();
            // GetTroveCache may load or create the file if it is not loaded yet.
            var characterInventoryCache = GetTroveCache(CacheType.CharacterInventory);
            characterInventoryCache?.SaveChanges();
            // These resets give the next login an empty recycle bin, an unknown name and a fresh
            // second-bootstrap countdown.
            _recycleBin.Clear();
            CharacterId = 0;
            _characterName = null;
            _secondScanDone = false;
            _secondScanCountdown = SecondScanCountdown;

            _log.Info($"OnLogout: 0x{loggedOutId:X16} saved with {characterInventoryCache?.Count().ToString() ?? "no"} inventory items.");
        }

        /// <summary>
        /// Stores platinum as a synthetic inventory item whose id is the character's own instance
        /// id and whose quantity is the amount. The previous platinum item is removed from every
        /// cache first, and a balance of 0 or less leaves it removed. Example: 1500 platinum gives
        /// one Platinum item with Quantity 1500.
        /// </summary>
        private async Task UpdatePlatinumAsync()
        {
            if (CharacterId == 0)
                return;

            _log.Info($"Updating platinum for 0x{CharacterId:X16}");
            var character = await _gameState!.GetCurrentCharacterAsync();
            var platinum = character?.InstanceProperties.GetInt32PropertyValue(PlatinumPropertyId);

            if (!platinum.HasValue)
                return;

            // A fresh Item is used when no platinum item was cached.
            var platinumItem = FindItem(IsPlatinumItem, true) ?? new Item();

            lock (_cacheSync)
            {
                var characterInventoryCache = GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache;

                if (platinum > 0)
                {
                    platinumItem.Name = "Platinum";
                    platinumItem.OwnerId = CharacterId;
                    platinumItem.WeenieId = PlatinumWeenieId;
                    platinumItem.CharacterName = _characterName;
                    platinumItem.ItemId = character!.InstanceId;
                    platinumItem.Quantity = (uint)platinum.Value;
                    platinumItem.Container = Container.Inventory;
                    platinumItem.IconLayers = null;
                    platinumItem.IconSource = null;
                    characterInventoryCache?.Inventory.Add(platinumItem);
                }
            }
        }

        /// <summary>
        /// Enables updates right away; the character id and name are set on the worker.
        /// </summary>
        private Task OnLogin(ulong characterId)
        {
            _log.Info($"OnLogin: {characterId:X16}");
            _updatesEnabled = true;
            EnqueueWork(WorkRequest.Create(WorkRequestKind.Login, characterId));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Clearing _townStateKnown makes the next tick take a fresh town baseline for this
        /// character.
        /// </summary>
        private async Task HandleLoginAsync(ulong characterId)
        {
            CharacterId = characterId;
            _characterName = null;
            _townStateKnown = false;
            await GetCharacterNameAsync();
        }

        private Task OnWorldNameReceived(string serverName)
        {
            _log.Info("OnWorldNameReceived: " + serverName);
            EnqueueWork(WorkRequest.Create(WorkRequestKind.WorldName, serverName));
            return Task.CompletedTask;
        }

        /// <summary>
        /// A different server replaces all loaded caches through LoadCachesForServer.
        /// </summary>
        private Task HandleWorldNameAsync(string serverName)
        {
            ServerName = serverName;
            LoadCachesForServer(ServerName);
            return Task.CompletedTask;
        }

        /// <summary>
        /// On the event thread, the id stops counting as pending and its attempt count rises by
        /// one; the properties then go to the worker.
        /// </summary>
        private Task OnExamineObject(ulong itemId, IPropertyCollection properties)
        {
            _log.Debug($"OnExamineObject: 0x{itemId:X16}");
            _pendingExaminations.TryRemove(itemId, out _);
            _examinationRequestedUtc.TryRemove(itemId, out _);
            var attempts = _examinationAttempts.AddOrUpdate(itemId, 1, (_, count) => count + 1);
            var inInventory = properties == null ? (bool?)null : properties.IsInInventory();
            var equipped = properties == null ? (bool?)null : properties.IsEquipped();
            Log($"Examination callback received for 0x{itemId:X16}; attempts={attempts}, propertiesOwner={FormatId(properties?.OwnerId)}, propertiesInventory={inInventory}, propertiesEquipped={equipped}.");
            EnqueueWork(WorkRequest.Create(itemId, properties));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Applies an examination result. The loop removes every cached copy of the id from all
        /// caches; each removal may land in the recycle bin, where UpdateItemCache finds it again.
        /// The item is then rebuilt with the examined properties, which also bypass the Aware
        /// check.
        /// </summary>
        private async Task ProcessExaminationAsync(ulong itemId, IPropertyCollection properties)
        {
            var entity = await _gameState!.GetEntityAsync(itemId);

            if (entity != null)
                await entity.UpdateAsync();

            await GetCharacterNameAsync();
            var inventoryOptions = await _gameState.GetInventoryOptionsAsync();

            lock (_cacheSync)
            {
                while (RemoveItemById(itemId) != null)
                {
                }

                UpdateItemCache(entity, (GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache)!, inventoryOptions, properties);
                _dirtyInventoryCache = true;
            }
        }

        /// <summary>
        /// Queues examinations for every cached item of the current character in the inventory or
        /// equipped that lacks effects; returns how many requests went out.
        /// </summary>
        public int ExamineItemsMissingEffects()
        {
            var queued = 0;

            foreach (var item in ItemsMissingEffects())
            {
                if (QueueItemExamination(item))
                    queued++;
            }

            return queued;
        }

        /// <summary>
        /// Examines the object selected in the client. Returns its id when a request was queued, or
        /// null when nothing is selected, a request is pending, the attempts are used up or the
        /// request failed.
        /// </summary>
        public ulong? ExamineSelectedObject()
        {
            var selectedId = _gameState!.GetSelectedObjectId();

            if (selectedId.HasValue && QueueExamination(selectedId.Value))
                return selectedId;

            return null;
        }

        /// <summary>
        /// Returns the cache of the given type for the current context, loading (and creating) its file when needed.
        /// </summary>
        private TroveCache? GetTroveCache(CacheType cacheType)
        {
            // ContextIsValid fills in server, subscription and character id, and loads the
            // server's caches, as side effects.
            if (!ContextIsValid())
                return null;

            if (Caches == null)
                return null;

            var characterKey = CharacterId;

            // The account cache is shared by all characters of a subscription and lives under key
            // 0.
            if (cacheType == CacheType.Account)
                characterKey = 0ul;

            var subscription = SubscriptionKeyHash;

            if (string.IsNullOrWhiteSpace(subscription) || CharacterId == 0)
                return null;

            var folder = Path.Combine(PluginFolder, ServerName, subscription);
            // The folder is created on every call, even when the cache is already loaded.
            Directory.CreateDirectory(folder);

            lock (_cacheSync)
            {
                if (!Caches.ContainsKey(subscription))
                    Caches.Add(subscription, new Dictionary<ulong, Dictionary<CacheType, TroveCache>>());

                var characters = Caches[subscription];

                if (!characters.ContainsKey(characterKey) || !characters[characterKey].ContainsKey(cacheType))
                {
                    string? file = null;
                    var characterName = _characterName;
                    string? existingFile;

                    // File names are account.json, <name>-<id>-inventory.json and
                    // <name>-<id>-bank.json. Example: name "Name" and id 42 give Name-42-bank.json
                    // unless an existing file for id 42 is adopted; with no name yet, the file
                    // name starts with the dash.
                    switch (cacheType)
                    {
                        case CacheType.Account:
                            file = Path.Combine(folder, "account.json");
                            break;
                        case CacheType.CharacterInventory:
                            file = Path.Combine(folder, $"{characterName}-{CharacterId}-inventory.json");
                            existingFile = AdoptExistingCacheFile(folder, file, characterName, "inventory");
                            if (existingFile != null)
                                file = existingFile;
                            break;
                        case CacheType.CharacterBank:
                            file = Path.Combine(folder, $"{characterName}-{CharacterId}-bank.json");
                            existingFile = AdoptExistingCacheFile(folder, file, characterName, "bank");
                            if (existingFile != null)
                                file = existingFile;
                            break;
                    }

                    // After loading, the cache is stamped with server and subscription, and
                    // character caches also with id and name.
                    var cache = TroveCache.LoadFromFile(file, cacheType, true);
                    cache.Server = ServerName;
                    cache.SubscriptionKeyHash = subscription;

                    if (cache is TroveCharacterBankCache characterBankCache)
                    {
                        characterBankCache.CharacterId = CharacterId;
                        characterBankCache.Name = characterName;
                    }

                    if (cache is TroveCharacterInventoryCache characterInventoryCache)
                    {
                        characterInventoryCache.CharacterId = CharacterId;
                        characterInventoryCache.Name = characterName;
                    }

                    if (!characters.ContainsKey(characterKey))
                        characters.Add(characterKey, new Dictionary<CacheType, TroveCache>());

                    characters[characterKey].Add(cacheType, cache);
                }
                else if (cacheType != CacheType.Account)
                {
                    // A loaded character cache whose file name lacks the now-known name is
                    // reloaded from the renamed file, and the new cache object replaces the old
                    // one in Caches.
                    var cache = characters[characterKey][cacheType];
                    var characterName = _characterName;

                    // "Player" is treated like a missing name here.
                    if (characterName != null && characterName != "Player" && !cache.SourceFile.Contains(characterName))
                    {
                        var kind = cacheType == CacheType.CharacterInventory ? "inventory" : "bank";
                        var adoptedFile = AdoptExistingCacheFile(folder, Path.Combine(folder, $"{characterName}-{CharacterId}-{kind}.json"), characterName, kind);

                        if (adoptedFile?.Contains(characterName) == true)
                            Caches[subscription][characterKey][cacheType] = TroveCache.LoadFromFile(adoptedFile, cacheType, true);
                    }
                }
            }

            return Caches[subscription][characterKey][cacheType];
        }

        /// <summary>
        /// Finds this character's existing cache file of the given kind and renames it to carry the character's name.
        /// </summary>
        private string? AdoptExistingCacheFile(string folder, string preferredFile, string? characterName, string kind)
        {
            // Matches any file in the folder whose path contains -<id>-<kind>; the first match
            // wins.
            var existingFile = Directory.EnumerateFiles(folder).Where(file => file.Contains($"-{CharacterId}-{kind}")).FirstOrDefault();

            // Renames only when the name is known and the file does not already start with it. A
            // failed rename is ignored and the old path is returned.
            if (existingFile != null && !string.IsNullOrEmpty(characterName) && !Path.GetFileName(existingFile).StartsWith(characterName))
            {
                try
                {
                    File.Move(existingFile, preferredFile, true);
                    existingFile = preferredFile;
                }
                catch
                {
                }
            }

            return existingFile;
        }

        /// <summary>
        /// Like GetTroveCache, but returns null at once when no character is set; it can still load
        /// and create cache files.
        /// </summary>
        private TroveCache? GetActiveCache(CacheType cacheType)
        {
            if (CharacterId == 0)
                return null;

            return GetTroveCache(cacheType);
        }

        /// <summary>Returns an already loaded cache without loading anything.</summary>
        private TroveCache? GetLoadedCache(CacheType cacheType)
        {
            // Needs the same context as GetTroveCache but never resolves it.
            if (Caches == null || CharacterId == 0 || string.IsNullOrWhiteSpace(SubscriptionKeyHash))
                return null;

            var characterKey = cacheType == CacheType.Account ? 0ul : CharacterId;

            if (!Caches.TryGetValue(SubscriptionKeyHash, out var characters))
                return null;

            if (!characters.TryGetValue(characterKey, out var caches))
                return null;

            if (!caches.TryGetValue(cacheType, out var cache))
                return null;

            return cache;
        }

        /// <summary>
        /// Resolves missing context in order: server name, the server's caches, subscription hash,
        /// character id. It asks the client for each missing piece and returns false as soon as one
        /// stays unknown.
        /// </summary>
        private bool ContextIsValid()
        {
            if (_gameState == null || string.IsNullOrWhiteSpace(PluginFolder))
                return false;

            if (string.IsNullOrWhiteSpace(ServerName))
                ServerName = _gameState.GetServerName();

            if (string.IsNullOrWhiteSpace(ServerName))
                return false;

            LoadCachesForServer(ServerName);

            if (string.IsNullOrWhiteSpace(SubscriptionKeyHash))
                SubscriptionKeyHash = _gameState.GetSubscriptionKeyHash(this);

            if (string.IsNullOrWhiteSpace(SubscriptionKeyHash))
                return false;

            if (CharacterId == 0)
            {
                var characterId = _gameState.GetCurrentCharacterId();

                // A null id makes this comparison false, so CharacterId stays 0.
                if (characterId > 0)
                    CharacterId = characterId.Value;
            }

            return CharacterId != 0;
        }

        /// <summary>
        /// Public entry for a rescan; backfill also queues re-examination of every top-level
        /// inventory item afterwards.
        /// </summary>
        public void RequestRescan(string reason = "requested", bool backfill = false)
        {
            EnqueueWork(WorkRequest.Create(reason, backfill));
        }

        /// <summary>
        /// Rebuilds the character's inventory cache from the client's entity list, examining items that lack effects.
        /// </summary>
        private async Task BootstrappingAsync(string reason, bool backfill = false)
        {
            _log.Info("Bootstrap beginning (reason: " + reason + ")...");

            if (!ContextIsValid())
            {
                _log.Info("Bootstrap abandoned (reason: " + reason + "): no current context (server/account/character not resolved yet).");
                return;
            }

            _log.Info("Bootstrap context resolved (reason: " + reason + "); fetching entities...");
            // Examination bookkeeping restarts with each bootstrap, which also lifts the attempt
            // limit.
            _pendingExaminations.Clear();
            _examinationRequestedUtc.Clear();
            _examinationAttempts.Clear();

            // Client data is awaited before the lock is taken; the locked section has no awaits.
            await GetCharacterNameAsync();
            var entities = (await _gameState!.GetEntitiesAsync())?.ToList();
            var inventoryOptions = await _gameState.GetInventoryOptionsAsync();

            // A client idling outside the world still reports entities; keep the cached inventory then.
            var clientCharacterId = _gameState.GetCurrentCharacterId().GetValueOrDefault();

            // Example: the client reports character 0 while CharacterId is 42, so the bootstrap is
            // abandoned.
            if (clientCharacterId != CharacterId || entities == null || entities.Count == 0)
            {
                _log.Info($"Bootstrap abandoned (reason: {reason}): the client is not in the world as 0x{CharacterId:X16} (client character 0x{clientCharacterId:X16}, {entities?.Count ?? 0} client entities); keeping the cached inventory.");
                return;
            }

            int previousInventoryCount;
            int finalInventoryCount;
            int totalSourceEntityCount;
            int foundEntityCount;

            lock (_cacheSync)
            {
                _log.Info("Bootstrap acquired cache lock (reason: " + reason + "); scanning entities...");
                var characterInventoryCache = GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache;

                if (characterInventoryCache == null)
                {
                    _log.Info("Bootstrap abandoned (reason: " + reason + "): no character inventory cache.");
                    return;
                }

                previousInventoryCount = characterInventoryCache.Inventory.Count;
                // Items that already have effects go to the recycle bin before the clear, so
                // UpdateItemCache can reuse their effects instead of examining them again.
                characterInventoryCache.Inventory.ForEach(RememberItemWithEffects);
                characterInventoryCache.Inventory.Clear();

                var scannedEntityCount = 0;
                var inventoryEntities = entities.Where(entity =>
                {
                    scannedEntityCount++;
                    // Every entity is counted while filtering; the count only feeds the logs.
                    return entity != null && CouldBeItem(entity.InstanceId) && IsInventoryEntity(entity);
                }).ToList();
                Log($"Bootstrap scanning {inventoryEntities.Count} current inventory/equipment entities out of {scannedEntityCount} total entities for character 0x{CharacterId:X16} ({_characterName}) on {ServerName}. Cache file: {characterInventoryCache.SourceFile}");

                foreach (var entity in inventoryEntities)
                {
                    try
                    {
                        var stopwatch = Stopwatch.StartNew();
                        Log("Bootstrap updating entity: " + DescribeEntity(entity));
                        // Each entity is converted on its own; one failure is logged and the scan
                        // goes on.
                        UpdateItemCache(entity, characterInventoryCache, inventoryOptions);
                        Log($"Bootstrap updated entity in {stopwatch.ElapsedMilliseconds}ms: {DescribeEntity(entity)}");
                    }
                    catch (Exception ex)
                    {
                        _log.Error("Bootstrap failed to update item from " + DescribeEntity(entity), ex);
                    }
                }

                SaveInventoryCache(characterInventoryCache, "Bootstrap final");
                finalInventoryCount = characterInventoryCache.Inventory.Count;
                totalSourceEntityCount = scannedEntityCount;
                foundEntityCount = inventoryEntities.Count;
                // The cache was saved just above, so the dirty flag is cleared.
                _dirtyInventoryCache = false;

                if (backfill)
                {
                    // Takes the distinct ids of top-level items and passes each to
                    // QueueInventoryItemExamination; Count tallies only the ones actually queued.
                    var queuedCount = characterInventoryCache.Inventory
                        .Where(item => item.BagName == null)
                        .Select(item => item.ItemId)
                        .Distinct()
                        .Count(QueueInventoryItemExamination);

                    _log.Info($"Bootstrap queued {queuedCount} re-examinations (reason: {reason}).");
                }
            }

            // Set only after a completed scan; abandoned bootstraps leave it unchanged, so they do
            // not delay quest-exit bootstraps.
            _lastBootstrapUtc = DateTime.UtcNow;
            _log.Info($"Bootstrap complete (reason: {reason}): character 0x{CharacterId:X16}, inventory {previousInventoryCount} -> {finalInventoryCount} items from {foundEntityCount} of {totalSourceEntityCount} client entities.");
        }

        /// <summary>
        /// Stamps the time and the current name, then saves; a save error is logged, not thrown.
        /// </summary>
        private void SaveInventoryCache(TroveCharacterInventoryCache cache, string reason)
        {
            if (cache == null)
                return;

            try
            {
                cache.LastUpdated = DateTime.UtcNow;
                var characterName = _characterName;

                if (characterName != null)
                    cache.Name = characterName;

                cache.SaveChanges();
                Log($"{reason} saved inventory: items={cache.Inventory.Count}, usedCapacity={cache.UsedCapacity}, maxCapacity={cache.MaxCapacity}, file={cache.SourceFile}");
            }
            catch (Exception ex)
            {
                _log.Error(reason + " failed to save inventory cache: " + cache.SourceFile, ex);
            }
        }

        /// <summary>
        /// Timer-side save of the inventory cache. It waits at most 2 seconds for the lock and
        /// otherwise tries again on the next tick. The flag is checked again inside the lock
        /// because another thread may have changed it during the wait.
        /// </summary>
        private void FlushDirtyInventoryCache(string reason)
        {
            if (!_dirtyInventoryCache)
                return;

            if (!Monitor.TryEnter(_cacheSync, TimeSpan.FromSeconds(2)))
            {
                _log.Info(reason + ": cache lock busy; deferring inventory flush to the next tick.");
                return;
            }

            try
            {
                if (!_dirtyInventoryCache)
                    return;

                var characterInventoryCache = GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache;

                if (characterInventoryCache == null)
                    return;

                SaveInventoryCache(characterInventoryCache, reason);
                _dirtyInventoryCache = false;
                // Each save adds one tick to the second-bootstrap countdown, so the countdown
                // completes only after the inventory has been quiet. Example: at countdown 5, an
                // update makes the cache dirty, the next tick saves, and the countdown reads 6.
                _secondScanCountdown++;
            }
            finally
            {
                Monitor.Exit(_cacheSync);
            }
        }

        /// <summary>
        /// Only sets the dirty flag matching the cache's type; nothing is saved here.
        /// </summary>
        private void MarkCacheDirty(TroveCache cache)
        {
            if (cache == null)
                return;

            switch (cache.Type())
            {
                case CacheType.CharacterInventory:
                    _dirtyInventoryCache = true;
                    return;
                case CacheType.CharacterBank:
                    _dirtyCharacterBankCache = true;
                    return;
                case CacheType.Account:
                    _dirtyAccountCache = true;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Saves the character bank and account caches when flagged, with the same 2-second lock
        /// wait as the inventory flush. Each flag is cleared only after a successful save, so a
        /// failed save is retried on the next tick; a cache that cannot be obtained keeps its flag
        /// set.
        /// </summary>
        private void FlushDirtyBankCaches(string reason)
        {
            if (!_dirtyCharacterBankCache && !_dirtyAccountCache)
                return;

            if (!Monitor.TryEnter(_cacheSync, TimeSpan.FromSeconds(2)))
            {
                _log.Info(reason + ": cache lock busy; deferring bank flush to the next tick.");
                return;
            }

            try
            {
                if (_dirtyCharacterBankCache)
                {
                    if (GetActiveCache(CacheType.CharacterBank) is TroveCharacterBankCache characterBankCache)
                    {
                        try
                        {
                            var stopwatch = Stopwatch.StartNew();
                            _log.Info(reason + " character bank save begin: file=" + characterBankCache.SourceFile);
                            characterBankCache.LastUpdated = DateTime.UtcNow;
                            var characterName = _characterName;

                            if (characterName != null)
                                characterBankCache.Name = characterName;

                            characterBankCache.SaveChanges();
                            Log($"{reason} saved character bank in {stopwatch.ElapsedMilliseconds}ms: file={characterBankCache.SourceFile}");
                            _dirtyCharacterBankCache = false;
                        }
                        catch (Exception ex)
                        {
                            _log.Error(reason + " failed to save character bank cache: " + characterBankCache.SourceFile, ex);
                        }
                    }
                }

                if (_dirtyAccountCache)
                {
                    var accountCache = GetTroveCache(CacheType.Account);

                    if (accountCache != null)
                    {
                        try
                        {
                            var stopwatch = Stopwatch.StartNew();
                            _log.Info(reason + " account cache save begin: file=" + accountCache.SourceFile);
                            accountCache.SaveChanges();
                            Log($"{reason} saved account cache in {stopwatch.ElapsedMilliseconds}ms: file={accountCache.SourceFile}");
                            _dirtyAccountCache = false;
                        }
                        catch (Exception ex)
                        {
                            _log.Error(reason + " failed to save account cache: " + accountCache.SourceFile, ex);
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(_cacheSync);
            }
        }

        /// <summary>
        /// Convert an entity into an Item, resolve its container slot, examine it if it has
        /// no effects, and add it to the cached inventory.
        /// </summary>
        private void UpdateItemCache(IEntity entity, TroveCharacterInventoryCache cache, IInventoryOptions inventoryOptions,
            IPropertyCollection? examinationProperties = null, bool skipExistingSearch = false)
        {
            if (cache == null)
            {
                Log("UpdateItem skipped because character cache is unavailable: " + DescribeEntity(entity));
                return;
            }

            if (entity == null)
            {
                Log("UpdateItem skipped null entity.");
                return;
            }

            if (!CouldBeItem(entity.InstanceId))
            {
                Log("UpdateItem skipped id that cannot be an item: " + DescribeEntity(entity));
                return;
            }

            Log("UpdateItem considering " + DescribeEntity(entity));

            // An entity marked Removed drops its cached item; for a bag of singletons, one more
            // entry with the same id goes too.
            if (entity.EntityState == EntityState.Removed)
            {
                Log("UpdateItem removing entity marked Removed: " + DescribeEntity(entity));
                RemoveTrackedItemImmediately(entity.InstanceId);
                return;
            }

            // When the entity is not in this character's inventory or equipment,
            // RemoveVanishedInventoryItem decides; it acts only while bank activity is recent.
            if (!IsInventoryEntity(entity))
            {
                Log($"UpdateItem skipped because entity is not in the current character inventory/equipment: {DescribeEntity(entity)} currentCharacter=0x{CharacterId:X16}");
                RemoveVanishedInventoryItem(entity.InstanceId);
                return;
            }

            // Capacity is refreshed from the inventory options on every accepted entity; a missing
            // value converts to 0.
            cache.UsedCapacity = Convert.ToInt32(inventoryOptions?.CurrentUsedInventorySlots);
            cache.MaxCapacity = Convert.ToInt32(inventoryOptions?.MaxInventorySlots);

            var currentExaminationAvailable = examinationProperties != null;

            // Without examination properties, an entity that is not yet Aware is not converted. An
            // examination is requested instead, and its callback brings the item back here.
            if (entity.EntityState != EntityState.Aware && !currentExaminationAvailable)
            {
                Log("UpdateItem queued examination because current inventory entity is not Aware before conversion: " + DescribeEntity(entity));
                QueueEntityExamination(entity, cache);
                return;
            }

            var ownerId = entity.OwnerId.GetValueOrDefault();

            // Owner set to another character: any cached copy is removed, and the lock is
            // re-entered on the same thread.
            if (ownerId != 0ul && ownerId != CharacterId)
            {
                Log($"UpdateItem removing/skipping entity owned by another character: {DescribeEntity(entity)} currentCharacter=0x{CharacterId:X16}");
                lock (_cacheSync)
                {
                    var removed = RemoveItemById(entity.InstanceId);
                    _dirtyInventoryCache = _dirtyInventoryCache || removed != null;
                }
                return;
            }

            lock (_cacheSync)
            {
                Log($"UpdateItem resolving slot: {DescribeEntity(entity)} skipExistingSearch={skipExistingSearch}");
                uint? entitySlot = ItemConverter.GetInventoryPosition(entity.InstanceProperties);
                // Slots are grouped 20 to a tab, counting from 1. Example: slot 1 gives tab 1,
                // slot 20 gives tab 1, slot 21 gives tab 2, and no slot gives no tab.
                uint? inventoryTab = entitySlot.HasValue ? ((entitySlot.Value - 1u) / 20u) + 1u : null;
                Log($"UpdateItem resolved slot: {DescribeEntity(entity)} slot={FormatNullable(entitySlot)} tab={FormatNullable(inventoryTab)} skipExistingSearch={skipExistingSearch}");

                // A slot that falls on the sentinel tab is not converted; the item is examined
                // instead.
                if (inventoryTab == SentinelInventoryTab)
                {
                    Log($"UpdateItem queued examination for sentinel tab: {DescribeEntity(entity)} slot={FormatNullable(entitySlot)} tab={FormatNullable(inventoryTab)}");
                    QueueExamination(entity.InstanceId);
                    return;
                }

                Item? previousItem = null;

                if (!skipExistingSearch)
                {
                    Log("UpdateItem searching existing caches: " + DescribeEntity(entity));
                    // Takes the previous copy out of every cache, so the rebuilt item is stored
                    // only once.
                    previousItem = RemoveItemById(entity.InstanceId);
                    Log($"UpdateItem searched existing caches: found={previousItem != null}, {DescribeEntity(entity)}");
                }

                // Falls back to the recycle bin's copy, so effects and other data survive a
                // removal and reappearance.
                if (previousItem == null && _recycleBin.TryGetValue(entity.InstanceId, out var recycled) && recycled.BagName == null)
                    previousItem = recycled;

                Log($"UpdateItem resolved previous item: found={previousItem != null}, fromRecycleBin={previousItem != null && _recycleBin.ContainsKey(entity.InstanceId)}, {DescribeEntity(entity)}");
                bool isNewItem = previousItem == null;

                // FromEntity builds the item on top of the previous copy, if there is one.
                var item = ItemConverter.FromEntity(entity, _gameState!, _characterName, previousItem);

                if (currentExaminationAvailable)
                {
                    ItemConverter.ApplyProperties(item, examinationProperties!, _gameState!, _characterName);
                    Log("UpdateItem applied examination properties: " + DescribeEntity(entity) + " " + DescribeItem(item));
                }

                // A brand-new item with no name is dropped; an item with a previous copy is kept
                // even without a name.
                if (isNewItem && string.IsNullOrWhiteSpace(item.Name))
                {
                    Log("UpdateItem skipped converted item with no name: " + DescribeEntity(entity) + " " + DescribeItem(item));
                    return;
                }

                if (item.Container != Container.Inventory && item.Container != Container.Equipped)
                {
                    Log("UpdateItem skipped converted item outside inventory/equipment: " + DescribeEntity(entity) + " " + DescribeItem(item));
                    return;
                }

                // Some items arrive without an owner; they belong to the current character.
                if (item.OwnerId == 0)
                {
                    Log($"UpdateItem stamping missing owner on converted item: {DescribeEntity(entity)} {DescribeItem(item)} currentCharacter=0x{CharacterId:X16}");
                    item.OwnerId = CharacterId;
                }

                // Reached when the converted item names another owner despite the entity checks
                // above.
                if (item.OwnerId != CharacterId)
                {
                    Log($"UpdateItem skipped converted item owned by another character: {DescribeEntity(entity)} {DescribeItem(item)} currentCharacter=0x{CharacterId:X16}");
                    return;
                }

                // The entity state is checked again because it can change during conversion.
                if (entity.EntityState != EntityState.Aware && !currentExaminationAvailable)
                {
                    Log("UpdateItem skipped because entity state changed during conversion: " + DescribeEntity(entity) + " " + DescribeItem(item));
                    return;
                }

                item.LastSeenUtc = DateTime.UtcNow;

                // A container stores itself plus its contents; any other item is appended as it
                // is.
                if (entity.IsContainer())
                {
                    Log("UpdateItem adding bag and contents: " + DescribeEntity(entity) + " " + DescribeItem(item));
                    UpsertBagItems(item, entity, cache.Inventory);
                }
                else
                {
                    Log("UpdateItem adding item: " + DescribeEntity(entity) + " " + DescribeItem(item));
                    cache.Inventory.Add(item);
                }

                // Requests an examination only while effects are still missing; the attempt count
                // is cleared because the item is now stored.
                QueueItemExamination(item);
                _examinationAttempts.TryRemove(item.ItemId, out _);

                if (cache.Name == null)
                    cache.Name = item.CharacterName;
            }

            // Set after the lock is released; the next tick's flush saves the cache.
            _dirtyInventoryCache = true;
        }

        /// <summary>
        /// A null type counts as possibly having effects, so unknown items get examined.
        /// </summary>
        internal static bool CanHaveEffects(string? itemType)
        {
            return itemType == null || !UnexaminableItemTypes.Contains(itemType);
        }

        /// <summary>
        /// True when effects are known for the id, either in the recycle bin or on a top-level
        /// inventory entry.
        /// </summary>
        private bool HasCachedEffects(TroveCharacterInventoryCache cache, ulong itemId)
        {
            if (_recycleBin.TryGetValue(itemId, out var remembered) && remembered.Effects != null)
                return true;

            if (cache == null)
                return false;

            foreach (var item in cache.Inventory)
            {
                if (item.ItemId == itemId && item.BagName == null && item.Effects != null)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Looks up the weenie's property collection and returns the type's enum name. A missing or
        /// zero weenie id, a missing property or a lookup error gives null.
        /// </summary>
        private string? ReadWeenieType(IEntity entity)
        {
            var weenieId = entity?.WeenieId;

            if (!weenieId.HasValue || weenieId.Value == 0u)
                return null;

            try
            {
                return _gameState!.PropertyMaster.GetPropertyCollection(weenieId.Value)?.GetEnumProperty(WeenieTypePropertyId)?.EnumString;
            }
            catch (Exception ex)
            {
                _log.Warn($"Could not read the weenie type for 0x{entity!.InstanceId:X16} (weenie 0x{weenieId:X8})", ex);
                return null;
            }
        }

        private void RemoveTrackedItemImmediately(ulong itemId)
        {
            lock (_cacheSync)
            {
                var removedItem = RemoveItemById(itemId);

                if (removedItem != null && removedItem.ItemType == WeenieType.BagOfSingletons.ToString())
                    RemoveBagItems(itemId);
            }
        }

        /// <summary>
        /// Examines an item based on its cached data. Only the current character's items in the
        /// inventory or equipped, without effects and of a type that can have effects, qualify, and
        /// not while a request is pending. Unlike QueueExamination, it ignores the attempt limit.
        /// </summary>
        private bool QueueItemExamination(Item item)
        {
            if (item == null || item.Effects != null || item.ItemId == 0ul || item.OwnerId != CharacterId)
                return false;

            if (item.Container != Container.Inventory && item.Container != Container.Equipped)
                return false;

            if (!CanHaveEffects(item.ItemType))
                return false;

            if (_pendingExaminations.ContainsKey(item.ItemId))
                return false;

            try
            {
                var position = _gameState!.ExamineObject(item.ItemId);
                _pendingExaminations[item.ItemId] = position;
                _examinationRequestedUtc[item.ItemId] = DateTime.UtcNow;
                return true;
            }
            catch (Exception ex)
            {
                _log.Warn($"Failed to queue examination for 0x{item.ItemId:X16}", ex);
                return false;
            }
        }

        /// <summary>
        /// Used by backfill: finds the top-level inventory entry, applies the same ownership, type
        /// and container rules, then goes through QueueExamination and its attempt limit.
        /// </summary>
        private bool QueueInventoryItemExamination(ulong itemId)
        {
            var characterInventoryCache = GetActiveCache(CacheType.CharacterInventory) as TroveCharacterInventoryCache;
            var item = characterInventoryCache?.Inventory.FirstOrDefault(candidate => candidate.ItemId == itemId && candidate.BagName == null);

            if (item == null || item.OwnerId != CharacterId || !CanHaveEffects(item.ItemType))
                return false;

            if (item.Container != Container.Inventory && item.Container != Container.Equipped)
                return false;

            return QueueExamination(itemId);
        }

        /// <summary>
        /// Returns a list built under the lock, so callers can queue examinations after the lock is
        /// released.
        /// </summary>
        private IEnumerable<Item> ItemsMissingEffects()
        {
            if (Caches == null)
                return Enumerable.Empty<Item>();

            lock (_cacheSync)
            {
                return GetCaches(null).SelectMany(SearchMissingEffects).ToList();
            }
        }

        /// <summary>
        /// An entity belongs in the inventory cache when its owner or equipper is the current character
        /// (at least one of them set) and it sits in the inventory or is equipped.
        /// </summary>
        private bool IsInventoryEntity(IEntity entity)
        {
            if (entity?.InstanceProperties == null || CharacterId == 0)
                return false;

            var ownerId = entity.OwnerId.GetValueOrDefault();

            if (ownerId != 0 && ownerId != CharacterId)
                return false;

            var equipperId = entity.InstanceProperties.GetUInt32PropertyValue(EquipperPropertyId).GetValueOrDefault();

            if (equipperId != 0 && equipperId != CharacterId)
                return false;

            // Example: owner 0 with equipper the current character passes; owner the current
            // character with equipper 0 passes; both 0 is rejected.
            if (ownerId == 0 && equipperId == 0)
                return false;

            return entity.InstanceProperties.IsInInventory() || entity.InstanceProperties.IsEquipped();
        }

        /// <summary>
        /// Decides from the entity's weenie type before spending an examination. Types that never
        /// have effects are skipped, and static-effect types are skipped when their effects are
        /// already cached.
        /// </summary>
        private bool QueueEntityExamination(IEntity entity, TroveCharacterInventoryCache cache)
        {
            var weenieType = ReadWeenieType(entity);

            if (!CanHaveEffects(weenieType))
            {
                Log($"Skipped examination of 0x{entity.InstanceId:X16}: a {weenieType} never has effects.");
                return false;
            }

            if (weenieType != null && StaticEffectItemTypes.Contains(weenieType) && HasCachedEffects(cache, entity.InstanceId))
            {
                Log($"Skipped examination of 0x{entity.InstanceId:X16}: a {weenieType}'s effects never change and are already cached.");
                return false;
            }

            return QueueExamination(entity.InstanceId);
        }

        /// <summary>
        /// General request path: refuses id 0, a pending id, and ids that used up
        /// MaxExaminationAttempts. ExamineObject's return value becomes the pending entry; an
        /// exception leaves nothing pending.
        /// </summary>
        private bool QueueExamination(ulong itemId)
        {
            if (itemId == 0ul || _pendingExaminations.ContainsKey(itemId))
                return false;

            var attempts = _examinationAttempts.GetValueOrDefault(itemId);

            if (attempts >= MaxExaminationAttempts)
            {
                Log($"Skipped examination queue for 0x{itemId:X16}; max attempts reached ({attempts}). Entity appears stuck before Aware.");
                return false;
            }

            try
            {
                var position = _gameState!.ExamineObject(itemId);
                _pendingExaminations[itemId] = position;
                _examinationRequestedUtc[itemId] = DateTime.UtcNow;
                Log($"Queued examination for entity 0x{itemId:X16} at position {position}.");
                return true;
            }
            catch (Exception ex)
            {
                _log.Warn($"Failed to queue examination for 0x{itemId:X16}", ex);
                return false;
            }
        }

        /// <summary>
        /// Expires requests older than 30 s: the pending entry goes and the attempt count rises.
        /// Example: two timeouts for one id bring it to 2 attempts, after which QueueExamination
        /// stops requesting it. TryRemove skips an entry that a callback already removed.
        /// </summary>
        private void CheckForExaminationTimeouts()
        {
            foreach (var pair in _examinationRequestedUtc)
            {
                if (DateTime.UtcNow - pair.Value <= ExamineItemIssueTimeout || !_examinationRequestedUtc.TryRemove(pair.Key, out _))
                    continue;

                _pendingExaminations.TryRemove(pair.Key, out _);
                var attempts = _examinationAttempts.AddOrUpdate(pair.Key, 1, (_, count) => count + 1);
                _log.Info($"Examination of 0x{pair.Key:X16} timed out after {ExamineItemIssueTimeout.TotalSeconds:0}s (attempt {attempts}).");
            }
        }

        /// <summary>
        /// Accepts an id only when the last byte produced by BitConverter.GetBytes equals 3; on
        /// little-endian machines that is the id's most significant byte.
        /// </summary>
        public static bool CouldBeItem(ulong id)
        {
            return BitConverter.GetBytes(id)[7] == 3;
        }

        private static void Log(string message) { /* verbose trace disabled; keeping Log calls as no-ops */ }

        /// <summary>
        /// The log formatters return a placeholder for null input instead of throwing.
        /// </summary>
        private static string DescribeEntity(IEntity entity)
        {
            if (entity == null)
                return "entity=<null>";

            var properties = entity.InstanceProperties;
            var containerSlot = properties?.GetBitFieldProperty(ContainerSlotPropertyId);
            var equipperId = properties?.GetUInt32PropertyValue(EquipperPropertyId);
            var itemIcon = properties?.GetInt32PropertyValue(ItemIconPropertyId);
            var dataId = properties?.GetInt32PropertyValue(DataIdPropertyId);
            var weenieType = properties?.GetEnumProperty(WeenieTypePropertyId);
            var isInventory = properties == null ? (bool?)null : properties.IsInInventory();
            var isEquipped = properties == null ? (bool?)null : properties.IsEquipped();

            return $"entity id=0x{entity.InstanceId:X16}, name='{entity.Name}', state={entity.EntityState}, owner={FormatId(entity.OwnerId)}, weenie=0x{entity.WeenieId:X8}, dataId={FormatId(dataId)}, weenieType={weenieType?.EnumString ?? FormatNullable(weenieType?.UInt32Value)}, containerSlotRaw={FormatNullable(containerSlot?.RawValue)}, isInventory={isInventory}, isEquipped={isEquipped}, equipper={FormatId(equipperId)}, itemIcon={FormatId(itemIcon)}";
        }

        private static string DescribeItem(Item item)
        {
            if (item == null)
                return "item=<null>";

            return $"item id=0x{item.ItemId:X16}, name='{item.Name}', owner=0x{item.OwnerId:X16}, container={item.Container}, weenie={FormatId(item.WeenieId)}, type='{item.ItemType}', tab={FormatNullable(item.Tab)}, row={FormatNullable(item.Row)}, column={FormatNullable(item.Column)}, effects={(item.Effects == null ? "missing" : item.Effects.Count.ToString())}";
        }

        private static string DescribeBankData(IBankDataMessage bankData)
        {
            if (bankData == null)
                return "bankData=<null>";

            return $"bankType={bankData.BankType}, page={bankData.CurrentTabPage}, tabPages={bankData.TabPages}, itemsInTab={bankData.ItemsInTab}, totalItems={bankData.TotalItems}, capacity={bankData.Capacity}";
        }

        private static string DescribeBankItem(IBankItem bankItem)
        {
            if (bankItem == null)
                return "bankItem=<null>";

            return $"bankItem id=0x{(ulong)bankItem.Id:X16}, tabIid=0x{(ulong)bankItem.TabIid:X16}, index={bankItem.Index}, quantity={bankItem.Quantity}";
        }

        /// <summary>
        /// Ids print as fixed-width hex, 16 digits for 64-bit values and 8 for 32-bit ones; null
        /// prints as &lt;null&gt;.
        /// </summary>
        private static string FormatId(ulong? id)
        {
            if (!id.HasValue)
                return "<null>";

            return $"0x{id.Value:X16}";
        }

        private static string FormatId(uint? id)
        {
            if (!id.HasValue)
                return "<null>";

            return $"0x{id.Value:X8}";
        }

        private static string FormatId(int? id)
        {
            if (!id.HasValue)
                return "<null>";

            return $"0x{id.Value:X8}";
        }

        private static string FormatNullable<T>(T? value) where T : struct
        {
            if (!value.HasValue)
                return "<null>";

            return value.Value.ToString();
        }

        /// <summary>
        /// Finds the first matching item in any loaded cache, optionally removing it.
        /// </summary>
        private Item? FindItem(Func<Item, bool> predicate, bool remove)
        {
            if (Caches == null)
                return null;

            // Walks every subscription, character and cache type, not just the current character.
            foreach (var subscription in Caches)
            {
                foreach (var character in subscription.Value.Values)
                {
                    foreach (var cache in character.Values)
                    {
                        // With remove set, only the first match in the first cache that has one is
                        // taken out.
                        var item = remove ? cache.RemoveFirst(predicate) : cache.Search(predicate).FirstOrDefault();

                        if (item == null)
                            continue;

                        // Removed items go to the recycle bin unless their Hover contains "Missing
                        // Effects".
                        if (remove && !(item.Hover?.Contains("Missing Effects") ?? false))
                            RememberRemovedItem(item);

                        // The inventory dirty flag is set whenever the match came from an
                        // inventory cache, even for a lookup without removal; other caches are
                        // marked dirty only on removal.
                        _dirtyInventoryCache |= cache.Type() == CacheType.CharacterInventory;

                        if (remove && cache.Type() != CacheType.CharacterInventory)
                            MarkCacheDirty(cache);

                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Counts the current character's inventory and equipped items without effects across all
        /// loaded caches, under the lock.
        /// </summary>
        public int CountItemsMissingEffects()
        {
            return CountItems(IsOwnedItemMissingEffects, false);
        }

        private int CountItems(Func<Item, bool> predicate, bool remove)
        {
            if (Caches == null)
                return 0;

            var count = 0;

            lock (_cacheSync)
            {
                foreach (var subscription in Caches)
                    foreach (var character in subscription.Value.Values)
                        foreach (var cache in character.Values)
                            count += cache.Search(predicate).Count();
            }

            return count;
        }

        /// <summary>
        /// Removes at most one entry whose id matches and whose BagName equals bagName; the default
        /// null matches top-level items only.
        /// </summary>
        private Item? RemoveItemById(ulong itemId, string? bagName = null)
        {
            return FindItem(item => item != null && item.ItemId == itemId && item?.BagName == bagName, true);
        }

        /// <summary>
        /// Removes the first cached entry carrying the bag's id in any cache, whatever its BagName.
        /// </summary>
        private void RemoveBagItems(ulong bagId)
        {
            _log.Info($"RemoveBagItems: 0x{bagId:X16}");
            FindItem(item => item != null && item.ItemId == bagId, true);
        }

        /// <summary>
        /// Replaces every inventory entry with the bag's id by the bag itself. Then it appends the
        /// contents with a quantity above zero, stamped with the character name and, when they have
        /// no owner, with the current character.
        /// </summary>
        private void UpsertBagItems(Item bag, IEntity entity, List<Item> inventory)
        {
            if (!entity.IsContainer())
                return;

            inventory.RemoveAll(existing => existing.ItemId == bag.ItemId);
            inventory.Add(bag);
            var contents = entity.GetBagItems(_gameState!, _characterName, null, null).Where(item => item.Quantity > 0);
            var characterName = _characterName;

            foreach (var item in contents)
            {
                item.CharacterName = characterName;

                if (item.OwnerId == 0)
                    item.OwnerId = CharacterId;

                inventory.Add(item);
            }

            _dirtyInventoryCache = true;
        }

        /// <summary>
        /// Unhooks and disposes the timer, then stops the worker and disposes its token source;
        /// relies on Initialize having created the timer.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _timer.Elapsed -= OnTimerElapsed;
            }
            catch
            {
            }

            _timer.Dispose();
            StopWorker();
            _workerCancellation?.Dispose();
        }

        /// <summary>
        /// A platinum item is recognized by the platinum weenie id and the current character as
        /// owner.
        /// </summary>
        private bool IsPlatinumItem(Item item)
        {
            return item.WeenieId == PlatinumWeenieId && item.OwnerId == CharacterId;
        }

        /// <summary>
        /// Used before a bootstrap clears the inventory, so only items with known effects are kept
        /// in the recycle bin.
        /// </summary>
        private void RememberItemWithEffects(Item item)
        {
            if (item.Effects != null)
                RememberRemovedItem(item);
        }

        private IEnumerable<Item> SearchMissingEffects(TroveCache cache)
        {
            return cache.Search(IsMissingEffects);
        }

        /// <summary>
        /// Missing-effects rule used for examination: an item of the current character, in the
        /// inventory or equipped, with no effects and a type that can have effects.
        /// </summary>
        private bool IsMissingEffects(Item item)
        {
            if (item?.Effects == null && item.OwnerId == CharacterId)
            {
                if (item.Container == Container.Inventory || item.Container == Container.Equipped)
                    return CanHaveEffects(item.ItemType);
            }

            return false;
        }

        /// <summary>
        /// Same rule as IsMissingEffects, written to tolerate null items; used for counting.
        /// </summary>
        private bool IsOwnedItemMissingEffects(Item item)
        {
            if (item?.Effects == null && item?.OwnerId == CharacterId)
            {
                if (item != null && item.Container == Container.Inventory || item != null && item.Container == Container.Equipped)
                    return CanHaveEffects(item.ItemType);
            }

            return false;
        }
        #endregion UPDATE ITEM CACHE

        /// <summary>
        /// Armed by an unfiltered search (FromSearch) or by an unfiltered snapshot page, and read
        /// by ClearWatchedEmptyTab.
        /// </summary>
        private class TabWatch
        {
            public ulong TabId;
            public DateTime RequestedUtc;
            public bool FromSearch;
        }

        /// <summary>
        /// Per-call switches for UpsertBankSnapshot. SearchExisting moves cached copies in,
        /// ContainerOverride forces the container, and Filtered skips reconciliation.
        /// WatchEmptyTabs arms the empty-tab watch, and SingleTabBank reconciles the whole bank as
        /// one tab.
        /// </summary>
        private class SnapshotOptions
        {
            public string Source;
            public bool SearchExisting;
            public Container? ContainerOverride;
            public bool Filtered;
            public bool WatchEmptyTabs;
            public bool SingleTabBank;
        }

        /// <summary>
        /// A deposit announced by OnBankOperation; it counts only within PendingDepositLifetime.
        /// </summary>
        private class PendingDeposit
        {
            public BankType BankType;
            public ulong TabId;
            public DateTime RequestedUtc;
        }
    }
}
