/*
 * Feeds a map window and several side views from live client data. Update is called repeatedly
 * and, depending on which views are open, it polls the area, scans traps, refreshes the character
 * and party, rebuilds object markers at most every 50 ms, and pushes a state object to mapWindow.
 * Area changes pass from PollAreaAsync into LoadArea, which resolves a map DID from landblock and
 * cell properties, loads map notes and starts a background pin fetch. UpdateObjects sorts entities
 * into a per-pass dictionary and a persistent one, and BuildMarkers merges both with notes, pins,
 * trap clusters and party members. Background tasks share state through volatile fields, locked
 * dictionaries and concurrent dictionaries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Properties;
using log4net;

namespace 챑;

/// <summary>
/// Holds all map state for one session. The constructor starts InitAsync in the background. Dispose
/// stops the recorder, disposes the window and the collector client, and empties marker and pin
/// state.
/// </summary>
internal partial class MapController : IDisposable
{
    /// <summary>
    /// World-unit radius (160 units per landblock, as in WorldPosition) within which a pin and a
    /// real entity, a map note or a collected spot count as the same object. Distances are compared
    /// squared, so 5 is tested as 25.
    /// </summary>
    private const float PinRadius = 5f;
    /// <summary>
    /// Tighter radius for linking a category PinCategory.첳 pin to an entity of its weenie, and for hiding
    /// Trap pins that sit on a clustered trap; tested squared as 2.25.
    /// </summary>
    private const float ClusterRadius = 1.5f;
    /// <summary>
    /// Number of entities RefreshEntityProperties re-reads per Update call. The rest wait their
    /// turn in round-robin order.
    /// </summary>
    private const int PropertyRefreshBatch = 12;
    /// <summary>
    /// A chest whose remnant vanished counts as spent only while the player is within this distance
    /// of where the remnant was last seen. Tested squared as 900.
    /// </summary>
    private const float SpentChestRadius = 30f;
    /// <summary>
    /// Bits 24 to 35 of an entity id. BaseId clears them so ids that differ only there compare
    /// equal, which is how trap and box ids are matched against landblock link ids.
    /// </summary>
    private const ulong InstanceBits = 0xFFF000000UL;
    /// <summary>
    /// High bits of a landblock DID. ResolveMapDid adds region, landblock X and Y below it, and
    /// LandblockOfId ORs in the 20-bit field taken from an id.
    /// </summary>
    private const uint LandblockDidBase = 0x80200000u;

    private static readonly ILog Log = LogManager.GetLogger(typeof(MapController).Assembly, "MapsterMap");
    private static readonly TimeSpan PathReloadInterval = TimeSpan.FromSeconds(2);
    /// <summary>
    /// Throttle for UpdateObjects and BuildMarkers inside Update. TrackMarkers still moves mobile
    /// markers on every call, so movement stays smooth between rebuilds.
    /// </summary>
    private static readonly TimeSpan ObjectUpdateInterval = TimeSpan.FromMilliseconds(50);
    /// <summary>
    /// Minimum gap between trap scans within one area. A change of currentAreaDid skips the wait.
    /// </summary>
    private static readonly TimeSpan TrapScanInterval = TimeSpan.FromMilliseconds(400);
    /// <summary>
    /// How often skipped entity ids that are still present force a fresh full entity read during a
    /// trap scan.
    /// </summary>
    private static readonly TimeSpan TrapRecheckInterval = TimeSpan.FromSeconds(2);
    /// <summary>
    /// How often CheckDisarmed re-reads the disarm property of watched boxes.
    /// </summary>
    private static readonly TimeSpan DisarmCheckInterval = TimeSpan.FromSeconds(1);
    /// <summary>
    /// Property list passed to UpdateProperties for watched boxes. It holds the id that IsDisarmed
    /// reads, so the value is current when it is checked.
    /// </summary>
    private static readonly uint[] DisarmProperties = { 268444897u };
    /// <summary>
    /// Ids re-read on marker entities by RefreshEntityProperties. Each one is read again by
    /// UpdateObjects or IsAvailable, so refreshed values feed the next classification pass.
    /// </summary>
    internal static readonly uint[] RefreshProperties = { 268439052u, 268439740u, 268444089u, 268437683u, 268444335u, 268438318u };

    /// <summary>
    /// Weenie ids that PruneSpentChests looks for on chest markers. A visible chest with one of
    /// these weenies has its position recorded for the spent-chest check.
    /// </summary>
    private static readonly HashSet<uint> RemnantWeenies = new HashSet<uint>
    {
        1879208740u, 1879208741u, 1879208742u, 1879208743u, 1879208745u, 1879208494u, 1879208497u,
        1879282108u, 1879282110u, 1879274168u, 1879274169u,
    };

    // Cell map flags and the area property that holds the map for each, in priority order.
    private static readonly (uint Flag, uint Property)[] MapFlagProperties =
    {
        (22u, 268457584u), (23u, 268457593u), (24u, 268457595u), (26u, 268457591u), (27u, 268457592u),
        (29u, 268457588u), (17u, 268457589u), (18u, 268457596u), (19u, 268457590u), (20u, 268457594u),
    };

    /// <summary>
    /// Size of the embedded blank map PNG. It is read once and shared by all instances, and falls
    /// back to (512, 512) when the resource is missing.
    /// </summary>
    private static (int, int)? blankMapSize;

    private readonly AreaDataCache collectorClient;
    /// <summary>
    /// Current pin set. It is only ever replaced as a whole array, so readers take one snapshot and
    /// detect changes by comparing references.
    /// </summary>
    private volatile CrowdPin[] collectorPins = Array.Empty<CrowdPin>();
    /// <summary>
    /// Quest and tier filter applied by PinInScope. Null means no filter. The area poll task writes
    /// it and the Update thread reads it.
    /// </summary>
    private volatile PinScope collectorScope;
    /// <summary>
    /// With scopeAreaDid, throttles RefreshCollectorScopeAsync to one read per area every 3
    /// seconds.
    /// </summary>
    private DateTime scopeReadAt = DateTime.MinValue;
    private uint scopeAreaDid;
    /// <summary>
    /// Last unrecognised difficulty value that was logged, so each new value is warned about once
    /// and repeats stay quiet.
    /// </summary>
    private uint lastUnknownDifficulty;
    /// <summary>
    /// Instance ids of the entities that passed UpdateObjects' first filter. A new set is assigned
    /// each pass, and GatherNearbyEntities reads whichever set is current.
    /// </summary>
    private HashSet<ulong> visibleEntityIds = new HashSet<ulong>();
    /// <summary>
    /// Collected spots grouped by instance id. The dictionary is locked on itself because
    /// ClearCollected also runs from LoadArea on background tasks.
    /// </summary>
    private readonly Dictionary<uint, List<CollectedSpot>> collectedSpots = new Dictionary<uint, List<CollectedSpot>>();
    /// <summary>
    /// Indices into nearbyPinsSource of pins that have had an entity of their weenie within
    /// ClusterRadius. The set is cleared when the pin array changes, because the indices would then
    /// point at other pins.
    /// </summary>
    private readonly HashSet<int> nearbyPinIndices = new HashSet<int>();
    private CrowdPin[] nearbyPinsSource;
    /// <summary>
    /// Cache keys for GetCollectorOverlay: the pin array, scope and region used for the last
    /// result, compared by reference or value on each call.
    /// </summary>
    private CrowdPin[] overlayPinsSource;
    private PinScope overlayScope;
    private byte overlayRegion;
    private OverlayMarker[] overlayMarkers = Array.Empty<OverlayMarker>();

    private readonly IDdoGameDataProvider gameDataProvider;
    private readonly string metaDataPath;
    private readonly string clientFolder;
    private readonly IImageExporter imageExporter;
    private readonly MapWindow mapWindow;
    private string areaName;
    private ulong characterId;
    private IEntity character;
    /// <summary>
    /// Map DID now shown, or 0 for a blank map. LoadArea compares it with a fresh resolve to decide
    /// whether to reload.
    /// </summary>
    private uint mapDid;
    /// <summary>
    /// Map geometry and image. LoadArea and UseBlankMap set it on background threads, Update reads
    /// it, and ClearParty and Dispose null it.
    /// </summary>
    private volatile MapViewInfo mapInfo;
    /// <summary>
    /// Region shifted left 32 bits plus the raw landblock of the last load. Together with mapDid it
    /// decides whether LoadArea rebuilds the map.
    /// </summary>
    private ulong mapLandblockKey;
    private uint lastAreaDid;
    /// <summary>
    /// Area the rest of the code treats as current. LoadArea sets it before loading the map, so
    /// pin, path and trap code switch areas even if the map load fails.
    /// </summary>
    private volatile uint currentAreaDid;
    private volatile bool inTown;
    private readonly PathRecorder pathRecorder;
    private readonly PathStore pathStore;
    private readonly TrailRunStore partyTrail;
    private readonly Stopwatch clock = Stopwatch.StartNew();
    /// <summary>
    /// Set after the unknown-instance warning is logged. ReportInstance then logs the return of a
    /// known instance once and clears it.
    /// </summary>
    private bool instanceUnknownWarned;
    /// <summary>
    /// Reused buffer of the other party members' ids, handed to partyTrail on each update.
    /// </summary>
    private readonly List<ulong> trailMemberIds = new List<ulong>();

    /// <summary>
    /// Markers found in the latest UpdateObjects pass. The whole dictionary is replaced each pass.
    /// </summary>
    private Dictionary<ulong, MapMarker> instanceMarkers = new Dictionary<ulong, MapMarker>();
    /// <summary>
    /// Markers kept across passes until resetPersistent is set. Entries leave only through
    /// RemoveMarker, PruneSpentChests or a reset, so objects stay on the map after they move out of
    /// range.
    /// </summary>
    private Dictionary<ulong, MapMarker> persistentMarkers = new Dictionary<ulong, MapMarker>();
    /// <summary>
    /// When true, the next UpdateObjects starts persistentMarkers from an empty dictionary.
    /// ClearMarkers, ClearCharacter and LoadMapNotes set it.
    /// </summary>
    private bool resetPersistent = true;
    private List<MapMarker> mapNoteMarkers = new List<MapMarker>();
    private IReadOnlyList<IPartyMember> partyMembers = new List<IPartyMember>();
    /// <summary>
    /// Landblock data read once per DID, nulls included. Access goes through landblockLock because
    /// LoadLinks also calls GetLandblock from thread-pool tasks.
    /// </summary>
    private readonly Dictionary<uint, LandblockInfo> landblockCache = new Dictionary<uint, LandblockInfo>();
    private readonly object landblockLock = new object();
    private MapSettings settings;
    private DateTime lastObjectUpdate = DateTime.MinValue;
    private DateTime lastAreaPoll = DateTime.MinValue;
    /// <summary>
    /// True while a PollAreaAsync run is in flight, so Update never starts two polls. LoadArea's
    /// finally clears it, as do the poll's own early-exit and failure paths.
    /// </summary>
    private bool areaPollRunning;
    private DateTime lastPathReload = DateTime.MinValue;
    /// <summary>
    /// Path requests that other threads set. Update consumes them on the next call, so recorder
    /// calls happen on the Update thread.
    /// </summary>
    private volatile string pendingPathToggle;
    private volatile bool pendingPathSave;
    private MarkerRecord[] markers = Array.Empty<MarkerRecord>();
    /// <summary>
    /// Entities whose properties RefreshEntityProperties cycles through. refreshCursor only grows
    /// and is reduced modulo the list length when used.
    /// </summary>
    private List<IEntity> refreshEntities;
    private int refreshCursor;
    /// <summary>
    /// Set once MigrateCollectorFolders ends, even if it fails. Path reloading and recording wait
    /// for it.
    /// </summary>
    private volatile bool foldersMigrated;

    private DateTime lastTrapScan = DateTime.MinValue;
    private uint trapScanAreaDid;
    /// <summary>
    /// For each entity id, a TrapInfo for a trap or an undisarmed box, or null once the entity is
    /// known not to be one or a box is disarmed. Entries are dropped when the id leaves the entity
    /// list.
    /// </summary>
    private readonly Dictionary<ulong, TrapInfo?> trapCache = new Dictionary<ulong, TrapInfo?>();
    /// <summary>
    /// Ids that had no weenie or were not in state 2 when read. They are not cached, so a later
    /// read can classify them once they are ready.
    /// </summary>
    private readonly HashSet<ulong> trapSkipped = new HashSet<ulong>();
    private DateTime lastTrapRecheck = DateTime.MinValue;
    /// <summary>
    /// Undisarmed boxes that CheckDisarmed polls. They leave the dictionary when disarmed or gone.
    /// </summary>
    private readonly Dictionary<ulong, IEntity> watchedBoxes = new Dictionary<ulong, IEntity>();
    private DateTime lastDisarmCheck = DateTime.MinValue;
    private TrapInfo[] scannedTraps = Array.Empty<TrapInfo>();
    /// <summary>
    /// Trap kind per weenie, null results included, so the property lookup runs once per weenie.
    /// </summary>
    private readonly Dictionary<uint, TrapKind?> trapKinds = new Dictionary<uint, TrapKind?>();
    /// <summary>
    /// Last position where each remnant-weenie chest marker was visible, keyed by instance id.
    /// </summary>
    private readonly Dictionary<ulong, Vector3> remnantPositions = new Dictionary<ulong, Vector3>();
    /// <summary>
    /// Link map per landblock, filled by LoadLinks on the thread pool. An empty map is stored even
    /// when reading fails, so the landblock is never retried.
    /// </summary>
    private readonly ConcurrentDictionary<uint, Dictionary<ulong, List<ulong>>> landblockLinks = new ConcurrentDictionary<uint, Dictionary<ulong, List<ulong>>>();
    /// <summary>
    /// Landblocks whose link load has started. TryAdd lets only one caller start each load.
    /// </summary>
    private readonly ConcurrentDictionary<uint, byte> linkLoads = new ConcurrentDictionary<uint, byte>();
    /// <summary>
    /// Instance ids of trap markers absorbed into clusters during the current BuildMarkers pass.
    /// AddCollectorMarkers uses it to hide Trap pins lying on them.
    /// </summary>
    private HashSet<ulong> clusteredTrapIds = new HashSet<ulong>();
    /// <summary>
    /// Cluster for each box base id during one BuildMarkers pass. ClusterTraps fills it,
    /// AddToCluster extends it and merges through it, and AddTrapClusters empties it.
    /// </summary>
    private readonly Dictionary<ulong, TrapCluster> trapClustersByBox = new Dictionary<ulong, TrapCluster>();
    /// <summary>
    /// Position of each box by base id during one pass. ClusterTraps fills it from real
    /// ControlPanel markers, and AddCollectorMarkers adds pin positions only where no real box
    /// exists.
    /// </summary>
    private readonly Dictionary<ulong, LandblockPoint> boxPositions = new Dictionary<ulong, LandblockPoint>();
    private TrapBoxLink[] trapBoxLinks = Array.Empty<TrapBoxLink>();

    public MapController(IDdoGameDataProvider gameDataProvider, string metaDataPath)
    {
        // Settings load before the window is created because its on-top flag is passed right
        // after. InitAsync then runs in the background, so currentAreaDid stays 0 until the first
        // area loads.
        this.gameDataProvider = gameDataProvider;
        this.metaDataPath = metaDataPath;

        clientFolder = gameDataProvider.ClientFolder;
        imageExporter = gameDataProvider.ImageExporter;
        settings = LoadSettings(metaDataPath);

        pathStore = new PathStore(e => Log.Warn("[pathcfg] " + e));
        pathRecorder = new PathRecorder(metaDataPath, null, false, e => Log.Warn("[path] " + e), OnPathFileChanged, AreaNameAt);
        mapWindow = new MapWindow(metaDataPath);
        mapWindow.SetAlwaysOnTop(settings.MapAlwaysOnTop.GetValueOrDefault());
        collectorClient = new AreaDataCache(metaDataPath, e => Log.Warn("[collector] " + e), settings.CrowdsourceUrl);
        partyTrail = new TrailRunStore(e => Log.Warn("[partytrail] " + e));
        _ = Task.Run(InitAsync);
    }

    public bool EnableCrowdsourceData
    {
        // Unset means on. Turning it off drops the current pins at once. Turning it on fetches
        // pins for the current area, since LoadCollectorPins returned early while the option was
        // off.
        get => settings.EnableCrowdsourceData ?? true;
        set
        {
            if (value == EnableCrowdsourceData)
            {
                return;
            }

            settings.EnableCrowdsourceData = value;
            SaveSettings();

            if (!value)
            {
                collectorPins = Array.Empty<CrowdPin>();
                return;
            }

            // Fetch an area looked at while the option was off.
            if (currentAreaDid != 0)
            {
                LoadCollectorPins(currentAreaDid);
            }
        }
    }

    public bool ChineseCrowdsourceNames
    {
        // Each pin's label is chosen when pins are built, so a change has to rebuild them by
        // fetching the current area again.
        get => settings.ChineseCrowdsourceNames ?? false;
        set
        {
            if (value == ChineseCrowdsourceNames)
            {
                return;
            }

            settings.ChineseCrowdsourceNames = value;
            SaveSettings();

            if (EnableCrowdsourceData && currentAreaDid != 0)
            {
                LoadCollectorPins(currentAreaDid);
            }
        }
    }

    public bool CollectorPanelOpen { get; set; }

    public bool AllowPathsInTown
    {
        get => settings.AllowPathsInTown ?? false;
        set
        {
            settings.AllowPathsInTown = value;
            SaveSettings();
        }
    }

    /// <summary>
    /// Paths are hidden in town unless AllowPathsInTown is set. inTown comes from the last area
    /// poll, so the switch can lag by about a second.
    /// </summary>
    private bool HidePathsHere => inTown && !(settings.AllowPathsInTown ?? false);

    public bool ShowPartyTrail { get; set; }

    public float PartyTrailLength { get; set; }

    /// <summary>
    /// Exposed for the side views; partyTrail is advanced in UpdatePartyTrail on the Update thread.
    /// </summary>
    public double PartyTrailTime => partyTrail.WallClockNowSeconds;

    public IReadOnlyList<TrailRun> PartyTrailEntries => partyTrail.Trails;

    /// <summary>
    /// LeaderId and IsLeader are recomputed by RefreshCharacter on every Update that reaches it.
    /// </summary>
    public ulong LeaderId { get; private set; }

    public bool IsLeader { get; private set; }

    public bool ObjectListOpen { get; set; }

    public PathsStatus PathStatus { get; private set; }

    public bool IsMapOpen => mapWindow.IsVisible;

    public bool MapAlwaysOnTop
    {
        get => settings.MapAlwaysOnTop ?? false;
        set
        {
            settings.MapAlwaysOnTop = value;
            SaveSettings();
            mapWindow.SetAlwaysOnTop(value);
        }
    }

    public bool IsRecording => pathRecorder.IsRecording;

    public bool HasRecordedPath => pathRecorder.HasPath;

    public string RecordingName => pathRecorder.Name;

    public int RecordedPointCount => pathRecorder.PointCount;

    public DateTime RecordingStartedAt => pathRecorder.StartedUtc;

    public PathStore PathStore => pathStore;

    internal double TrapScanMs { get; private set; }

    internal int EntityCount { get; private set; }

    internal int TrapReadCount { get; private set; }

    internal int WatchedBoxCount => watchedBoxes.Count;

    public bool TrapScanEnabled { get; set; }

    private async Task InitAsync()
    {
        // The folder migration runs before the first area load, so the first area's paths are
        // looked up in the migrated layout. An area of 0 or none is ignored.
        MigrateCollectorFolders();
        uint? areaDid = (await gameDataProvider.GetMapInfoAsync())?.AreaDid;
        if (areaDid.HasValue && areaDid.Value != 0)
        {
            LoadArea(areaDid.Value);
        }
    }

    private async Task ReloadAreaAsync()
    {
        // Unlike InitAsync this passes 0 through. LoadArea then returns at once and its finally
        // still clears areaPollRunning.
        uint? areaDid = (await gameDataProvider.GetMapInfoAsync())?.AreaDid;
        if (areaDid.HasValue)
        {
            LoadArea(areaDid.Value);
        }
    }

    private async Task PollAreaAsync()
    {
        try
        {
            // Reads town state first, then refreshes the pin scope with it, then loads the area.
            // On success the flag is released by LoadArea's finally; here it is released only when
            // no area is reported or a call throws.
            inTown = (await gameDataProvider.InTownAsync()).GetValueOrDefault();
            IMapInfo info = await gameDataProvider.GetMapInfoAsync();
            uint? areaDid = info?.AreaDid;
            if (areaDid.HasValue && areaDid.Value != 0)
            {
                await RefreshCollectorScopeAsync(areaDid.Value, inTown);
                LoadArea(areaDid.Value);
            }
            else
            {
                areaPollRunning = false;
            }
        }
        catch (Exception ex)
        {
            Log.Warn("area poll failed", ex);
            areaPollRunning = false;
        }
    }

    private void MigrateCollectorFolders()
    {
        try
        {
            // The renamed count is only logged. foldersMigrated is set in finally, so path
            // features unblock even if the migration throws.
            int renamed = PathFiles.MigrateAreaFolders(metaDataPath, AreaNameAt, e => Log.Warn("[path] " + e));
            if (renamed > 0)
            {
                Log.Info($"[path] renamed {renamed} paths folder(s) to their area names");
            }
        }
        catch (Exception ex)
        {
            Log.Warn("[path] paths folder conversion failed", ex);
        }
        finally
        {
            foldersMigrated = true;
        }
    }

    // The area name from its own metadata (property 1603).
    private string AreaNameAt(uint areaDid)
    {
        try
        {
            // Any failure reading the area metadata gives null instead of an exception, so callers
            // can pass this as a name lookup without guarding it.
            return gameDataProvider.PropertyMaster.GetPropertyCollection(areaDid)?.GetStringInfoProperty(1603u)?.GetText(gameDataProvider.PropertyMaster, null, null);
        }
        catch (Exception)
        {
            return null;
        }
    }

    private void OnPathFileChanged(string path)
    {
        pathStore.AddPath(path);
    }

    // ---- Collector pins ----

    private void LoadCollectorPins(uint areaDid)
    {
        // Pins are cleared before the fetch, so the previous area's pins never appear in the new
        // one. With the option off or no server name, the area simply shows no pins.
        collectorPins = Array.Empty<CrowdPin>();
        if (!EnableCrowdsourceData)
        {
            return;
        }

        string server = gameDataProvider.GetServerName();
        if (string.IsNullOrEmpty(server))
        {
            return;
        }

        // One specific server name sets the preview flag passed to the collector client; every
        // other server uses false.
        bool preview = server == "Lamannia";
        _ = Task.Run(async () =>
        {
            try
            {
                AreaSpawns data = await collectorClient.GetAreaAsync(areaDid, preview);
                CrowdPin[] pins = data == null ? Array.Empty<CrowdPin>() : BuildPins(data, areaDid);
                // A slow reply for an older area is thrown away: pins are stored only if the
                // player is still in areaDid. A null reply stores an empty array, and failures are
                // only logged.
                if (currentAreaDid == areaDid)
                {
                    collectorPins = pins;
                }
            }
            catch (Exception ex)
            {
                Log.Warn("collector pins failed", ex);
            }
        });
    }

    private async Task RefreshCollectorScopeAsync(uint areaDid, bool town)
    {
        if (!EnableCrowdsourceData)
        {
            return;
        }

        DateTime now = DateTime.UtcNow;
        // For the same area within 3 seconds the existing scope stands. Any other area reads at
        // once, because scopeAreaDid differs.
        if (areaDid == scopeAreaDid && now - scopeReadAt < TimeSpan.FromSeconds(3))
        {
            return;
        }

        scopeReadAt = now;
        scopeAreaDid = areaDid;
        PinScope scope = null;

        // In town the scope stays null, and a null scope lets every pin through PinInScope's quest
        // and tier tests.
        if (!town)
        {
            DifficultyTier tier = DifficultyTier.챑;
            try
            {
                IInt32Property difficulty = (await gameDataProvider.GetServerPropertiesAsync())?.GetProperty<IInt32Property>(268442565u);
                if (difficulty != null && difficulty.Int32Value.HasValue)
                {
                    uint difficultyDid = (uint)difficulty.Int32Value.Value;
                    tier = TierOfDifficulty(difficultyDid);
                    // An unrecognised nonzero difficulty leaves tier at its default and the scope
                    // null, so all pins show. The warning fires once for each new value.
                    if (tier == default && difficultyDid != 0 && difficultyDid != lastUnknownDifficulty)
                    {
                        lastUnknownDifficulty = difficultyDid;
                        Log.Warn($"collector scope: unrecognised difficulty 0x{difficultyDid:X8}; showing every tier's pins");
                    }
                }

                if (tier != default)
                {
                    // A missing quest DID becomes 0, and PinInScope treats a zero quest in the
                    // scope as matching every pin's quest.
                    uint? questDid = await gameDataProvider.GetInstanceQuestDidAsync();
                    scope = new PinScope(questDid.GetValueOrDefault(), tier);
                }
            }
            catch (Exception ex)
            {
                // On failure the old scope is kept. scopeReadAt was already updated, so the next
                // attempt comes after the 3-second throttle.
                Log.Warn("collector scope read failed", ex);
                return;
            }
        }

        PinScope current = collectorScope;
        // Equal contents keep the existing object, because GetCollectorOverlay reuses its cache
        // while the scope reference is unchanged.
        if (scope == null ? current == null : current != null && current.QuestDid == scope.QuestDid && current.Tier == scope.Tier)
        {
            return;
        }

        collectorScope = scope;
    }

    private static DifficultyTier TierOfDifficulty(uint difficultyDid)
    {
        // Lists the difficulty DIDs that map to each non-default tier. Anything unlisted, 0
        // included, returns the default, which callers read as unknown.
        switch (difficultyDid)
        {
            case 268442564:
            case 268442566:
            case 268442567:
            case 268446866:
            case 268454990:
            case 268477892:
                return DifficultyTier.첶;
            case 268453728:
            case 268460946:
            case 268460947:
            case 268460948:
            case 268477891:
            case 268484997:
            case 268484998:
            case 268484999:
            case 268485007:
                return DifficultyTier.첳;
            default:
                return DifficultyTier.챑;
        }
    }

    private static DifficultyTier TierOfName(string tier)
    {
        // Maps a spawn's tier text. Epic and Legendary share one tier, and any other text, null
        // included, gives the default.
        switch (tier)
        {
            case "Heroic":
                return DifficultyTier.첶;
            case "Epic":
            case "Legendary":
                return DifficultyTier.첳;
            default:
                return DifficultyTier.챑;
        }
    }

    private static bool PinInScope(in CrowdPin pin, PinScope scope)
    {
        // A pin whose Tier is the default passes only when its QuestDid is 0, whatever the scope.
        // Otherwise a null scope passes it, and a different Tier fails it. ExplorerZone pins pass
        // on Tier alone. Other pins pass when either quest value is 0 or both match. Example: with
        // scope.Tier equal to the pin's Tier and scope.QuestDid 7, a pin with QuestDid 7 or 0 passes and one
        // with QuestDid 9 fails.
        if (pin.Tier == default)
        {
            return pin.QuestDid == 0u;
        }

        if (scope == null)
        {
            return true;
        }

        if (pin.Tier != scope.Tier)
        {
            return false;
        }

        if (pin.Kind == EntityKind.Explorer)
        {
            return true;
        }

        return pin.QuestDid == 0u || scope.QuestDid == 0u || pin.QuestDid == scope.QuestDid;
    }

    private CrowdPin[] BuildPins(AreaSpawns data, uint areaDid)
    {
        // Spawns whose type TryParseKind rejects are skipped. A spawn with a non-empty location
        // list makes one pin per non-null location and ignores its own coordinates; otherwise its
        // own coordinates make one pin.
        var pins = new List<CrowdPin>();
        if (data.Spawns == null)
        {
            return pins.ToArray();
        }

        bool chinese = ChineseCrowdsourceNames;
        foreach (SpawnEntry spawn in data.Spawns)
        {
            if (spawn == null || !TryParseKind(spawn.Type, out EntityKind kind))
            {
                continue;
            }

            // The Chinese name is used only when that option is on and the name is not blank. A
            // blank final name gives a null label.
            string name = chinese && !string.IsNullOrWhiteSpace(spawn.NameZh) ? spawn.NameZh : spawn.Name;
            string label = string.IsNullOrWhiteSpace(name) ? null : name;
            PinCategory category = CategoryOf(kind);
            // Payloads are parsed only for Trap and ControlPanel spawns. All other kinds get an
            // empty payload with placement 0 and no boxes.
            TrapPayload payload = kind != EntityKind.Trap && kind != EntityKind.ControlPanel ? default : ParsePayload(spawn.Payload);

            if (spawn.Locations != null && spawn.Locations.Count > 0)
            {
                foreach (SpawnLocation location in spawn.Locations)
                {
                    if (location != null)
                    {
                        AddPin(pins, kind, label, category, spawn, payload, location.LandblockRaw, location.CellId, new Vector3(location.PosX, location.PosY, location.PosZ), areaDid);
                    }
                }

                continue;
            }

            AddPin(pins, kind, label, category, spawn, payload, spawn.LandblockRaw, spawn.CellId, new Vector3(spawn.PosX, spawn.PosY, spawn.PosZ), areaDid);
        }

        return pins.ToArray();
    }

    private static PinCategory CategoryOf(EntityKind kind)
    {
        // Groups kinds for the hiding rules in AddCollectorMarkers. Chest, RaidBoss, BossMonster
        // and Npc kinds share PinCategory.첶, AdventureArea and ExplorerZone share PinCategory.챑, and every other kind
        // gets PinCategory.첳.
        switch (kind)
        {
            case EntityKind.Chest:
            case EntityKind.MonsterPurple:
            case EntityKind.MonsterRed:
            case EntityKind.NPC:
                return PinCategory.첶;
            case EntityKind.AdventureArea:
            case EntityKind.Explorer:
                return PinCategory.챑;
            default:
                return PinCategory.첳;
        }
    }

    private void AddPin(List<CrowdPin> pins, EntityKind kind, string label, PinCategory category, SpawnEntry spawn, TrapPayload payload, uint landblockRaw, uint cellId, Vector3 position, uint areaDid)
    {
        // Landblock X is the low byte and Y the next byte: 0x1234 gives X 0x34 and Y 0x12.
        byte landblockX = (byte)(landblockRaw & 255u);
        byte landblockY = (byte)(landblockRaw >> 8 & 255u);
        int pinMapDid;
        try
        {
            // The map DID is resolved with indoors passed as false. Any exception during the
            // lookup, such as a landblock without data, drops only this pin.
            pinMapDid = ResolveMapDid(spawn.Region, landblockX, landblockY, (ushort)cellId, false, areaDid, out _, out _);
        }
        catch
        {
            return;
        }

        // BossMonster and RaidBoss pins are not persistent. Every other kind is.
        bool persistent = kind != EntityKind.MonsterRed && kind != EntityKind.MonsterPurple;
        pins.Add(new CrowdPin(kind, label, spawn.WeenieId, (byte)spawn.Region, landblockX, landblockY, position, pinMapDid, persistent, category, spawn.QuestDid, TierOfName(spawn.Tier), payload.PlacementId, payload.Boxes));
    }

    private static TrapPayload ParsePayload(string json)
    {
        // Expects a flat JSON object of strings. PlacementId is required, and TrapBoxes is an
        // optional comma list in which unparsable ids are skipped. Example:
        // {"PlacementId":"0x10","TrapBoxes":"0x20, bad,0x30"} gives placement 16 and boxes [32,
        // 48]. Bad JSON, no valid placement, or no valid box all fall back as the code shows.
        if (string.IsNullOrEmpty(json))
        {
            return default;
        }

        Dictionary<string, string> values;
        try
        {
            values = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
        }
        catch (JsonException)
        {
            return default;
        }

        if (values == null || !values.TryGetValue("PlacementId", out string placement) || !TryParseHexId(placement, out ulong placementId))
        {
            return default;
        }

        ulong[] boxes = null;
        if (values.TryGetValue("TrapBoxes", out string boxText) && !string.IsNullOrWhiteSpace(boxText))
        {
            var ids = new List<ulong>();
            foreach (string part in boxText.Split(',', StringSplitOptions.None))
            {
                if (TryParseHexId(part, out ulong boxId))
                {
                    ids.Add(boxId);
                }
            }

            if (ids.Count > 0)
            {
                boxes = ids.ToArray();
            }
        }

        return new TrapPayload(placementId, boxes);
    }

    private static bool TryParseHexId(string text, out ulong id)
    {
        // Accepts only text that starts with 0x and has at least one digit after it, and rejects
        // 0. " 0x1A " gives 26, "0x0" fails, and "26" fails for lacking the prefix.
        id = 0ul;
        text = text?.Trim();
        if (text == null || text.Length < 3 || !text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        return ulong.TryParse(text.AsSpan(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out id) && id != 0ul;
    }

    private static bool TryParseKind(string type, out EntityKind kind)
    {
        // Null and unknown type strings return false and leave EntityKind.Unknown, so BuildPins skips the spawn.
        // Chest and TreasureTable share one kind.
        switch (type)
        {
            case "Chest":
            case "TreasureTable":
                kind = EntityKind.Chest;
                return true;
            case "Trap":
                kind = EntityKind.Trap;
                return true;
            case "ControlPanel":
                kind = EntityKind.ControlPanel;
                return true;
            case "Collectible":
                kind = EntityKind.Collectible;
                return true;
            case "Key":
                kind = EntityKind.Key;
                return true;
            case "Lever":
                kind = EntityKind.Lever;
                return true;
            case "RestShrine":
                kind = EntityKind.RestShrine;
                return true;
            case "RezShrine":
                kind = EntityKind.ResShrine;
                return true;
            case "BossMonster":
                kind = EntityKind.MonsterRed;
                return true;
            case "RaidBoss":
                kind = EntityKind.MonsterPurple;
                return true;
            case "Npc":
                kind = EntityKind.NPC;
                return true;
            case "Waypoint":
                kind = EntityKind.Waypoint;
                return true;
            case "AdventureArea":
                kind = EntityKind.AdventureArea;
                return true;
            case "ExplorerZone":
                kind = EntityKind.Explorer;
                return true;
            case "Journal":
                kind = EntityKind.Journal;
                return true;
            case "Crest":
                kind = EntityKind.Crest;
                return true;
            case "CrestSocket":
                kind = EntityKind.PointOfInterest;
                return true;
            default:
                kind = EntityKind.Unknown;
                return false;
        }
    }

    private void AddCollectorMarkers(List<MarkerRecord> result)
    {
        // hidden stays null until CollectNear finds its first match, so the removal step below is
        // skipped when nothing matched.
        HashSet<ulong> hidden = null;
        CrowdPin[] pins = collectorPins;
        ILocation location = character?.Location;
        if (pins.Length == 0 || location == null || !EnableCrowdsourceData)
        {
            return;
        }

        Dictionary<uint, List<NearbyEntity>> nearby = null;
        var added = new List<MarkerRecord>();
        PinScope scope = collectorScope;
        // The remembered pin indices apply only to the array they were gathered from, so a new
        // array starts them empty.
        if (nearbyPinsSource != pins)
        {
            nearbyPinsSource = pins;
            nearbyPinIndices.Clear();
        }

        for (int i = 0; i < pins.Length; i++)
        {
            CrowdPin pin = pins[i];
            // Only pins in the player's region, on the shown map DID and within scope are
            // considered.
            if (pin.Region != location.Region || pin.MapDid != (int)mapDid || !PinInScope(in pin, scope))
            {
                continue;
            }

            // Entities are gathered lazily, only once some pin passes the filters above, and then
            // shared by all later pins.
            if (nearby == null)
            {
                nearby = GatherNearbyEntities();
            }

            Vector3 position = WorldPosition(pin.LandblockX, pin.LandblockY, pin.Position);
            // A Collectible pin at a spot already collected in this instance is dropped.
            if (pin.Kind == EntityKind.Collectible && IsCollected(pin.WeenieId, position))
            {
                continue;
            }

            // A ControlPanel pin adds a box position under its PlacementId only when no real box
            // registered one, so AddTrapClusters can still link a cluster to it.
            if (pin.Kind == EntityKind.ControlPanel && pin.PlacementId != 0ul && !boxPositions.ContainsKey(pin.PlacementId))
            {
                boxPositions[pin.PlacementId] = new LandblockPoint { LandblockX = pin.LandblockX, LandblockY = pin.LandblockY, Position = pin.Position };
            }

            bool unseen = false;
            switch (pin.Category)
            {
                // Category PinCategory.챑 pins are hidden when an entity of their weenie or a map note of
                // their kind lies within PinRadius.
                case PinCategory.챑:
                    if (IsSeenByEntityOrNote(in pin, position, nearby))
                    {
                        continue;
                    }
                    break;
                // Category PinCategory.첶: a visible entity of the weenie hides pins whose Persistent is false, and
                // every Npc pin. Pins that stay are marked unseen when no such entity is visible.
                case PinCategory.첶:
                    {
                        bool visible = AnyVisible(nearby, pin.WeenieId);
                        if (visible && (!pin.Persistent || pin.Kind == EntityKind.NPC))
                        {
                            continue;
                        }
                        unseen = !visible;
                        break;
                    }
                // Category PinCategory.첳 pins are hidden by a same-kind map note within PinRadius. A Trap
                // pin with no PlacementId is also hidden by a clustered trap of its weenie within
                // ClusterRadius.
                case PinCategory.첳:
                    if (IsMapNoteNear(in pin, position) || pin.Kind == EntityKind.Trap && pin.PlacementId == 0ul && AnyClusteredNear(nearby, pin.WeenieId, position, ClusterRadius, clusteredTrapIds))
                    {
                        continue;
                    }
                    // Once an entity of the weenie comes within ClusterRadius, the pin is
                    // remembered and stays marked seen until the pin array changes, even after the
                    // entity leaves.
                    if (!nearbyPinIndices.Contains(i) && AnyNear(nearby, pin.WeenieId, position, ClusterRadius))
                    {
                        nearbyPinIndices.Add(i);
                    }
                    unseen = !nearbyPinIndices.Contains(i);
                    break;
            }

            // Pins with a non-default category and Persistent set hide real entity markers of their
            // weenie within PinRadius, so the pin takes their place on the map.
            if (pin.Category != default && pin.Persistent)
            {
                CollectNear(nearby, pin.WeenieId, position, ref hidden);
            }

            // Crowdsourced set to true marks a marker built from a pin. ClusterTraps and TrackMarkers skip
            // such markers because they carry no live entity.
            var marker = new MarkerRecord
            {
                Kind = pin.Kind,
                Label = pin.Label,
                LandblockX = pin.LandblockX,
                LandblockY = pin.LandblockY,
                Position = pin.Position,
                Persistent = pin.Persistent,
                Unseen = unseen,
                Crowdsourced = true,
            };

            // Trap pins with a box list go into a cluster, not straight into the result.
            // AddTrapClusters emits them later.
            if (pin.Kind == EntityKind.Trap && pin.Boxes != null)
            {
                AddToCluster(marker, pin.PlacementId, pin.Boxes);
            }
            else
            {
                added.Add(marker);
            }
        }

        if (hidden != null)
        {
            // Removal runs after every pin has added its ids. Markers without an id are never
            // removed.
            result.RemoveAll(m => m.Id != 0ul && hidden.Contains(m.Id));
        }

        result.AddRange(added);
    }

    private Dictionary<uint, List<NearbyEntity>> GatherNearbyEntities()
    {
        // Indexes both marker dictionaries by weenie, holding each lock only while copying.
        // Visibility comes from the set built in the last UpdateObjects pass.
        var nearby = new Dictionary<uint, List<NearbyEntity>>();
        HashSet<ulong> visible = visibleEntityIds;
        lock (instanceMarkers)
        {
            AddNearby(nearby, instanceMarkers.Values, visible);
        }

        lock (persistentMarkers)
        {
            AddNearby(nearby, persistentMarkers.Values, visible);
        }

        return nearby;
    }

    private static void AddNearby(Dictionary<uint, List<NearbyEntity>> nearby, IEnumerable<MapMarker> source, HashSet<ulong> visible)
    {
        foreach (MapMarker marker in source)
        {
            // Skips markers for which IsActive() is true, markers without an entity weenie, and markers
            // without a positioned location. A marker's own location wins over its entity's.
            if (marker == null || marker.IsActive())
            {
                continue;
            }

            uint weenie = marker.Entity()?.WeenieId ?? 0u;
            if (weenie == 0u)
            {
                continue;
            }

            ILocation location = marker.Location() ?? marker.Entity().Location;
            if (location == null || !location.Position.HasValue)
            {
                continue;
            }

            if (!nearby.TryGetValue(weenie, out List<NearbyEntity> list))
            {
                nearby[weenie] = list = new List<NearbyEntity>();
            }

            list.Add(new NearbyEntity(marker.MapId(), WorldPosition(location.LandblockX, location.LandblockY, location.Position.Value), visible.Contains(marker.MapId())));
        }
    }

    private static bool AnyVisible(Dictionary<uint, List<NearbyEntity>> nearby, uint weenie)
    {
        // Weenie 0 never matches. Used to tell whether any real entity of the pin's weenie was
        // visible in the last pass.
        if (weenie == 0u || !nearby.TryGetValue(weenie, out List<NearbyEntity> list))
        {
            return false;
        }

        foreach (NearbyEntity entity in list)
        {
            if (entity.Visible)
            {
                return true;
            }
        }

        return false;
    }

    private static bool AnyNear(Dictionary<uint, List<NearbyEntity>> nearby, uint weenie, Vector3 position, float radius)
    {
        // Tests only entities of the given weenie; weenie 0 never matches. The squared radius is
        // compared, so 1.5 is tested against 2.25.
        if (weenie == 0u || !nearby.TryGetValue(weenie, out List<NearbyEntity> list))
        {
            return false;
        }

        foreach (NearbyEntity entity in list)
        {
            if (Vector3.DistanceSquared(entity.Position, position) <= radius * radius)
            {
                return true;
            }
        }

        return false;
    }

    private static bool AnyClusteredNear(Dictionary<uint, List<NearbyEntity>> nearby, uint weenie, Vector3 position, float radius, HashSet<ulong> clustered)
    {
        // Returns false at once when no trap was clustered this pass, so the dictionary lookup is
        // skipped.
        if (weenie == 0u || clustered.Count == 0 || !nearby.TryGetValue(weenie, out List<NearbyEntity> list))
        {
            return false;
        }

        foreach (NearbyEntity entity in list)
        {
            if (clustered.Contains(entity.Id) && Vector3.DistanceSquared(entity.Position, position) <= radius * radius)
            {
                return true;
            }
        }

        return false;
    }

    private static void CollectNear(Dictionary<uint, List<NearbyEntity>> nearby, uint weenie, Vector3 position, ref HashSet<ulong> hidden)
    {
        // Adds the id of every entity of the weenie within PinRadius to hidden, creating the set
        // only on the first match.
        if (weenie == 0u || !nearby.TryGetValue(weenie, out List<NearbyEntity> list))
        {
            return;
        }

        foreach (NearbyEntity entity in list)
        {
            if (Vector3.DistanceSquared(entity.Position, position) <= PinRadius * PinRadius)
            {
                (hidden ??= new HashSet<ulong>()).Add(entity.Id);
            }
        }
    }

    private void RememberCollected(IEntity entity)
    {
        // An entity with no positioned location records nothing.
        ILocation location = entity?.Location;
        if (location == null || !location.Position.HasValue)
        {
            return;
        }

        // Uses the entity's instance, or the player's when the entity reports 0. If neither is
        // known nothing is stored, because spots are kept per instance.
        uint instance = location.InstanceId != 0u ? location.InstanceId : character?.Location?.InstanceId ?? 0u;
        if (instance == 0u)
        {
            return;
        }

        var spot = new CollectedSpot(entity.WeenieId.GetValueOrDefault(), WorldPosition(location.LandblockX, location.LandblockY, location.Position.Value));
        lock (collectedSpots)
        {
            if (!collectedSpots.TryGetValue(instance, out List<CollectedSpot> spots))
            {
                collectedSpots[instance] = spots = new List<CollectedSpot>();
            }

            // A spot with the same weenie within 0.1 units (0.01 when squared) of an existing one
            // counts as a duplicate.
            foreach (CollectedSpot existing in spots)
            {
                if (existing.Weenie == spot.Weenie && Vector3.DistanceSquared(existing.Position, spot.Position) < 0.01f)
                {
                    return;
                }
            }

            spots.Add(spot);
        }
    }

    private void ClearCollected()
    {
        // Called by LoadArea when the area changes, so a new run through the same area starts with
        // no collected spots.
        lock (collectedSpots)
        {
            collectedSpots.Clear();
        }
    }

    private bool IsCollected(uint weenie, Vector3 position)
    {
        // Matches only spots in the player's current instance, and nothing when the instance is 0.
        uint instance = character?.Location?.InstanceId ?? 0u;
        if (instance == 0u)
        {
            return false;
        }

        lock (collectedSpots)
        {
            if (!collectedSpots.TryGetValue(instance, out List<CollectedSpot> spots))
            {
                return false;
            }

            foreach (CollectedSpot spot in spots)
            {
                // A weenie of 0 on either side matches any weenie. Example: a spot at (0, 0, 0)
                // hides a pin at (3, 4, 0), since 9 + 16 = 25 is within 5 squared.
                if ((weenie == 0u || spot.Weenie == 0u || spot.Weenie == weenie)
                    && Vector3.DistanceSquared(spot.Position, position) <= PinRadius * PinRadius)
                {
                    return true;
                }
            }
        }

        return false;
    }

    private bool IsSeenByEntityOrNote(in CrowdPin pin, Vector3 position, Dictionary<uint, List<NearbyEntity>> nearby)
    {
        // True when an entity of the pin's weenie or a map note of the pin's kind lies within
        // PinRadius.
        return AnyNear(nearby, pin.WeenieId, position, PinRadius) || IsMapNoteNear(in pin, position);
    }

    private bool IsMapNoteNear(in CrowdPin pin, Vector3 position)
    {
        // Compares only notes of the pin's kind, and only those with a positioned location.
        foreach (MapMarker note in mapNoteMarkers)
        {
            if (note.Kind() != pin.Kind)
            {
                continue;
            }

            ILocation location = note.Location();
            if (location == null || !location.Position.HasValue)
            {
                continue;
            }

            if (Vector3.DistanceSquared(WorldPosition(note.Location().LandblockX, note.Location().LandblockY, note.Location().Position.Value), position) <= PinRadius * PinRadius)
            {
                return true;
            }
        }

        return false;
    }

    public string ClearCrowdsourceCache()
    {
        // Captures the area before starting. Pins reload only if the player is still there once
        // the cache is cleared, and the message returns before that work ends.
        uint areaDid = currentAreaDid;
        _ = Task.Run(async () =>
        {
            try
            {
                await collectorClient.ClearAsync();
                if (areaDid != 0u && areaDid == currentAreaDid)
                {
                    LoadCollectorPins(areaDid);
                }
            }
            catch (Exception ex)
            {
                Log.Warn("collector cache clear failed", ex);
            }
        });
        return "Clearing the crowdsource data cache and reloading this area.";
    }

    public OverlayMarker[] GetCollectorOverlay()
    {
        // Returns only ExplorerZone and Journal pins in the player's region and scope.
        CrowdPin[] pins = collectorPins;
        byte? region = character?.Location?.Region;
        if (!EnableCrowdsourceData || pins.Length == 0 || !region.HasValue)
        {
            return Array.Empty<OverlayMarker>();
        }

        PinScope scope = collectorScope;
        // The same array is returned while the pin array, region and scope object are unchanged,
        // so callers share it and must not modify it.
        if (pins == overlayPinsSource && region.Value == overlayRegion && ReferenceEquals(scope, overlayScope))
        {
            return overlayMarkers;
        }

        var result = new List<OverlayMarker>();
        foreach (CrowdPin pin in pins)
        {
            if (pin.Region == region.Value && PinInScope(in pin, scope) && (pin.Kind == EntityKind.Explorer || pin.Kind == EntityKind.Journal))
            {
                result.Add(new OverlayMarker(pin.Kind, WorldPosition(pin.LandblockX, pin.LandblockY, pin.Position)));
            }
        }

        overlayPinsSource = pins;
        overlayScope = scope;
        overlayRegion = region.Value;
        overlayMarkers = result.ToArray();
        return overlayMarkers;
    }

    private static Vector3 WorldPosition(byte landblockX, byte landblockY, Vector3 position)
    {
        // Turns landblock-local coordinates into one continuous space at 160 units per landblock.
        // Landblock (3, 2) with local (20, 40, 5) becomes (500, 360, 5). Every pin, entity and
        // note distance is measured in this space.
        return new Vector3(160f * landblockX + position.X, 160f * landblockY + position.Y, position.Z);
    }

    public string OpenPathsFolder()
    {
        // Uses the recorder's folder, or a paths folder under the metadata path when it has none.
        // The folder is created, then opened with explorer.exe. Returns an empty string on success
        // or a message on failure.
        string folder = pathRecorder.Folder ?? Path.Combine(metaDataPath, "paths");
        try
        {
            Directory.CreateDirectory(folder);
            Process.Start(new ProcessStartInfo("explorer.exe", "\"" + folder + "\"") { UseShellExecute = true })?.Dispose();
            return "";
        }
        catch (Exception ex)
        {
            Log.Warn("open paths folder failed", ex);
            return "Could not open " + folder + ": " + ex.Message;
        }
    }

    // ---- Map window ----

    public void ShowMap()
    {
        mapWindow.Show();
    }

    public void HideMap()
    {
        mapWindow.Hide();
    }

    public void ToggleMap()
    {
        mapWindow.Toggle();
    }

    public void Update()
    {
        // Selections are drained first, so clicks on the map act even on calls that return early
        // below.
        ProcessSelections();

        // Exchange reads and clears in one step, so a request set from another thread is handled
        // exactly once.
        string toggle = Interlocked.Exchange(ref pendingPathToggle, null);
        if (toggle != null)
        {
            TogglePathRecording(toggle);
        }

        // The flag is cleared before saving, so a request made during the save is kept for the
        // next call.
        if (pendingPathSave)
        {
            pendingPathSave = false;
            SavePath();
        }

        // Starts a background poll at most once a second, and never while the last one is still
        // running.
        if (lastAreaPoll < DateTime.UtcNow - TimeSpan.FromSeconds(1))
        {
            lastAreaPoll = DateTime.UtcNow;
            if (!areaPollRunning)
            {
                areaPollRunning = true;
                _ = Task.Run(PollAreaAsync);
            }
        }

        bool mapOpen = mapWindow.IsVisible;
        // With no consumer open, character, marker and trap state is dropped, so nothing stale
        // shows when a view opens again.
        if (!mapOpen && !pathRecorder.IsRecording && !ObjectListOpen && !TrapScanEnabled && !ShowPartyTrail && !CollectorPanelOpen && !drawPathsInWorld)
        {
            ClearCharacter();
            ClearTraps();
            return;
        }

        // Turning the trap scan off also empties its results, once.
        if (TrapScanEnabled)
        {
            ScanTraps();
        }
        else if (scannedTraps.Length != 0)
        {
            ClearTraps();
        }

        // Without a character the recorder is stopped, the party trail is reset, the instance
        // warning is re-armed, and an inactive state is shown.
        if (!RefreshCharacter())
        {
            pathRecorder.Stop();
            partyTrail.Clear();
            instanceUnknownWarned = false;
            var idle = new MapState { InWorld = false };
            mapWindow.SetMapState(idle);
            return;
        }

        UpdatePaths();
        UpdatePartyTrail();

        // Paths and the party trail keep updating with the map closed. Markers are needed only
        // while it is open.
        if (!mapOpen)
        {
            ClearMarkers();
            return;
        }

        if (lastObjectUpdate < DateTime.UtcNow - ObjectUpdateInterval)
        {
            UpdateObjects();
            markers = BuildMarkers();
            lastObjectUpdate = DateTime.UtcNow;
        }

        // Runs on every call, not just on rebuilds, so entity properties keep refreshing between
        // marker rebuilds.
        RefreshEntityProperties();

        MapViewInfo map = mapInfo;
        // A blank map, or no map, sends image id 0 to the window.
        mapWindow.SetHotspotAtlas(map != null && !map.Enabled() ? map.MapId() : 0ul, map?.Data());
        mapWindow.SetMapState(BuildState(map, TrackMarkers(markers)));
    }

    private MarkerRecord[] TrackMarkers(MarkerRecord[] source)
    {
        // Markers are rebuilt only every 50 ms, so this moves mobile-kind markers to their
        // entity's live location on every frame. Entries are written into a cloned array, and the
        // one passed to BuildState is that clone.
        if (source.Length == 0)
        {
            return source;
        }

        MarkerRecord[] tracked = (MarkerRecord[])source.Clone();
        for (int i = 0; i < tracked.Length; i++)
        {
            ref MarkerRecord marker = ref tracked[i];
            // Skips markers with no id, markers with Persistent set, pin-built markers and kinds
            // IsMobileKind rejects. A location that fails IsPlaced leaves the marker at its built
            // position.
            if (marker.Id == 0ul || marker.Persistent || marker.Crowdsourced || !IsMobileKind(marker.Kind))
            {
                continue;
            }

            ILocation location = gameDataProvider.GetEntityLocation(marker.Id);
            if (IsPlaced(location))
            {
                marker.LandblockX = location.LandblockX;
                marker.LandblockY = location.LandblockY;
                marker.Position = location.Position.Value;
            }
        }

        return tracked;
    }

    private static bool IsMobileKind(EntityKind kind)
    {
        // Kinds whose markers follow their entity each frame, among them the Npc, BossMonster and
        // RaidBoss kinds and the party kind TrailRunStore that AddPartyMembers uses.
        switch (kind)
        {
            case EntityKind.Hireling:
            case EntityKind.Monster:
            case EntityKind.MonsterChampion:
            case EntityKind.MonsterOrange:
            case EntityKind.MonsterPurple:
            case EntityKind.MonsterReaper:
            case EntityKind.MonsterRed:
            case EntityKind.NPC:
            case EntityKind.PartyMember:
            case EntityKind.Pet:
            case EntityKind.Player:
                return true;
            default:
                return false;
        }
    }

    private void ClearMarkers()
    {
        // Does nothing when already empty. Otherwise it drops markers and the refresh list, and
        // sets resetPersistent so the next pass rebuilds persistent markers from scratch.
        if (refreshEntities == null && markers.Length == 0)
        {
            return;
        }

        refreshEntities = null;
        refreshCursor = 0;
        markers = Array.Empty<MarkerRecord>();
        lock (instanceMarkers)
        {
            instanceMarkers.Clear();
        }

        lock (persistentMarkers)
        {
            persistentMarkers.Clear();
        }

        resetPersistent = true;
    }

    private void ClearCharacter()
    {
        // Same as ClearMarkers but also forgets the character, so the next RefreshCharacter
        // fetches it again.
        if (refreshEntities == null && character == null && markers.Length == 0)
        {
            return;
        }

        refreshEntities = null;
        refreshCursor = 0;
        character = null;
        markers = Array.Empty<MarkerRecord>();
        lock (instanceMarkers)
        {
            instanceMarkers.Clear();
        }

        lock (persistentMarkers)
        {
            persistentMarkers.Clear();
        }

        resetPersistent = true;
    }

    private void ProcessSelections()
    {
        // Drains every queued selection from the window. Id 0 is ignored, and a failed selection
        // is logged so the remaining queue is still handled.
        while (mapWindow.TryDequeueClickedMarker(out ulong selected))
        {
            if (selected == 0ul)
            {
                continue;
            }

            try
            {
                gameDataProvider.SelectObject(selected);
            }
            catch (Exception ex)
            {
                Log.Warn("SelectObject failed", ex);
            }
        }
    }

    private void UpdatePaths()
    {
        // Paths reload or switch area first. When paths are hidden here, recording is stopped with
        // the same recorder call StopPathRecording makes. Otherwise the player's world position
        // goes to the recorder.
        this.ReloadPathsIfChanged();

        if (this.HidePathsHere)
        {
            pathRecorder.Stop();
            return;
        }

        ILocation objLoc = character?.Location;
        if (objLoc?.Position == null)
        {
            return;
        }

        pathRecorder.AddPoint(ToWorld(objLoc));
    }

    private ILocation PartyMemberLocation(IPartyMember member)
    {
        // The live entity location is preferred, and the party data's copy is the fallback. Null
        // when neither passes IsPlaced.
        ILocation location = gameDataProvider.GetEntityLocation(member.Id);
        if (IsPlaced(location))
        {
            return location;
        }

        ILocation memberLocation = member.Location;
        if (IsPlaced(memberLocation))
        {
            return memberLocation;
        }

        return null;
    }

    private static bool IsPlaced(ILocation location)
    {
        // A location counts as placed only with a position, a real landblock (uint.MaxValue means
        // none) and a nonzero instance.
        return location != null
            && location.Position != null
            && location.LandblockRaw != uint.MaxValue
            && location.InstanceId != 0;
    }

    private void UpdatePartyTrail()
    {
        // Does nothing while the trail is off or no character is logged in.
        if (!ShowPartyTrail)
        {
            return;
        }

        ulong me = gameDataProvider.GetCurrentCharacterId().GetValueOrDefault();
        if (me == 0ul)
        {
            return;
        }

        // The trail gets the stopwatch time, then one call per other member with a placed
        // location, then the full member list and the player's instance, then the length setting.
        partyTrail.WallClockNowSeconds = (clock.Elapsed.TotalSeconds);
        trailMemberIds.Clear();
        foreach (IPartyMember member in partyMembers)
        {
            if (member == null || member.Id == 0ul || member.Id == me)
            {
                continue;
            }

            trailMemberIds.Add(member.Id);
            ILocation location = PartyMemberLocation(member);
            if (location != null)
            {
                partyTrail.UpdatePlayerTile(member.Id, member.Name, ToWorld(location), location.InstanceId);
            }
        }

        uint instance = character?.Location?.InstanceId ?? 0u;
        ReportInstance(instance);
        partyTrail.PruneMissing(trailMemberIds, instance);
        partyTrail.Expire(PartyTrailLength);
    }

    private void ReportInstance(uint instance)
    {
        // Logs once when the instance becomes unknown and once when it is known again, rather than
        // on every frame.
        if (instance == 0u)
        {
            if (instanceUnknownWarned)
            {
                return;
            }

            instanceUnknownWarned = true;
            Log.Warn("[partytrail] the client reports no instance for you -- a trail in an instance only you are in will be pruned as dead while this holds.");
            return;
        }

        if (!instanceUnknownWarned)
        {
            return;
        }

        instanceUnknownWarned = false;
        Log.Warn($"[partytrail] your instance is known again ({instance}).");
    }

    private void ReloadPathsIfChanged()
    {
        // Waits for the folder migration so paths are never loaded from the old layout.
        if (!foldersMigrated)
        {
            return;
        }

        uint areaDid = currentAreaDid;
        // A new area rebinds the recorder and the path store to it and restarts the reload timer.
        if (areaDid != pathRecorder.AreaDid)
        {
            pathRecorder.SetArea(areaDid, false);
            pathStore.SetFolder(pathRecorder.Folder);
            lastPathReload = DateTime.UtcNow;
            return;
        }

        // While recording nothing is reloaded, and otherwise at most every PathReloadInterval;
        // pathRecorder.Reload() runs only when pathStore.Refresh() returns true.
        if (pathRecorder.IsRecording)
        {
            return;
        }

        if (lastPathReload >= DateTime.UtcNow - PathReloadInterval)
        {
            return;
        }

        lastPathReload = DateTime.UtcNow;
        if (pathStore.Refresh())
        {
            pathRecorder.Reload();
        }
    }

    public void ReloadPaths()
    {
        // Public entry for the same check Update runs, including the migration and interval
        // guards.
        ReloadPathsIfChanged();
    }

    private static Vector3 ToWorld(ILocation location)
    {
        // Same arithmetic as WorldPosition. Position must have a value, or .Value throws.
        return new Vector3(160f * location.LandblockX + location.Position.Value.X, 160f * location.LandblockY + location.Position.Value.Y, location.Position.Value.Z);
    }

    private MapState BuildState(MapViewInfo map, MarkerRecord[] stateMarkers)
    {
        ILocation location = character?.Location;
        // A heading is shown only with a position, a rotation and a real landblock.
        bool hasHeading = location != null && location.Position.HasValue && location.Heading.HasValue && location.LandblockRaw != uint.MaxValue;
        // A blank map sends image id 0, like the window update in Update.
        ulong mapImage = map == null || map.Enabled() ? 0ul : map.MapId();

        var state = new MapState
        {
            InWorld = true,
            HasMap = map != null,
            IsBlank = map?.Enabled() ?? false,
            AreaName = areaName,
            MapImageId = mapImage,
            MapWidth = map?.Width() ?? 0,
            MapHeight = map?.Height() ?? 0,
            OriginLandblockX = map?.X() ?? 0,
            OriginLandblockY = map?.Y() ?? 0,
            OffsetX = map?.OffsetX() ?? 0,
            OffsetY = map?.OffsetY() ?? 0,
            // Scale defaults to 1 when there is no map. All other geometry defaults to 0.
            Scale = map?.Scale() ?? 1f,
            HasHeading = hasHeading,
            LandblockX = location != null ? location.LandblockX : (byte)0,
            LandblockY = location != null ? location.LandblockY : (byte)0,
            Position = location?.Position ?? Vector3.Zero,
            Heading = hasHeading ? (float)HeadingDegrees(location.Heading.Value) : 0f,
            Markers = stateMarkers,
            Paths = BuildPathLines(),
            Recording = pathRecorder.IsRecording,
            PathsFolder = pathRecorder.Folder,
            CrowdsourceEnabled = EnableCrowdsourceData,
        };
        return state;
    }

    private IReadOnlyList<PathSegment> BuildPathLines()
    {
        // Returns nothing in town unless allowed, matching GetPathLines.
        if (HidePathsHere)
        {
            return Array.Empty<PathSegment>();
        }

        var lines = new List<PathSegment>();
        foreach (VisiblePath path in pathStore.MapPaths)
        {
            lines.Add(new PathSegment(path.Points, path.Count, path.Rgb, false));
        }

        if (pathRecorder.IsRecording && pathRecorder.PointCount >= 2)
        {
            // The path being recorded is appended last with a fixed color and the flag set to
            // true. It needs at least two points to form a line.
            lines.Add(new PathSegment(pathRecorder.Points, pathRecorder.PointCount, MapSettings.DefaultPathColor, true));
        }

        return lines;
    }

    private MarkerRecord[] BuildMarkers()
    {
        // Order matters. ClusterTraps runs before AddCollectorMarkers so pins see this pass's
        // clusters and box positions. AddTrapClusters then emits the clusters, and party members
        // come last so they can skip ids already in the list.
        var result = new List<MarkerRecord>();
        lock (instanceMarkers)
        {
            AddMarkers(result, instanceMarkers.Values);
        }

        lock (persistentMarkers)
        {
            AddMarkers(result, persistentMarkers.Values);
        }

        foreach (MapMarker note in mapNoteMarkers)
        {
            AddMarker(result, note);
        }

        ClusterTraps(result);
        AddCollectorMarkers(result);
        AddTrapClusters(result);
        AddPartyMembers(result, character?.Location);
        return result.ToArray();
    }

    private void AddMarkers(List<MarkerRecord> result, IEnumerable<MapMarker> source)
    {
        // Each marker goes through AddMarker, so removed markers and unplaced locations are
        // skipped.
        foreach (MapMarker marker in source)
        {
            AddMarker(result, marker);
        }
    }

    private void AddMarker(List<MarkerRecord> result, MapMarker marker)
    {
        // A marker's own location wins, and the live entity location is the fallback. Markers with
        // neither placed are left out.
        if (marker == null || marker.IsActive())
        {
            return;
        }

        ILocation location = marker.Location() ?? gameDataProvider.GetEntityLocation(marker.MapId());
        if (location == null || !location.Position.HasValue || location.LandblockRaw == uint.MaxValue)
        {
            return;
        }

        // Markers with a custom icon get a key mixed from the name hash and the position hash,
        // with the top bit forced on, so the key is never 0 when an icon exists.
        ulong iconKey = 0ul;
        if (marker.IconData() != null)
        {
            long nameHash = (marker.ItemKey()?.GetHashCode() ?? 0) * 397;
            iconKey = (ulong)nameHash ^ (ulong)location.Position.Value.GetHashCode() | 0x8000000000000000UL;
        }

        result.Add(new MarkerRecord
        {
            Kind = marker.Kind(),
            Id = marker.MapId(),
            Label = marker.ItemKey(),
            LandblockX = location.LandblockX,
            LandblockY = location.LandblockY,
            Position = location.Position.Value,
            Persistent = marker.IsPinned(),
            IconKey = iconKey,
            IconData = marker.IconData(),
        });
    }

    private void AddPartyMembers(List<MarkerRecord> result, ILocation location)
    {
        // Skips members in another instance, members already present as entity markers, and
        // members without a placed location.
        if (location == null)
        {
            return;
        }

        foreach (IPartyMember member in partyMembers)
        {
            if (member.Location == null || member.Location.InstanceId != location.InstanceId || result.Any(m => m.Id == member.Id))
            {
                continue;
            }

            ILocation memberLocation = PartyMemberLocation(member);
            if (memberLocation == null)
            {
                continue;
            }

            result.Add(new MarkerRecord
            {
                Kind = EntityKind.PartyMember,
                Id = member.Id,
                Label = member.Name,
                LandblockX = memberLocation.LandblockX,
                LandblockY = memberLocation.LandblockY,
                Position = memberLocation.Position.Value,
            });
        }
    }

    private bool RefreshCharacter()
    {
        // No character clears party and marker state and returns false, which makes Update show
        // the inactive state.
        ulong? me = gameDataProvider.GetCurrentCharacterId();
        if (!me.HasValue || me.Value == 0ul)
        {
            ClearParty();
            return false;
        }

        partyMembers = gameDataProvider.Party?.GetMembers() ?? new List<IPartyMember>();
        // Leader state is rebuilt from the party list each call. Null members and id 0 are
        // ignored.
        LeaderId = 0ul;
        IsLeader = false;
        int others = 0;
        foreach (IPartyMember member in partyMembers)
        {
            if (member == null || member.Id == 0ul)
            {
                continue;
            }

            if (member.Id == me.Value)
            {
                IsLeader = member.IsLeader;
            }
            else
            {
                others++;
                if (member.IsLeader && LeaderId == 0ul)
                {
                    LeaderId = member.Id;
                }
            }
        }

        // Another member flagged as leader overrides the player's own flag. With no flagged leader
        // but others present, the player counts as leader. Example: me plus A flagged gives
        // LeaderId A and IsLeader false. Me plus B, neither flagged, gives IsLeader true.
        if (LeaderId != 0ul)
        {
            IsLeader = false;
        }
        else if (others > 0)
        {
            IsLeader = true;
        }

        // Blocks on the async call; Update and LoadArea both fetch the character this way.
        character = gameDataProvider.GetCurrentCharacterAsync().GetAwaiter().GetResult();
        characterId = character?.InstanceId ?? 0ul;
        return character != null;
    }

    private void ClearParty()
    {
        // Also nulls mapInfo, so the window has no map until LoadArea succeeds again.
        partyMembers = new List<IPartyMember>();
        mapInfo = null;
        mapLandblockKey = 0ul;
        mapDid = 0u;
        lock (instanceMarkers)
        {
            instanceMarkers.Clear();
        }

        lock (persistentMarkers)
        {
            persistentMarkers.Clear();
        }
    }

    private Vector2 MapPoint(ILocation location, MapViewInfo map, double scale)
    {
        // The offset from the map's origin landblock is scaled, then shifted, and y is flipped.
        // With map.X() 10, map.Y() 10, map.Scale() 0.5, map.OffsetX() 100, map.OffsetY() 400, scale 1, and the
        // player in landblock (11, 10) at (20, 30): x = 180 × 0.5 + 100 = 190 and y = 400 − 30 ×
        // 0.5 = 385.
        double x = 160d * (location.LandblockX - map.X()) + location.Position.Value.X;
        double y = 160d * (location.LandblockY - map.Y()) + location.Position.Value.Y;
        x *= map.Scale() * scale;
        y *= map.Scale() * scale;
        x += map.OffsetX() * scale;
        y = map.OffsetY() * scale - y;
        return new Vector2((float)x, (float)y);
    }

    public static double HeadingDegrees(Quaternion rotation)
    {
        // Uses only the rotation's X component. X 0 gives 180 degrees, and X ≈ 0.7071 gives an
        // angle of π/2 and so 90 degrees.
        double angle = 2d * Math.Asin(rotation.X);
        return -57.29577951308232 * angle + 180d;
    }

    // ---- Paths ----

    public void RequestPathToggle(string name)
    {
        // An empty name becomes Default. Update reads and clears the request on its next call.
        pendingPathToggle = string.IsNullOrEmpty(name) ? "Default" : name;
    }

    public void RequestPathSave()
    {
        // Only sets a flag, which Update clears before it calls SavePath.
        pendingPathSave = true;
    }

    public string RunPathCommand(string command)
    {
        return pathRecorder.RunCommand(command);
    }

    public bool CanRecordPath(out string reason)
    {
        // Already recording returns false with no reason, so the caller shows nothing.
        if (pathRecorder.IsRecording)
        {
            reason = null;
            return false;
        }

        if (gameDataProvider.GetCurrentCharacterId().GetValueOrDefault() == 0ul)
        {
            reason = "Log in to record a path.";
            return false;
        }

        if (HidePathsHere)
        {
            reason = "Paths can't be recorded in town.";
            return false;
        }

        // Recording waits until an area is known and the folders are migrated, so the file goes to
        // the right area folder.
        if (currentAreaDid == 0u || !foldersMigrated)
        {
            reason = "Waiting for the current area.";
            return false;
        }

        reason = null;
        return true;
    }

    public bool StartPathRecording(string name)
    {
        if (!CanRecordPath(out _))
        {
            return false;
        }

        // Binds the recorder to the current area first, in case ReloadPathsIfChanged has not run
        // since the area changed.
        if (pathRecorder.AreaDid != currentAreaDid)
        {
            pathRecorder.SetArea(currentAreaDid, false);
            pathStore.SetFolder(pathRecorder.Folder);
        }

        // Reads the character afresh, so this works even when Update has no cached character.
        ILocation location = gameDataProvider.GetCurrentCharacterAsync().GetAwaiter().GetResult()?.Location;
        if (location == null || !location.Position.HasValue)
        {
            return false;
        }

        return pathRecorder.Start(name, ToWorld(location));
    }

    public void StopPathRecording()
    {
        pathRecorder.Stop();
    }

    public void SavePath()
    {
        pathRecorder.Save();
    }

    public void TogglePathRecording(string name)
    {
        if (pathRecorder.IsRecording)
        {
            StopPathRecording();
            return;
        }

        StartPathRecording(name);
    }

    public IReadOnlyList<PathLine> GetPathLines(out PathsStatus status)
    {
        // In town, unless allowed, returns no lines with status InTown. Otherwise status is Shown
        // or Empty by line count, and it is also stored in PathStatus.
        var lines = new List<PathLine>();
        if (HidePathsHere)
        {
            status = PathsStatus.InTown;
            PathStatus = status;
            return lines;
        }

        foreach (VisiblePath path in pathStore.WorldPaths)
        {
            lines.Add(new PathLine(path.Points, path.Count, path.Color));
        }

        if (pathRecorder.IsRecording && pathRecorder.PointCount >= 2)
        {
            // The path being recorded uses the same fixed color as BuildPathLines, converted by
            // PathStore.ToVector.
            lines.Add(new PathLine(pathRecorder.Points, pathRecorder.PointCount, PathStore.ToVector(MapSettings.DefaultPathColor)));
        }

        status = lines.Count != 0 ? PathsStatus.Shown : PathsStatus.Empty;
        PathStatus = status;
        return lines;
    }

    // ---- Trap scan ----

    public TrapInfo[] GetTraps()
    {
        // Returns the array from the last scan. It is replaced, never changed in place, so callers
        // may keep it.
        return scannedTraps;
    }

    public TrapBoxLink[] GetTrapBoxLinks()
    {
        return trapBoxLinks;
    }

    internal void ScanTraps()
    {
        // Within TrapScanInterval of the last scan the earlier results stand, unless the area
        // changed.
        uint areaDid = currentAreaDid;
        if (areaDid == trapScanAreaDid && lastTrapScan > DateTime.UtcNow - TrapScanInterval)
        {
            return;
        }

        trapScanAreaDid = areaDid;
        lastTrapScan = DateTime.UtcNow;
        Stopwatch watch = Stopwatch.StartNew();
        try
        {
            // Every id in the client list is tested. The heavier full read below runs only when it
            // can find something new.
            IReadOnlyList<ulong> ids = gameDataProvider.GetAllEntityIdsAsync().GetAwaiter().GetResult();
            EntityCount = ids.Count;
            var present = new HashSet<ulong>(ids);

            // A full read is needed when some id is neither cached nor skipped, or, every
            // TrapRecheckInterval, when a skipped id is still present.
            bool read = false;
            foreach (ulong id in ids)
            {
                if (!trapCache.ContainsKey(id) && !trapSkipped.Contains(id))
                {
                    read = true;
                    break;
                }
            }

            if (!read && trapSkipped.Count > 0 && lastTrapRecheck <= DateTime.UtcNow - TrapRecheckInterval)
            {
                foreach (ulong skipped in trapSkipped)
                {
                    if (present.Contains(skipped))
                    {
                        read = true;
                        break;
                    }
                }
            }

            if (read)
            {
                TrapReadCount++;
                IReadOnlyList<ISimpleEntity> entities = gameDataProvider.GetSimpleEntitiesAsync().GetAwaiter().GetResult();
                // The skipped set is rebuilt from this read. Already cached ids are left alone.
                trapSkipped.Clear();
                foreach (ISimpleEntity entity in entities)
                {
                    ulong entityId = entity?.InstanceId ?? 0ul;
                    if (entityId == 0ul || trapCache.ContainsKey(entityId))
                    {
                        continue;
                    }

                    uint weenie = entity.WeenieId.GetValueOrDefault();
                    // No weenie, or a state other than 2, marks the id as skipped so a later read
                    // can retry it.
                    if (weenie == 0u || entity.EntityState != (EntityState)2)
                    {
                        trapSkipped.Add(entityId);
                        continue;
                    }

                    ILocation location = entity.Location;
                    TrapKind? kind = TrapKindOf(weenie);
                    // Non-traps and unpositioned entities are cached as null and never read again
                    // while present.
                    if (!kind.HasValue || location == null || !location.Position.HasValue)
                    {
                        trapCache[entityId] = null;
                        continue;
                    }

                    // A box already disarmed is cached as null. A live box is watched so
                    // CheckDisarmed can notice it later.
                    if (kind.Value == TrapKind.Box)
                    {
                        IEntity box = entity as IEntity;
                        if (IsDisarmed(box))
                        {
                            trapCache[entityId] = null;
                            continue;
                        }

                        if (box != null)
                        {
                            watchedBoxes[entityId] = box;
                        }
                    }

                    // Positions are stored in world units via ToWorld, and rotations reordered by
                    // ToRotation.
                    trapCache[entityId] = new TrapInfo(weenie, ToWorld(location), ToRotation(location.Heading), kind.Value);
                }

                lastTrapRecheck = DateTime.UtcNow;
            }

            // Runs on every scan but throttles itself to DisarmCheckInterval.
            CheckDisarmed();

            var found = new List<TrapInfo>();
            foreach (ulong id in ids)
            {
                if (trapCache.TryGetValue(id, out TrapInfo? trap) && trap.HasValue)
                {
                    found.Add(trap.Value);
                }
            }

            // Stale entries are removed only when the cache holds more ids than are now present.
            if (trapCache.Count > present.Count)
            {
                var stale = new List<ulong>();
                foreach (KeyValuePair<ulong, TrapInfo?> entry in trapCache)
                {
                    if (!present.Contains(entry.Key))
                    {
                        stale.Add(entry.Key);
                    }
                }

                foreach (ulong staleId in stale)
                {
                    trapCache.Remove(staleId);
                }
            }

            trapSkipped.RemoveWhere(skipped => !present.Contains(skipped));

            if (watchedBoxes.Count > 0)
            {
                List<ulong> gone = null;
                foreach (KeyValuePair<ulong, IEntity> entry in watchedBoxes)
                {
                    if (!present.Contains(entry.Key))
                    {
                        (gone ??= new List<ulong>()).Add(entry.Key);
                    }
                }

                if (gone != null)
                {
                    foreach (ulong goneId in gone)
                    {
                        watchedBoxes.Remove(goneId);
                    }
                }
            }

            scannedTraps = found.ToArray();
            // Box links are rebuilt from the current cache on every scan.
            trapBoxLinks = LinkTrapBoxes(ids);
        }
        catch (Exception ex)
        {
            Log.Warn("trap scan failed", ex);
        }
        finally
        {
            // Scan time is recorded even when the scan fails or ends early.
            TrapScanMs = watch.Elapsed.TotalMilliseconds;
        }
    }

    private static Quaternion ToRotation(Quaternion? heading)
    {
        // A missing heading gives Identity. Otherwise (X, Y, Z, W) becomes (Y, Z, W, X), moving
        // the source X into W.
        if (!heading.HasValue)
        {
            return Quaternion.Identity;
        }

        Quaternion value = heading.Value;
        return new Quaternion(value.Y, value.Z, value.W, value.X);
    }

    internal void ClearTraps()
    {
        // Timers reset to MinValue so the next scan and disarm check run at once.
        scannedTraps = Array.Empty<TrapInfo>();
        trapBoxLinks = Array.Empty<TrapBoxLink>();
        lastTrapScan = DateTime.MinValue;
        trapCache.Clear();
        trapSkipped.Clear();
        lastTrapRecheck = DateTime.MinValue;
        watchedBoxes.Clear();
        lastDisarmCheck = DateTime.MinValue;
    }

    private void CheckDisarmed()
    {
        // Nothing to do without watched boxes, or within DisarmCheckInterval of the last check.
        if (watchedBoxes.Count == 0)
        {
            return;
        }

        if (lastDisarmCheck > DateTime.UtcNow - DisarmCheckInterval)
        {
            return;
        }

        lastDisarmCheck = DateTime.UtcNow;
        List<ulong> disarmed = null;
        foreach (KeyValuePair<ulong, IEntity> entry in watchedBoxes)
        {
            try
            {
                // A box whose refresh throws is skipped this round and tried again next time.
                entry.Value.UpdateProperties(DisarmProperties).GetAwaiter().GetResult();
            }
            catch
            {
                continue;
            }

            if (IsDisarmed(entry.Value))
            {
                (disarmed ??= new List<ulong>()).Add(entry.Key);
            }
        }

        if (disarmed == null)
        {
            return;
        }

        // Disarmed boxes stop being watched and are cached as null, so they drop out of
        // scannedTraps and box links.
        foreach (ulong id in disarmed)
        {
            watchedBoxes.Remove(id);
            trapCache[id] = null;
        }
    }

    private static bool IsDisarmed(IEntity entity)
    {
        // A null entity, or a missing or unset property, counts as not disarmed.
        if (entity == null)
        {
            return false;
        }

        return entity.GetByteProperty(268444897u)?.ByteValue == 1;
    }

    private TrapKind? TrapKindOf(uint weenie)
    {
        // Cached per weenie, null included; a failed lookup is also cached as null.
        if (trapKinds.TryGetValue(weenie, out TrapKind? cached))
        {
            return cached;
        }

        TrapKind? kind = null;
        try
        {
            IEnumProperty type = gameDataProvider.PropertyMaster?.GetPropertyCollection(weenie)?.GetProperty<IEnumProperty>(287u);
            if (type != null)
            {
                // Only the low 16 bits are tested for traps, so 0x0005010F (low 0x10F = 271) is a
                // trap. A box needs the full value 1441921, which is 0x00160081: low half 129 and
                // high half 22, the same pair UpdateObjects labels Control Panel.
                if ((type.UInt32Value & 0xFFFFu) == 271u)
                {
                    kind = TrapKind.Trap;
                }
                else if (type.UInt32Value == 1441921u)
                {
                    kind = TrapKind.Box;
                }
            }
        }
        catch
        {
        }

        trapKinds[weenie] = kind;
        return kind;
    }

    // ---- Objects around the player ----

    private void UpdateObjects()
    {
        // Builds this pass's markers. Entities are filtered, then classified by the top byte of
        // their id and a type enum split into low and high 16 bits. Per-pass kinds go into found,
        // which replaces instanceMarkers; lasting kinds go straight into persistentMarkers. Known
        // weenie ids win over type rules, and customizations catch whatever remains unhandled.
        // Errors for one entity are logged and the rest continue.
        try
        {
            // The reset happens here, not where it is requested, so only this method replaces the
            // persistent dictionary.
            if (resetPersistent)
            {
                resetPersistent = false;
                persistentMarkers = new Dictionary<ulong, MapMarker>();
            }

            IReadOnlyList<IEntity> entities = gameDataProvider.GetEntitiesAsync().GetAwaiter().GetResult();
            IReadOnlyList<IPartyMember> party = gameDataProvider.Party?.GetMembers();
            // An empty or missing entity list leaves all marker state as it was.
            if (entities == null || entities.Count < 1)
            {
                return;
            }

            var candidates = new List<IEntity>();
            foreach (IEntity entity in entities)
            {
                // Skips the player and entities not in state 2.
                if (entity == null || entity.InstanceId == characterId || entity.EntityState != (EntityState)2)
                {
                    continue;
                }

                uint weenie = entity.WeenieId.GetValueOrDefault();
                // Only weenies whose most significant byte is 112 are considered. On little-endian
                // machines BitConverter puts that byte at index 3.
                if (weenie != 0u && BitConverter.GetBytes(weenie)[3] == 112)
                {
                    candidates.Add(entity);
                }
            }

            // Assigned before PruneSpentChests, which needs this pass's visibility.
            visibleEntityIds = new HashSet<ulong>(candidates.Select(e => e.InstanceId));
            PruneSpentChests(visibleEntityIds);

            var found = new Dictionary<ulong, MapMarker>();
            foreach (IEntity entity in candidates)
            {
                if (entity == null)
                {
                    continue;
                }

                bool handled = false;
                ulong id = entity.InstanceId;
                if (id == characterId)
                {
                    continue;
                }

                byte[] idBytes = BitConverter.GetBytes(id);
                string name = null;
                try
                {
                    uint weenie = entity.WeenieId.GetValueOrDefault();
                    if (weenie == 0u || BitConverter.GetBytes(weenie)[3] != 112)
                    {
                        continue;
                    }

                    IPropertyMaster master = gameDataProvider.PropertyMaster;
                    IPropertyCollection weenieProperties = master.GetPropertyCollection(weenie);
                    if (weenieProperties == null)
                    {
                        continue;
                    }

                    IEnumProperty typeProperty = weenieProperties.GetProperty<IEnumProperty>(287u);
                    if (typeProperty == null)
                    {
                        continue;
                    }

                    // Reads used by several branches are taken once here. flagged is true when
                    // that byte property equals 1.
                    bool flagged = (entity.GetByteProperty(268438318u)?.ByteValue ?? 0) == 1;
                    IEnumProperty category = entity.GetEnumProperty(268441752u);
                    IInt32Property placeable = entity.GetInt32Property(268442345u);
                    IEnumProperty objectClass = entity.GetEnumProperty(731u);
                    // The type value is split into halves: 0x00090081 gives typeLow 129 and
                    // typeHigh 9.
                    uint? typeLow = typeProperty.UInt32Value & 0xFFFFu;
                    uint? typeHigh = (typeProperty.UInt32Value & 0xFFFF0000u) >> 16;

                    // The top byte of the instance id (index 7 on little-endian) picks the branch.
                    // 2 takes the entity's own name and a kind chosen by party membership. 3 or 4
                    // goes through the object rules below.
                    byte idKind = idBytes[7];
                    if (idKind == 2)
                    {
                        name = entity.Name;
                        bool inParty = party != null && party.Any(m => m.Id == id);
                        // Only entities with a known instance get a marker.
                        if (entity.Location.InstanceId > 0u)
                        {
                            AddMarker(found, id, (EntityKind)(inParty ? 32 : 36), name, entity, entity.Location);
                        }
                    }
                    else if (idKind == 3 || idKind == 4)
                    {
                        // The entity's own name wins over the weenie's.
                        name = entity.GetStringInfoProperty(284u)?.GetText(master, entity.WeenieId, null)
                            ?? weenieProperties.GetProperty<IStringInfoProperty>(284u)?.GetText(master, entity.WeenieId, null);

                        // Known weenies bypass the type rules, and a blank known name falls back
                        // to the entity's name.
                        if (TryKnownWeenie(weenie, out string knownName, out EntityKind knownKind))
                        {
                            if (string.IsNullOrWhiteSpace(knownName))
                            {
                                knownName = name;
                            }

                            // Collectibles, remnants, treasure bags and LostSoul kinds that IsAvailable
                            // rejects are removed rather than shown. Collectibles also record
                            // their spot so matching pins hide.
                            if ((knownKind == EntityKind.Collectible || knownKind == EntityKind.Remnants || knownKind == EntityKind.TreasureBag || knownKind == EntityKind.LostSoul) && !IsAvailable(entity))
                            {
                                RemoveMarker(persistentMarkers, id);
                                if (knownKind == EntityKind.Collectible)
                                {
                                    RememberCollected(entity);
                                }
                            }
                            else
                            {
                                AddMarker(found, id, knownKind, knownName, entity, entity.Location);
                            }

                            continue;
                        }

                        if (typeLow.HasValue)
                        {
                            switch (typeLow.Value)
                            {
                                case 79u:
                                    if (typeHigh.HasValue)
                                    {
                                        switch (typeHigh.Value)
                                        {
                                            case 0u:
                                            case 2u:
                                                {
                                                    // Low type 79 with high 0 or 2 needs flagged. The
                                                    // vendor property, a non-empty item array, note
                                                    // flags, role text and title then pick the kind, in
                                                    // that order.
                                                    if (!flagged)
                                                    {
                                                        continue;
                                                    }

                                                    string title = entity.GetStringInfoProperty(268448002u)?.GetText(master, weenie, null);
                                                    string role = entity.WeeniePropertyCollection.GetProperty<IStringInfoProperty>(268448002u)?.GetText(master, null, null) ?? "";
                                                    if (!string.IsNullOrWhiteSpace(title))
                                                    {
                                                        // The title goes on a second line in angle brackets.
                                                        name = name + "\n<" + title + ">";
                                                    }

                                                    IProperty vendorProperty = weenieProperties.GetProperty(268441545u);
                                                    IArrayProperty items = weenieProperties.GetArrayProperty(550u);
                                                    if (vendorProperty != null)
                                                    {
                                                        AddMarker(persistentMarkers, id, EntityKind.Quest, name, entity, entity.Location);
                                                    }
                                                    else if (items != null && items.OfType<IProperty>(null).Count > 0)
                                                    {
                                                        AddMarker(persistentMarkers, id, EntityKind.PointOfInterest, name, entity, entity.Location);
                                                    }
                                                    else
                                                    {
                                                        IBitFieldProperty noteFlags = entity.GetBitFieldProperty(992u);
                                                        if (noteFlags != null && noteFlags.HasEnumFlag(15u))
                                                        {
                                                            AddMarker(persistentMarkers, id, EntityKind.Collectible, name, entity, entity.Location);
                                                        }
                                                        else if (noteFlags != null && noteFlags.HasEnumFlag(22u))
                                                        {
                                                            AddMarker(persistentMarkers, id, EntityKind.Auction, name, entity, entity.Location);
                                                        }
                                                        else if (noteFlags != null && noteFlags.HasEnumFlag(27u))
                                                        {
                                                            AddMarker(persistentMarkers, id, EntityKind.Banker, name, entity, entity.Location);
                                                        }
                                                        else if (role.Contains("Farshifter"))
                                                        {
                                                            AddMarker(persistentMarkers, id, EntityKind.Waypoint, name, entity, entity.Location);
                                                        }
                                                        else if (title?.Contains("Patron") == true)
                                                        {
                                                            AddMarker(persistentMarkers, id, EntityKind.Patron, name, entity, entity.Location);
                                                        }
                                                        else if (title == "Hireling Vendor")
                                                        {
                                                            AddMarker(persistentMarkers, id, EntityKind.Hireling, name, entity, entity.Location);
                                                        }
                                                        else
                                                        {
                                                            AddMarker(persistentMarkers, id, EntityKind.NPC, name, entity, entity.Location);
                                                        }
                                                    }

                                                    handled = true;
                                                    continue;
                                                }
                                            case 1u:
                                                {
                                                    // Entities with byte property 1898 set to 1 are
                                                    // skipped. State value 2 removes any marker for the
                                                    // id. Hostile ones are ranked by tags, rank and
                                                    // title, then champion and creature type. Everything
                                                    // else becomes an Npc marker.
                                                    if (entity.GetByteProperty(1898u)?.ByteValue == 1)
                                                    {
                                                        continue;
                                                    }

                                                    IByteProperty hostile = entity.GetByteProperty(268439740u);
                                                    IEnumProperty state = entity.GetEnumProperty(268439052u);
                                                    if (state != null && state.UInt32Value == 2u)
                                                    {
                                                        RemoveMarker(found, id);
                                                    }
                                                    else if (hostile?.ByteValue == 1)
                                                    {
                                                        IBitFieldProperty rank = entity.GetBitFieldProperty(268438206u);
                                                        IBitFieldProperty tags = entity.GetBitFieldProperty(268447989u);
                                                        IEnumProperty champion = entity.GetEnumProperty(268479240u);
                                                        IEnumProperty creatureType = entity.GetEnumProperty(268438205u);
                                                        string title = entity.GetStringInfoProperty(268448002u)?.GetText(master, weenie, null);
                                                        if (tags != null && tags.HasEnumFlag(4u))
                                                        {
                                                            AddMarker(found, id, EntityKind.MonsterPurple, name, entity, entity.Location);
                                                        }
                                                        else if (rank != null && rank.HasEnumFlag(1u) && !string.IsNullOrWhiteSpace(title))
                                                        {
                                                            AddMarker(found, id, EntityKind.MonsterRed, name, entity, entity.Location);
                                                        }
                                                        else if (tags != null && tags.HasEnumFlag(6u) && !string.IsNullOrWhiteSpace(title))
                                                        {
                                                            AddMarker(found, id, EntityKind.MonsterOrange, name, entity, entity.Location);
                                                        }
                                                        else if (!(champion?.EnumString?.Equals("Invalid") ?? true))
                                                        {
                                                            AddMarker(found, id, EntityKind.MonsterChampion, name, entity, entity.Location);
                                                        }
                                                        else if (creatureType?.EnumString?.Equals("Reaper") ?? false)
                                                        {
                                                            AddMarker(found, id, EntityKind.MonsterReaper, name, entity, entity.Location);
                                                        }
                                                        else
                                                        {
                                                            AddMarker(found, id, EntityKind.Monster, name, entity, entity.Location);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        AddMarker(found, id, EntityKind.NPC, name, entity, entity.Location);
                                                    }

                                                    handled = true;
                                                    continue;
                                                }
                                            case 3u:
                                                {
                                                    // Shown only when the owner id is a party member or
                                                    // the player. Otherwise control breaks out to the
                                                    // shared checks after the switch.
                                                    ulong? ownerId = (ulong?)entity.InstanceProperties?.GetInt64PropertyValue(268451634u);
                                                    if (ownerId.HasValue && (partyMembers.Any(m => m.Id == ownerId.Value) || ownerId.Value == characterId))
                                                    {
                                                        AddMarker(found, id, EntityKind.Pet, name, entity, entity.Location);
                                                        continue;
                                                    }

                                                    break;
                                                }
                                        }
                                    }

                                    break;

                                case 3u:
                                    // Low 3 with high 1 is a chest, named Chest when blank.
                                    if (typeHigh == 1u)
                                    {
                                        AddMarker(persistentMarkers, id, EntityKind.Chest, string.IsNullOrWhiteSpace(name) ? "Chest" : name, entity, entity.Location);
                                        handled = true;
                                        continue;
                                    }

                                    break;

                                case 1u:
                                    if (name == "Harper Camp Marker")
                                    {
                                        AddMarker(found, id, EntityKind.PointOfInterest, name, entity, entity.Location);
                                    }

                                    break;

                                case 129u:
                                    {
                                        switch (typeHigh)
                                        {
                                            case 9u:
                                                {
                                                    byte? locked = entity.GetByteProperty(268437683u)?.ByteValue;
                                                    // Flagged or locked shows as Door, anything else as
                                                    // Secret Door.
                                                    if (flagged || locked == 1)
                                                    {
                                                        AddMarker(persistentMarkers, id, EntityKind.Door, "Door", entity, entity.Location);
                                                    }
                                                    else
                                                    {
                                                        AddMarker(persistentMarkers, id, EntityKind.SecretDoor, "Secret Door", entity, entity.Location);
                                                    }

                                                    handled = true;
                                                    continue;
                                                }
                                            case 12u:
                                                AddMarker(found, id, EntityKind.Key, name, entity, entity.Location);
                                                continue;
                                            case 19u:
                                                {
                                                    bool noBitField = entity.GetBitFieldProperty(268436841u) == null;
                                                    byte lockedValue = entity.GetByteProperty(268437683u)?.ByteValue ?? 0;
                                                    // Crest and Socket are matched by name. Otherwise
                                                    // only entities lacking that bit field and with a
                                                    // locked byte of 0 become breakables, and the rest
                                                    // get no marker.
                                                    if (name?.Contains("Crest") == true)
                                                    {
                                                        AddMarker(found, id, EntityKind.Crest, entity, entity.Location);
                                                    }
                                                    else if (name?.Contains("Socket") == true)
                                                    {
                                                        AddMarker(found, id, EntityKind.PointOfInterest, entity, entity.Location);
                                                    }
                                                    else if (noBitField && lockedValue == 0)
                                                    {
                                                        AddMarker(found, id, EntityKind.Breakable, "Breakable", entity, entity.Location);
                                                    }

                                                    handled = true;
                                                    continue;
                                                }
                                            case 21u:
                                                // Collected items are removed, and their spot is
                                                // recorded so pins at it hide too.
                                                if (IsAvailable(entity))
                                                {
                                                    AddMarker(persistentMarkers, id, EntityKind.Collectible, "Collectible", entity, entity.Location);
                                                }
                                                else
                                                {
                                                    RemoveMarker(persistentMarkers, id);
                                                    RememberCollected(entity);
                                                }

                                                handled = true;
                                                continue;
                                            case 22u:
                                                AddMarker(persistentMarkers, id, EntityKind.ControlPanel, "Control Panel", entity, entity.Location);
                                                handled = true;
                                                continue;
                                            case 25u:
                                                AddMarker(persistentMarkers, id, EntityKind.Journal, NameOf(weenieProperties), entity, entity.Location);
                                                handled = true;
                                                continue;
                                            case 32u:
                                                AddMarker(persistentMarkers, id, EntityKind.DangerZone, entity.Name, entity, entity.Location);
                                                handled = true;
                                                continue;
                                            case 80u:
                                                {
                                                    // Blank destination, Dimension Door, Waypoint name
                                                    // and any other named portal each get their own
                                                    // kind.
                                                    string destination = entity.GetStringInfoProperty(1012u)?.GetText(master, weenie, null);
                                                    if (string.IsNullOrWhiteSpace(destination))
                                                    {
                                                        AddMarker(persistentMarkers, id, EntityKind.Waypoint, entity.Name, entity, entity.Location);
                                                    }
                                                    else if (destination == "Dimension Door")
                                                    {
                                                        AddMarker(found, id, EntityKind.DimDoor, "Door", entity, entity.Location);
                                                    }
                                                    else if (name == "Waypoint")
                                                    {
                                                        AddMarker(persistentMarkers, id, EntityKind.Dungeon, entity.Name, entity, entity.Location);
                                                    }
                                                    else
                                                    {
                                                        AddMarker(persistentMarkers, id, EntityKind.Quest, name, entity, entity.Location);
                                                    }

                                                    handled = true;
                                                    continue;
                                                }
                                            case 576u:
                                                // The presence of that array property tells the two
                                                // shrine kinds apart.
                                                if (entity.GetArrayProperty(268438044u) == null)
                                                {
                                                    AddMarker(persistentMarkers, id, EntityKind.RestShrine, string.IsNullOrWhiteSpace(name) ? "Rest Shrine" : name, entity, entity.Location);
                                                }
                                                else
                                                {
                                                    AddMarker(persistentMarkers, id, EntityKind.ResShrine, string.IsNullOrWhiteSpace(name) ? "Resurrection Shrine" : name, entity, entity.Location);
                                                }

                                                handled = true;
                                                continue;
                                        }

                                        // Reached for type 129 with a high half not listed above.
                                        // The checks run in order and the first match wins.
                                        IByteProperty bagFlag = entity.GetByteProperty(268444335u);
                                        IBitFieldProperty mapFlags = entity.GetBitFieldProperty(992u);
                                        if (bagFlag?.ByteValue == 1)
                                        {
                                            if (IsAvailable(entity))
                                            {
                                                AddMarker(persistentMarkers, id, EntityKind.TreasureBag, "Treasure Bag", entity, entity.Location);
                                            }
                                            else
                                            {
                                                RemoveMarker(persistentMarkers, id);
                                            }

                                            handled = true;
                                            continue;
                                        }

                                        if (category != null && category.UInt32Value == 8u && flagged)
                                        {
                                            if (IsAvailable(entity))
                                            {
                                                AddMarker(persistentMarkers, id, EntityKind.Collectible, name, entity, entity.Location);
                                            }
                                            else
                                            {
                                                RemoveMarker(persistentMarkers, id);
                                                RememberCollected(entity);
                                            }

                                            continue;
                                        }

                                        if (placeable != null && placeable.Int32Value == 1879064032)
                                        {
                                            AddMarker(persistentMarkers, id, EntityKind.Lever, name, entity, entity.Location);
                                            continue;
                                        }

                                        if (mapFlags != null && mapFlags.HasEnumFlag(20u))
                                        {
                                            AddMarker(persistentMarkers, id, EntityKind.Mailbox, name, entity, entity.Location);
                                            // break rather than continue, so this entity still
                                            // reaches the shared category check and the
                                            // customization check after the switch.
                                            break;
                                        }

                                        if (flagged && objectClass != null && objectClass.UInt32Value == 10u)
                                        {
                                            AddMarker(found, id, EntityKind.Unknown, name, entity, entity.Location);
                                        }

                                        break;
                                    }

                                case 271u:
                                    AddMarker(persistentMarkers, id, EntityKind.Trap, "Trap", entity, entity.Location);
                                    handled = true;
                                    continue;
                            }
                        }

                        // Shared rule for any entity not handled above: category 8 and flagged
                        // becomes a collectible, or a Collected marker once collected.
                        if (category != null && category.UInt32Value == 8u && flagged)
                        {
                            if (IsAvailable(entity))
                            {
                                AddMarker(persistentMarkers, id, EntityKind.Collectible, entity, entity.Location);
                            }
                            else
                            {
                                AddMarker(persistentMarkers, id, EntityKind.Collected, entity, entity.Location);
                                RememberCollected(entity);
                            }

                            handled = true;
                        }
                    }

                    // Weenies added through AddSelectedToCustomizations mark any entity that no
                    // rule handled.
                    if (!handled && entity.WeenieId.HasValue && settings.Customizations.Contains(entity.WeenieId.Value))
                    {
                        AddMarker(found, id, EntityKind.Unknown, entity, entity.Location);
                    }
                }
                catch (Exception ex)
                {
                    Log.Info("Exception analyzing entity", ex);
                }
            }

            lock (instanceMarkers)
            {
                instanceMarkers = found;
            }

            // The refresh list covers every marker entity in both dictionaries, so
            // RefreshEntityProperties cycles through all of them.
            var refresh = new List<IEntity>(found.Count + persistentMarkers.Count);
            foreach (MapMarker marker in found.Values)
            {
                if (marker.Entity() != null)
                {
                    refresh.Add(marker.Entity());
                }
            }

            lock (persistentMarkers)
            {
                foreach (MapMarker marker in persistentMarkers.Values)
                {
                    if (marker.Entity() != null)
                    {
                        refresh.Add(marker.Entity());
                    }
                }
            }

            refreshEntities = refresh;
        }
        catch (Exception ex)
        {
            Log.Warn("Error in Mapster.UpdateObjects", ex);
        }
    }

    private void RefreshEntityProperties()
    {
        // Refreshes up to PropertyRefreshBatch entities per call, resuming where the last call
        // stopped. Example: with 30 entities and refreshCursor 24, this call refreshes entries 24
        // to 29 and 0 to 5.
        List<IEntity> entities = refreshEntities;
        if (entities == null || entities.Count == 0)
        {
            return;
        }

        int count = Math.Min(PropertyRefreshBatch, entities.Count);
        for (int i = 0; i < count; i++)
        {
            IEntity entity = entities[refreshCursor++ % entities.Count];
            if (entity != null)
            {
                entity.UpdateProperties(RefreshProperties).GetAwaiter().GetResult();
            }
        }
    }

    private bool TryKnownWeenie(uint weenie, out string name, out EntityKind kind)
    {
        // Fixed weenie ids with their kind and, for some, a name. A null name is later replaced by
        // the entity's name. Unlisted ids return false and the type rules apply.
        name = null;
        kind = EntityKind.Unknown;
        switch (weenie)
        {
            case 2030155296:
                kind = EntityKind.Trap;
                return true;
            case 1879121032:
            case 1879121033:
            case 1879121034:
            case 1879138492:
                kind = EntityKind.PurpleCrystal;
                name = "Purple Crystal";
                return true;
            case 1879062608:
            case 1879062621:
            case 1879062622:
            case 1879062623:
            case 1879088409:
            case 1879088410:
            case 1879182658:
            case 1879182660:
            case 1879231439:
            case 1879231471:
            case 1879231490:
            case 1879231492:
                name = "Collectible";
                kind = EntityKind.Collectible;
                return true;
            case 1879208494:
            case 1879208497:
            case 1879208740:
            case 1879208741:
            case 1879208742:
            case 1879208743:
            case 1879208745:
                name = "Mysterious Remnant";
                kind = EntityKind.Remnants;
                return true;
            case 1879110792:
                name = "Airship";
                kind = EntityKind.Airship;
                return true;
            case 1879095557:
                name = "Treasure Bag";
                kind = EntityKind.TreasureBag;
                return true;
            case 1879269730:
                name = "Portal to Eberron";
                kind = EntityKind.Waypoint;
                return true;
            case 1879053595:
                kind = EntityKind.Soulstone;
                return true;
            case 1879054748:
            case 1879086748:
                kind = EntityKind.RestShrine;
                return true;
            case 1879053845:
            case 1879088349:
                kind = EntityKind.ResShrine;
                return true;
            case 1879236386:
                kind = EntityKind.LostSoul;
                return true;
            case 1879272692:
                kind = EntityKind.Nebula;
                return true;
            case 1879180810:
            case 1879180811:
                kind = EntityKind.PointOfInterest;
                return true;
            default:
                return false;
        }
    }

    private void PutMarker(Dictionary<ulong, MapMarker> target, MapMarker marker)
    {
        // The marker is told whether it is persistent before it is stored.
        marker.SetIsPinned(ReferenceEquals(target, persistentMarkers));
        lock (target)
        {
            if (!target.ContainsKey(marker.MapId()))
            {
                target.TryAdd(marker.MapId(), marker);
                return;
            }

            // A replacement without a location inherits the previous marker's location, so it
            // keeps its place on the map.
            if (marker.Location() == null)
            {
                marker.SetLocation(target[marker.MapId()].Location());
            }

            target[marker.MapId()] = marker;
        }
    }

    private void AddMarker(Dictionary<ulong, MapMarker> target, ulong id, EntityKind kind, IEntity entity, ILocation location)
    {
        // Marker without a name.
        PutMarker(target, new MapMarker(kind, id, null, entity, location));
    }

    private void AddMarker(Dictionary<ulong, MapMarker> target, ulong id, EntityKind kind, string name, IEntity entity, ILocation location)
    {
        PutMarker(target, new MapMarker(kind, id, name, entity, location));
    }

    private void RemoveMarker(Dictionary<ulong, MapMarker> target, ulong id)
    {
        // Locks the same dictionary PutMarker does.
        lock (target)
        {
            target.Remove(id);
        }
    }

    // Chests whose remnant has gone while the player stands close by are spent.
    private void PruneSpentChests(HashSet<ulong> visible)
    {
        // Needs the player's placed location, since spent chests are judged by distance from the
        // player.
        ILocation location = character?.Location;
        if (!IsPlaced(location))
        {
            return;
        }

        Vector3 here = WorldPositionOf(location);
        lock (persistentMarkers)
        {
            List<ulong> spent = null;
            foreach (MapMarker marker in persistentMarkers.Values)
            {
                if (marker == null || marker.Kind() != EntityKind.Chest)
                {
                    continue;
                }

                // While a remnant-weenie chest is visible its position is refreshed. Once it is
                // gone, it is spent if the player is within SpentChestRadius of that spot.
                // Example: last seen at (100, 100, 0) with the player at (110, 120, 0) gives 100 +
                // 400 = 500 < 900, so the marker is removed.
                if (visible.Contains(marker.MapId()))
                {
                    if (RemnantWeenies.Contains(marker.Entity()?.WeenieId ?? 0u))
                    {
                        ILocation markerLocation = marker.Entity()?.Location ?? marker.Location();
                        if (IsPlaced(markerLocation))
                        {
                            remnantPositions[marker.MapId()] = WorldPositionOf(markerLocation);
                        }
                    }
                }
                else if (remnantPositions.TryGetValue(marker.MapId(), out Vector3 seen) && Vector3.DistanceSquared(here, seen) < SpentChestRadius * SpentChestRadius)
                {
                    (spent ??= new List<ulong>()).Add(marker.MapId());
                }
            }

            if (spent != null)
            {
                foreach (ulong id in spent)
                {
                    persistentMarkers.Remove(id);
                    remnantPositions.Remove(id);
                }
            }

            // With no persistent markers left, the remnant history is cleared too.
            if (persistentMarkers.Count == 0)
            {
                remnantPositions.Clear();
            }
        }
    }

    private static Vector3 WorldPositionOf(ILocation location)
    {
        // Same arithmetic as WorldPosition and ToWorld. Position must have a value.
        return new Vector3(160f * location.LandblockX + location.Position.Value.X, 160f * location.LandblockY + location.Position.Value.Y, location.Position.Value.Z);
    }

    private bool IsAvailable(IEntity entity)
    {
        // Unavailable when the owner list of that array property contains the current character
        // id. Missing lists count as available.
        IReadOnlyList<IProperty> owners = entity.GetArrayProperty(268444089u)?.OfType<IProperty>(268439173u);
        bool mine = owners != null && owners.Any(IsMine);
        return !mine;
    }

    private bool IsMine(IProperty property)
    {
        // Convert.ToUInt64 throws on values it cannot convert, and the per-entity catch in
        // UpdateObjects absorbs that.
        return property.Value != null && Convert.ToUInt64(property.Value) == characterId;
    }

    private string NameOf(IPropertyCollection properties)
    {
        // Null properties give null. NameGenerator builds the name otherwise.
        if (properties != null)
        {
            return NameGenerator.GetName(gameDataProvider.PropertyMaster, properties, null);
        }

        return null;
    }

    private static byte[] ToPng(byte[] image)
    {
        // Re-encodes the exported image as PNG. Null, empty or undecodable input gives null, and
        // LoadArea then uses the blank map.
        if (image == null || image.Length == 0)
        {
            return null;
        }

        // No GDI+ off Windows: an image the exporter already gave as PNG is used as it is.
        if (!OperatingSystem.IsWindows() && image.Length > 8 && image[0] == 0x89 && image[1] == (byte)'P' && image[2] == (byte)'N' && image[3] == (byte)'G')
        {
            return image;
        }

        try
        {
            using (var input = new MemoryStream(image))
            using (System.Drawing.Image bitmap = System.Drawing.Image.FromStream(input))
            using (var output = new MemoryStream())
            {
                bitmap.Save(output, System.Drawing.Imaging.ImageFormat.Png);
                return output.ToArray();
            }
        }
        catch
        {
            return null;
        }
    }

    // ---- Area and map loading ----

    public void LoadArea(uint areaDid)
    {
        string imageName = null;
        ImageFormat imageFormat = default;
        try
        {
            // Area 0 returns at once; finally still releases the poll flag.
            if (areaDid == 0u)
            {
                return;
            }

            // Set before the map work, so pins, paths and traps follow the new area even if the
            // load fails.
            currentAreaDid = areaDid;
            character = gameDataProvider.GetCurrentCharacterAsync().GetAwaiter().GetResult();
            ILocation location = character?.Location;
            // With no location or region 0, party and marker state is cleared and the map stays as
            // it was.
            if (location == null || location.Region == 0)
            {
                ClearParty();
                return;
            }

            int resolvedMapDid = ResolveMapDid(location, areaDid, out _);
            // Region shifted 32 bits plus the raw landblock: region 2 with LandblockRaw 0x1234FFFF
            // gives 0x21234FFFF.
            ulong landblockKey = ((ulong)location.Region << 32) + location.LandblockRaw;
            // Area changes clear collected spots and load map notes and pins, even if the map
            // itself stays the same.
            if (areaDid != lastAreaDid && areaDid > 0u)
            {
                ClearCollected();
                LoadMapNotes(areaDid);
                LoadCollectorPins(areaDid);
            }

            lastAreaDid = areaDid;
            // Same DID and landblock means nothing to reload. Crossing into another landblock
            // reloads even when the map DID is unchanged.
            if (resolvedMapDid == mapDid && landblockKey == mapLandblockKey)
            {
                return;
            }

            mapDid = (uint)resolvedMapDid;
            mapLandblockKey = landblockKey;
            if (resolvedMapDid == 0)
            {
                UseBlankMap(location);
                return;
            }

            IArrayProperty mapProperties = gameDataProvider.PropertyMaster.GetPropertyCollection((uint)resolvedMapDid)?.GetArrayProperty(1607u);
            int? imageId = mapProperties?.GetInt32PropertyValue(1612u);
            // Missing image ids, or ids below that threshold, fall back to the blank map.
            if (!imageId.HasValue || imageId.Value < 1090519040)
            {
                UseBlankMap(location);
                return;
            }

            byte[] image = ToPng(imageExporter.GetImage((uint)imageId.Value, out imageName, out imageFormat));
            if (image == null || image.Length == 0)
            {
                UseBlankMap(location);
                return;
            }

            (int width, int height) = CheckUrlDimensions(image);
            // Copies the five geometry values (scale defaulting to 1), the image id, the PNG bytes
            // and the size from its header into a new MapViewInfo.
            var map = new MapViewInfo();
            map.SetX(mapProperties.GetInt32PropertyValue(1599u).GetValueOrDefault());
            map.SetY(mapProperties.GetInt32PropertyValue(1602u).GetValueOrDefault());
            map.SetOffsetX(mapProperties.GetInt32PropertyValue(1604u).GetValueOrDefault());
            map.SetOffsetY(mapProperties.GetInt32PropertyValue(1605u).GetValueOrDefault());
            map.SetScale(mapProperties.GetFloatPropertyValue(1606u).GetValueOrDefault(1f));
            map.SetMapId((uint)imageId.Value);
            map.SetData(image);
            map.SetWidth(width);
            map.SetHeight(height);

            Vector2 point = MapPoint(location, map, 1d);
            // If the player's point on this map is more than 30000 pixels from its origin, the map
            // is treated as wrong for this spot and a blank map is used.
            if (Math.Abs(point.X) > 30000f || Math.Abs(point.Y) > 30000f)
            {
                UseBlankMap(location);
            }
            else
            {
                mapInfo = map;
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error loading map", ex);
        }
        finally
        {
            // Releases the poll flag on every path, so Update can start the next poll.
            areaPollRunning = false;
        }
    }

    private int ResolveMapDid(ILocation location, uint areaDid, out uint areaInfoDid)
    {
        // A blank resolved name keeps the previous areaName.
        int resolved = ResolveMapDid(location.Region, location.LandblockX, location.LandblockY, location.CellId, location.Indoors, areaDid, out areaInfoDid, out string name);
        if (!string.IsNullOrWhiteSpace(name))
        {
            areaName = name;
        }

        return resolved;
    }

    private int ResolveMapDid(uint region, byte landblockX, byte landblockY, ushort cellId, bool indoors, uint areaDid, out uint areaInfoDid, out string name)
    {
        name = null;
        // Builds the landblock DID: region 1 with landblock (0x12, 0x34) gives 0x80200000 +
        // 0x10000 + 0x1200 + 0x34 = 0x80211234.
        uint landblockDid = LandblockDidBase + (region << 16) + ((uint)landblockX << 8) + landblockY;
        LandblockInfo info = GetLandblock(landblockDid);
        IPropertyMaster master = gameDataProvider.PropertyMaster;
        int resolved = 0;

        // With cell data, the cell's flags and area are used. Without it, the landblock's area and
        // the caller's indoors flag decide. That branch dereferences info, so a landblock without
        // data throws to the caller.
        if (info?.Cells?.ContainsKey(cellId) == true)
        {
            Cell cell = info.Cells[cellId];
            IBitFieldProperty mapFlags = cell.Properties.GetBitFieldProperty(268457585u);
            uint? cellArea = (uint?)cell.Properties?.GetInt32PropertyValue(1601u);
            // The area DID comes from the cell, then the landblock, then the caller's areaDid.
            areaInfoDid = cellArea ?? (uint?)info.Properties.GetInt32PropertyValue(1601u) ?? areaDid;

            IPropertyCollection area = master.GetPropertyCollection(areaInfoDid);
            string cellName = cell.Properties?.GetStringInfoProperty(1603u)?.GetText(master, null, null);
            // A named cell overrides the area's name.
            name = string.IsNullOrWhiteSpace(cellName) ? area.GetStringInfoProperty(1603u)?.GetText(master, null, null) : cellName;

            if (mapFlags != null)
            {
                // The first flag set in MapFlagProperties' order wins, even if the area property
                // it points to is 0.
                foreach ((uint flag, uint property) in MapFlagProperties)
                {
                    if (mapFlags.HasEnumFlag(flag))
                    {
                        resolved = area.GetInt32PropertyValue(property).GetValueOrDefault();
                        break;
                    }
                }
            }

            if (resolved == 0)
            {
                // With no flagged map, indoor or outdoor is chosen by the cell's flag or the
                // caller's.
                resolved = area.GetInt32PropertyValue((cell.Position.Indoors | indoors) ? 268458003u : 268458004u).GetValueOrDefault();
            }
        }
        else
        {
            areaInfoDid = ((uint?)info.Properties.GetInt32PropertyValue(1601u)).GetValueOrDefault(areaDid);
            IPropertyCollection area = master.GetPropertyCollection(areaInfoDid);
            resolved = area.GetInt32PropertyValue(indoors ? 268458003u : 268458004u).GetValueOrDefault();
            name = area.GetStringInfoProperty(1603u)?.GetText(master, null, null);
        }

        return resolved;
    }

    private void LoadMapNotes(uint areaDid)
    {
        var notes = new List<MapMarker>();
        // New notes mean the persistent markers restart with the new area.
        resetPersistent = true;
        foreach (MapNote note in MapNoteCollection.GetMapNotesForArea(clientFolder, areaDid))
        {
            MapMarker marker = MarkerFromNote(note);
            if (marker != null)
            {
                notes.Add(marker);
            }
        }

        mapNoteMarkers = notes;
    }

    private MapMarker MarkerFromNote(MapNote note)
    {
        // Notes without an entity DID, and those whose entity is named RandomEncounter, Slain
        // Cannith Guard or contains " Socket", give no marker.
        if (note.EntityDid == 0u)
        {
            return null;
        }

        IPropertyCollection properties = gameDataProvider.PropertyMaster.GetPropertyCollection(note.EntityDid);
        if (NameOf(properties) == "RandomEncounter" || (NameOf(properties)?.Contains(" Socket") ?? false) || NameOf(properties) == "Slain Cannith Guard")
        {
            return null;
        }

        var marker = new MapMarker();
        marker.SetLocation(note.Position);
        marker.SetItemKey(note.Text);

        // The note's own flags win over the entity's. With flags, an icon is exported for ids
        // above the threshold and the kind goes through MapNoteFlags.GetKind, with MapNoteFlags.HighPart applied first only to the
        // note's own flags.
        IBitFieldProperty flags = note.MapNoteFlags ?? properties?.GetBitFieldProperty(992u);
        if (flags != null)
        {
            long value = flags.Value is long flagValue ? flagValue : 0L;
            if (note.IconId > 1090519040u)
            {
                marker.SetIconData(imageExporter.GetPngImageBytes(note.IconId));
            }

            marker.SetKind(MapNoteFlags.GetKind(note.MapNoteFlags != null ? MapNoteFlags.HighPart(value) : value));
        }
        else if (NameOf(properties) == "Sign")
        {
            marker.SetKind(EntityKind.Tavern);
        }
        else if (NameOf(properties) == "Waypoint")
        {
            marker.SetKind(EntityKind.Waypoint);
        }
        else
        {
            long value = ((IProperty)note.MapNoteFlags)?.Value is long noteValue ? noteValue : 0L;
            if ((value & (1L << 57)) != 0L)
            {
                marker.SetKind(EntityKind.Waypoint);
            }
            else if ((value & (1L << 58)) != 0L)
            {
                marker.SetKind(EntityKind.Banker);
            }
            else if ((value & (1L << 54)) != 0L)
            {
                marker.SetKind(EntityKind.Hireling);
            }
            else if ((value & (1L << 49)) != 0L)
            {
                marker.SetKind(EntityKind.Raid);
            }
            else if ((value & (1L << 43)) != 0L)
            {
                marker.SetKind(EntityKind.NPC);
            }
            else if ((value & (1L << 44)) != 0L)
            {
                marker.SetKind(EntityKind.Trainer);
            }
            else
            {
                // Without flags or a Sign or Waypoint name, the entity's title picks among a few
                // kinds, else EntityKind.Unknown.
                string title = properties?.GetStringInfoProperty(268448002u)?.Text;
                if (title == "Bartender")
                {
                    marker.SetKind(EntityKind.Tavern);
                }
                else if (title == "Hireling Vendor")
                {
                    marker.SetKind(EntityKind.Hireling);
                }
                else if (title == "General Vendor")
                {
                    marker.SetKind(EntityKind.GeneralVendor);
                }
                else
                {
                    marker.SetKind(EntityKind.Unknown);
                }
            }
        }

        return marker;
    }

    private LandblockInfo GetLandblock(uint landblockDid)
    {
        lock (landblockLock)
        {
            if (!landblockCache.TryGetValue(landblockDid, out LandblockInfo info))
            {
                // Landblock data is read and cached on first use, a null Info included. The lock
                // covers the read because LoadLinks calls this from thread-pool tasks.
                info = Landblock.GetLandblock(clientFolder, landblockDid, (LandblockParts)4).Info;
                landblockCache.Add(landblockDid, info);
            }

            return info;
        }
    }

    private void UseBlankMap(ILocation location)
    {
        // An existing blank map is kept, so its origin stays at the landblock where it was first
        // made.
        if (mapInfo != null && mapInfo.Enabled())
        {
            return;
        }

        (int width, int height) = BlankMapSize();
        var map = new MapViewInfo();
        map.SetEnabled(true);
        map.SetMapId(0ul);
        map.SetX(location.LandblockX);
        map.SetY(location.LandblockY);
        map.SetOffsetX(width / 2);
        map.SetOffsetY(height / 2);
        map.SetScale(1.5f);
        map.SetWidth(width);
        map.SetHeight(height);
        mapInfo = map;
    }

    private static (int, int) BlankMapSize()
    {
        // Reads the embedded resource once per process.
        if (!blankMapSize.HasValue)
        {
            byte[] image = Assembly.GetExecutingAssembly().GetResourceBytes("CalroZo.Mapster.images.blank_map.png");
            blankMapSize = image != null ? CheckUrlDimensions(image) : (512, 512);
        }

        return blankMapSize.Value;
    }

    // Width and height from a PNG header.
    private static (int w, int h) CheckUrlDimensions(byte[] img)
    {
        // Shorter than 24 bytes gives (0, 0). Otherwise bytes 16 to 19 and 20 to 23 are read
        // big-endian, as PNG's IHDR stores width and height. Bytes 00 00 02 00 give 512.
        if (img == null || img.Length < 24)
        {
            return (0, 0);
        }

        int w = (img[16] << 24) | (img[17] << 16) | (img[18] << 8) | img[19];
        int h = (img[20] << 24) | (img[21] << 16) | (img[22] << 8) | img[23];
        return (w, h);
    }

    // ---- Settings ----

    internal static MapSettings LoadSettings(string metaDataPath)
    {
        // A missing, unreadable or null-deserialising file gives default settings, so callers
        // always get an object.
        string path = Path.Combine(metaDataPath, "settings.json");
        if (!File.Exists(path))
        {
            return new MapSettings();
        }

        try
        {
            return JsonConvert.DeserializeObject<MapSettings>(File.ReadAllText(path)) ?? new MapSettings();
        }
        catch
        {
            return new MapSettings();
        }
    }

    private void SaveSettings()
    {
        // Write errors are logged, not thrown. The change stays in memory for this session.
        try
        {
            File.WriteAllText(Path.Combine(metaDataPath, "settings.json"), JsonConvert.SerializeObject(settings, Formatting.Indented));
        }
        catch (Exception ex)
        {
            Log.Error("Error saving Mapster settings", ex);
        }
    }

    public string AddSelectedToCustomizations()
    {
        // Fails with a message when nothing is selected, when the selection has no weenie, or when
        // the weenie is already listed.
        IEntity selected = gameDataProvider.GetSelectedObjectAsync().GetAwaiter().GetResult();
        if (selected == null || selected.InstanceId == 0ul)
        {
            return "Select something first";
        }

        if (!selected.WeenieId.HasValue)
        {
            return "Could not identify the selected object";
        }

        if (settings.Customizations.Contains(selected.WeenieId.Value))
        {
            return "Object already on your list";
        }

        settings.Customizations.Add(selected.WeenieId.Value);
        SaveSettings();
        return "Object added";
    }

    public string RemoveSelectedFromCustomizations()
    {
        // Mirror of AddSelectedToCustomizations.
        IEntity selected = gameDataProvider.GetSelectedObjectAsync().GetAwaiter().GetResult();
        if (selected == null || selected.InstanceId == 0ul)
        {
            return "Select something first";
        }

        if (!selected.WeenieId.HasValue)
        {
            return "Could not identify the selected object";
        }

        if (!settings.Customizations.Contains(selected.WeenieId.Value))
        {
            return "Object not on your list";
        }

        settings.Customizations.Remove(selected.WeenieId.Value);
        SaveSettings();
        return "Object removed";
    }

    public string ResetMap()
    {
        try
        {
            // Zeroing both fields makes LoadArea's unchanged check fail, so the map reloads. The
            // catch covers only scheduling the reload, not the reload itself.
            mapLandblockKey = 0ul;
            mapDid = 0u;
            _ = Task.Run(ReloadAreaAsync);
            return "Map reset successful";
        }
        catch (Exception ex)
        {
            Log.Error("Error resetting map", ex);
            return "Error resetting map";
        }
    }

    public void Dispose()
    {
        // Stops recording before the window goes away, then empties marker, note and pin state.
        pathRecorder?.Stop();
        mapWindow?.Dispose();
        lock (instanceMarkers)
        {
            instanceMarkers.Clear();
        }

        lock (persistentMarkers)
        {
            persistentMarkers.Clear();
        }

        mapNoteMarkers = new List<MapMarker>();
        collectorPins = Array.Empty<CrowdPin>();
        collectorClient?.Dispose();
        mapInfo = null;
    }

    // ---- Trap clusters: traps joined through the landblock's entity links to their control boxes ----

    private static ulong BaseId(ulong id)
    {
        // Clears bits 24 to 35: 0x100ABC00001 becomes 0x10000C00001.
        return id & ~InstanceBits;
    }

    private static uint LandblockOfId(ulong id)
    {
        // Takes the 20 bits above bit 36 and ORs them into the DID base. For 0x10000C00001 that
        // field is 0x10, giving 0x80200010.
        return LandblockDidBase | (uint)(id >> 36 & 0xFFFFFul);
    }

    private List<ulong> LinksFor(ulong baseId)
    {
        // The first call for a landblock starts a background load and returns null. Links show up
        // on later calls once LoadLinks stores them.
        uint landblock = LandblockOfId(baseId);
        if (landblockLinks.TryGetValue(landblock, out Dictionary<ulong, List<ulong>> links))
        {
            return links.TryGetValue(baseId, out List<ulong> linked) ? linked : null;
        }

        if (linkLoads.TryAdd(landblock, 0))
        {
            Task.Run(() => LoadLinks(landblock));
        }

        return null;
    }

    private void LoadLinks(uint landblock)
    {
        var links = new Dictionary<ulong, List<ulong>>();
        try
        {
            // Each link is stored in both directions, so a trap finds its boxes whichever end the
            // link records. Failures leave the map empty but still stored.
            foreach (EntityLinkDesc link in GetLandblock(landblock)?.Links ?? new List<EntityLinkDesc>())
            {
                AddLink(links, link.InputId, link.OutputId);
                AddLink(links, link.OutputId, link.InputId);
            }
        }
        catch (Exception ex)
        {
            Log.Warn($"trap sets: could not read links for landblock 0x{landblock:X8}", ex);
        }

        landblockLinks[landblock] = links;
    }

    private static void AddLink(Dictionary<ulong, List<ulong>> links, ulong from, ulong to)
    {
        // Creates the list on first use. Duplicate links are kept.
        if (!links.TryGetValue(from, out List<ulong> list))
        {
            links[from] = list = new List<ulong>();
        }

        list.Add(to);
    }

    private List<LinkGroup> GroupLinked(IReadOnlyList<ulong> trapIds, HashSet<ulong> boxes)
    {
        // Union-find over box ids. Each trap unions all present boxes it links to and is anchored
        // to the first. Groups are keyed by root, and every box joins its root's group. Example:
        // T1 links B1 and B2, T2 links B2 and B3, so one group holds both traps and all three
        // boxes. Returns null when nothing links.
        if (trapIds.Count == 0 || boxes.Count == 0)
        {
            return null;
        }

        UnionFind sets;
        sets.Parents = new Dictionary<ulong, ulong>();
        var anchors = new Dictionary<int, ulong>();
        for (int i = 0; i < trapIds.Count; i++)
        {
            List<ulong> linked = LinksFor(BaseId(trapIds[i]));
            if (linked == null)
            {
                continue;
            }

            ulong first = 0ul;
            foreach (ulong box in linked)
            {
                // Link targets are compared against base ids, so boxes must be passed in as base
                // ids.
                if (!boxes.Contains(box))
                {
                    continue;
                }

                if (!sets.Parents.ContainsKey(box))
                {
                    sets.Parents[box] = box;
                }

                if (first == 0ul)
                {
                    first = box;
                }
                else
                {
                    ulong rootA = Find(first, ref sets);
                    ulong rootB = Find(box, ref sets);
                    if (rootA != rootB)
                    {
                        sets.Parents[rootB] = rootA;
                    }
                }
            }

            if (first != 0ul)
            {
                anchors[i] = first;
            }
        }

        if (anchors.Count == 0)
        {
            return null;
        }

        var groups = new Dictionary<ulong, LinkGroup>();
        foreach (KeyValuePair<int, ulong> anchor in anchors)
        {
            ulong root = Find(anchor.Value, ref sets);
            if (!groups.TryGetValue(root, out LinkGroup group))
            {
                groups[root] = group = new LinkGroup();
            }

            group.TrapIndices.Add(anchor.Key);
        }

        foreach (ulong box in new List<ulong>(sets.Parents.Keys))
        {
            if (groups.TryGetValue(Find(box, ref sets), out LinkGroup group))
            {
                group.BoxIds.Add(box);
            }
        }

        return new List<LinkGroup>(groups.Values);
    }

    private static ulong Find(ulong id, ref UnionFind sets)
    {
        // Path halving: each visited id is pointed at its grandparent while walking up. An id with
        // no entry is its own root.
        while (sets.Parents.TryGetValue(id, out ulong parent) && parent != id)
        {
            ulong next = sets.Parents.TryGetValue(parent, out ulong grandparent) ? grandparent : parent;
            sets.Parents[id] = next;
            id = next;
        }

        return id;
    }

    private void ClusterTraps(List<MarkerRecord> result)
    {
        // Per-pass state is reset first, since AddCollectorMarkers and AddTrapClusters read it
        // afterwards.
        clusteredTrapIds = new HashSet<ulong>();
        trapClustersByBox.Clear();
        boxPositions.Clear();
        var boxes = new HashSet<ulong>();
        var trapIds = new List<ulong>();
        var trapIndices = new List<int>();

        for (int i = 0; i < result.Count; i++)
        {
            MarkerRecord marker = result[i];
            // Markers with no id and pin-built markers are left as they are.
            if (marker.Id == 0ul || marker.Crowdsourced)
            {
                continue;
            }

            if (marker.Kind == EntityKind.ControlPanel)
            {
                ulong box = BaseId(marker.Id);
                boxes.Add(box);
                boxPositions[box] = new LandblockPoint { LandblockX = marker.LandblockX, LandblockY = marker.LandblockY, Position = marker.Position };
            }
            else if (marker.Kind == EntityKind.Trap)
            {
                trapIds.Add(marker.Id);
                trapIndices.Add(i);
            }
        }

        // Traps that link to no visible box stay in the result as single markers.
        List<LinkGroup> groups = GroupLinked(trapIds, boxes);
        if (groups == null)
        {
            return;
        }

        var clustered = new HashSet<int>();
        foreach (LinkGroup group in groups)
        {
            var cluster = new TrapCluster();
            foreach (ulong box in group.BoxIds)
            {
                cluster.BoxIds.Add(box);
                trapClustersByBox[box] = cluster;
            }

            foreach (int index in group.TrapIndices)
            {
                int markerIndex = trapIndices[index];
                MarkerRecord trap = result[markerIndex];
                clustered.Add(markerIndex);
                clusteredTrapIds.Add(trap.Id);
                // Traps sharing a base id are counted once per cluster.
                if (cluster.TrapIds.Add(BaseId(trap.Id)))
                {
                    cluster.Markers.Add(trap);
                }
            }
        }

        if (clustered.Count == 0)
        {
            return;
        }

        // Clustered trap markers leave the result. AddTrapClusters puts them back as one marker
        // per cluster.
        var kept = new List<MarkerRecord>(result.Count - clustered.Count);
        for (int i = 0; i < result.Count; i++)
        {
            if (!clustered.Contains(i))
            {
                kept.Add(result[i]);
            }
        }

        result.Clear();
        result.AddRange(kept);
    }

    private void AddToCluster(MarkerRecord marker, ulong placementId, ulong[] boxes)
    {
        TrapCluster cluster = null;
        // The pin joins the cluster of any box it names. When its boxes belong to different
        // clusters, those clusters are merged into the first one found.
        foreach (ulong box in boxes)
        {
            if (!trapClustersByBox.TryGetValue(box, out TrapCluster existing))
            {
                continue;
            }

            if (cluster == null)
            {
                cluster = existing;
            }
            else if (existing != cluster)
            {
                foreach (MarkerRecord other in existing.Markers)
                {
                    cluster.Markers.Add(other);
                }

                cluster.TrapIds.UnionWith(existing.TrapIds);
                foreach (ulong otherBox in existing.BoxIds)
                {
                    cluster.BoxIds.Add(otherBox);
                    trapClustersByBox[otherBox] = cluster;
                }
            }
        }

        // A pin whose boxes have no cluster starts a new one, so pins with shared boxes still
        // group together.
        if (cluster == null)
        {
            cluster = new TrapCluster();
        }

        foreach (ulong box in boxes)
        {
            cluster.BoxIds.Add(box);
            trapClustersByBox[box] = cluster;
        }

        // A pin whose placement id is already in the cluster is dropped as a duplicate. Placement
        // 0 is always added.
        if (placementId != 0ul && !cluster.TrapIds.Add(placementId))
        {
            return;
        }

        cluster.Markers.Add(marker);
    }

    private void AddTrapClusters(List<MarkerRecord> result)
    {
        if (trapClustersByBox.Count == 0)
        {
            return;
        }

        var seen = new HashSet<TrapCluster>();
        foreach (TrapCluster cluster in trapClustersByBox.Values)
        {
            // Each cluster is emitted once, even though several boxes point to it. A single-marker
            // cluster is emitted unchanged.
            if (!seen.Add(cluster) || cluster.Markers.Count == 0)
            {
                continue;
            }

            if (cluster.Markers.Count == 1)
            {
                result.Add(cluster.Markers[0]);
                continue;
            }

            Vector3 sum = Vector3.Zero;
            bool allUnseen = true;
            bool allPins = true;
            var trapPositions = new LandblockPoint[cluster.Markers.Count];
            for (int i = 0; i < cluster.Markers.Count; i++)
            {
                MarkerRecord trap = cluster.Markers[i];
                trapPositions[i] = new LandblockPoint { LandblockX = trap.LandblockX, LandblockY = trap.LandblockY, Position = trap.Position };
                sum += new Vector3(160f * trap.LandblockX + trap.Position.X, 160f * trap.LandblockY + trap.Position.Y, trap.Position.Z);
                allUnseen &= trap.Unseen;
                allPins &= trap.Crowdsourced;
            }

            var clusterBoxes = new List<LandblockPoint>(cluster.BoxIds.Count);
            foreach (ulong box in cluster.BoxIds)
            {
                if (boxPositions.TryGetValue(box, out LandblockPoint boxPosition))
                {
                    clusterBoxes.Add(boxPosition);
                }
            }

            // Markers are averaged in world space, then split back into landblock and local
            // coordinates. Traps at world (100, 0) and (220, 0) give centre 160, landblock X 1 and
            // local X 0. Landblocks are clamped to 0 to 255.
            Vector3 center = sum / cluster.Markers.Count;
            byte landblockX = (byte)Math.Clamp((int)MathF.Floor(center.X / 160f), 0, 255);
            byte landblockY = (byte)Math.Clamp((int)MathF.Floor(center.Y / 160f), 0, 255);
            result.Add(new MarkerRecord
            {
                Kind = EntityKind.Trap,
                Id = 0ul,
                Label = $"Trap x{cluster.Markers.Count}",
                LandblockX = landblockX,
                LandblockY = landblockY,
                Position = new Vector3(center.X - 160f * landblockX, center.Y - 160f * landblockY, center.Z),
                Persistent = cluster.Markers[0].Persistent,
                Unseen = allUnseen,
                Crowdsourced = allPins,
                Traps = trapPositions,
                Boxes = clusterBoxes.ToArray(),
            });
        }

        // Cleared here so a pass that skips ClusterTraps leaves nothing behind.
        trapClustersByBox.Clear();
    }

    private TrapBoxLink[] LinkTrapBoxes(IReadOnlyList<ulong> ids)
    {
        // Uses the scan cache rather than markers, so links work without the map open. Boxes are
        // keyed by base id, and a later box with the same base id overwrites the earlier position.
        var boxes = new Dictionary<ulong, Vector3>();
        var trapIds = new List<ulong>();
        var trapPositions = new List<Vector3>();
        foreach (ulong id in ids)
        {
            if (!trapCache.TryGetValue(id, out TrapInfo? info) || !info.HasValue)
            {
                continue;
            }

            if (info.Value.Kind == TrapKind.Box)
            {
                boxes[BaseId(id)] = info.Value.Position;
            }
            else
            {
                trapIds.Add(id);
                trapPositions.Add(info.Value.Position);
            }
        }

        List<LinkGroup> groups = GroupLinked(trapIds, new HashSet<ulong>(boxes.Keys));
        if (groups == null)
        {
            return Array.Empty<TrapBoxLink>();
        }

        var links = new List<TrapBoxLink>();
        foreach (LinkGroup group in groups)
        {
            var linkedTraps = new Vector3[group.TrapIndices.Count];
            for (int i = 0; i < group.TrapIndices.Count; i++)
            {
                linkedTraps[i] = trapPositions[group.TrapIndices[i]];
            }

            // Every box in a group gets the positions of all the group's traps.
            foreach (ulong box in group.BoxIds)
            {
                links.Add(new TrapBoxLink(boxes[box], linkedTraps));
            }
        }

        return links.ToArray();
    }

    // ---- Nested types ----

    private readonly struct TrapPayload
    {
        /// <summary>
        /// 0 means no usable payload, which AddToCluster treats as no placement to deduplicate.
        /// </summary>
        public readonly ulong PlacementId;
        public readonly ulong[] Boxes;

        public TrapPayload(ulong placementId, ulong[] boxes)
        {
            PlacementId = placementId;
            Boxes = boxes;
        }
    }

    private readonly struct CollectedSpot
    {
        /// <summary>
        /// Weenie 0 matches any weenie in IsCollected.
        /// </summary>
        public readonly uint Weenie;
        public readonly Vector3 Position;

        public CollectedSpot(uint weenie, Vector3 position)
        {
            Weenie = weenie;
            Position = position;
        }
    }

    public readonly struct OverlayMarker
    {
        public readonly EntityKind Kind;
        public readonly Vector3 Position;

        public OverlayMarker(EntityKind kind, Vector3 position)
        {
            Kind = kind;
            Position = position;
        }
    }

    private readonly struct NearbyEntity
    {
        /// <summary>
        /// Visible reflects visibleEntityIds from the last UpdateObjects pass.
        /// </summary>
        public readonly ulong Id;
        public readonly Vector3 Position;
        public readonly bool Visible;

        public NearbyEntity(ulong id, Vector3 position, bool visible)
        {
            Id = id;
            Position = position;
            Visible = visible;
        }
    }

    public readonly struct PathLine
    {
        public readonly Vector3[] Points;
        public readonly int Count;
        public readonly Vector3 Color;

        public PathLine(Vector3[] points, int count, Vector3 color)
        {
            Points = points;
            Count = count;
            Color = color;
        }
    }

    public readonly struct TrapInfo
    {
        public readonly uint WeenieId;
        /// <summary>
        /// World coordinates from ToWorld, with rotation reordered by ToRotation.
        /// </summary>
        public readonly Vector3 Position;
        public readonly Quaternion Rotation;
        public readonly TrapKind Kind;

        public TrapInfo(uint weenieId, Vector3 position, Quaternion rotation, TrapKind kind)
        {
            WeenieId = weenieId;
            Position = position;
            Rotation = rotation;
            Kind = kind;
        }
    }

    public readonly struct TrapBoxLink
    {
        /// <summary>
        /// Box and traps are world positions taken from the scan cache.
        /// </summary>
        public readonly Vector3 Box;
        public readonly Vector3[] Traps;

        public TrapBoxLink(Vector3 box, Vector3[] traps)
        {
            Box = box;
            Traps = traps;
        }
    }

    private sealed class LinkGroup
    {
        /// <summary>
        /// Indices into the trap list passed to GroupLinked, not marker or entity ids.
        /// </summary>
        public readonly List<int> TrapIndices = new List<int>();
        public readonly HashSet<ulong> BoxIds = new HashSet<ulong>();
    }

    private sealed class TrapCluster
    {
        public readonly List<MarkerRecord> Markers = new List<MarkerRecord>();
        /// <summary>
        /// Base ids of real traps plus the placement ids of pins, used to drop duplicates.
        /// </summary>
        public readonly HashSet<ulong> TrapIds = new HashSet<ulong>();
        public readonly HashSet<ulong> BoxIds = new HashSet<ulong>();
    }

    private struct UnionFind
    {
        /// <summary>
        /// Kept in a struct passed by ref so Find can update parents in place.
        /// </summary>
        public Dictionary<ulong, ulong> Parents;
    }

    public enum TrapKind
    {
        Trap = 0,
        Box = 1,
    }

    public enum PathsStatus
    {
        Shown = 0,
        Empty = 1,
        Hidden = 2,
        Loading = 3,
        InTown = 4,
    }
}
