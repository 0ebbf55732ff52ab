/*
 * Runs a native top-level map window on its own STA thread. Public methods called from other
 * threads only set volatile request fields or hand over data such as the map state, the atlas PNG
 * or the always-on-top flag, and the thread's message loop applies them, draws a frame about every
 * 16 ms and saves settings after a quiet period. Each frame binds a Direct2D DC render target to
 * the window DC, then draws the map bitmap centred on the player with zoom and pan, the recorded
 * paths, and the markers with filter, distance fade and hover, followed by the bottom panel and
 * the self-drawn caption. Mouse and keyboard input reach WndProc, which updates pan, zoom and
 * focus and runs panel actions through hit regions recorded during the last draw. Clicked markers
 * leave through a concurrent queue, and a PNG export reuses the same drawing code at zoom 1 on an
 * offscreen surface.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using CalroZo.Sdk;
using Vortice.Direct2D1;
using Vortice.DirectWrite;
using Vortice.Mathematics;
using Rect = Vortice.Mathematics.Rect;

namespace CalroZo.Mapster;

/// <summary>
/// D2D/DirectWrite rendering of the map window. Runs on its own thread with its own
/// message loop and native top-level window.
/// </summary>
internal sealed class MapWindow : IDisposable
{
    // ---- layout constants (DIPs) ----
    private const float CaptionHeight = 30f;
    /// <summary>
    /// Three buttons of this width fill the right end of the caption: DrawCaption starts them at
    /// clientWidth - 132, which is 3 × 44, and CaptionButtonAt divides by the same width.
    /// </summary>
    private const float CaptionButtonWidth = 44f;
    /// <summary>
    /// The caption fades in while the cursor is within this many DIPs of the top edge. This is
    /// wider than the 30 DIP caption, so the caption appears a little before the cursor reaches it.
    /// </summary>
    private const float CaptionRevealBand = 48f;
    /// <summary>
    /// After the last reveal, the caption or panel keeps rising, or stays full, for this many
    /// seconds before it starts fading out.
    /// </summary>
    private const double FadeHoldSeconds = 0.6;
    /// <summary>
    /// Time for a full fade from 0 to 1. UpdateFades divides the frame time by it, so a 16 ms frame
    /// moves the opacity by about 0.107.
    /// </summary>
    private const float FadeSeconds = 0.15f;
    private const float PanelRevealBand = 48f;
    /// <summary>
    /// Once the panel is at least partly shown, the cursor keeps it revealed up to this many DIPs
    /// above the panel's top edge.
    /// </summary>
    private const float PanelRevealSlack = 12f;

    /// <summary>
    /// Window message ids handled in WndProc, with their standard Win32 values.
    /// </summary>
    private const uint WM_DESTROY = 2;
    private const uint WM_SIZE = 5;
    private const uint WM_PAINT = 15;
    private const uint WM_CLOSE = 16;
    private const uint WM_QUIT = 18;
    private const uint WM_ERASEBKGND = 20;
    private const uint WM_WINDOWPOSCHANGED = 71;
    private const uint WM_SETICON = 128;
    private const uint WM_NCCALCSIZE = 131;
    private const uint WM_NCHITTEST = 132;
    private const uint WM_CHAR = 258;
    private const uint WM_SYSCOMMAND = 274;
    private const uint WM_MOUSEMOVE = 512;
    private const uint WM_LBUTTONDOWN = 513;
    private const uint WM_LBUTTONUP = 514;
    private const uint WM_MOUSEWHEEL = 522;
    private const uint WM_MOUSELEAVE = 675;
    private const uint WM_DPICHANGED = 736;

    /// <summary>
    /// WM_SYSCOMMAND codes posted by ReleaseCaptionButton, so the self-drawn buttons act like the
    /// system ones.
    /// </summary>
    private const uint SC_MINIMIZE = 61472;
    private const uint SC_MAXIMIZE = 61488;
    private const uint SC_CLOSE = 61536;
    private const uint SC_RESTORE = 61728;

    /// <summary>
    /// Results that HitTestClient returns for WM_NCHITTEST. HTCAPTION lets Windows drag the window,
    /// and the HTTOP values let it resize from the top edge and corners.
    /// </summary>
    private const int HTCLIENT = 1;
    private const int HTCAPTION = 2;
    private const int HTTOP = 12;
    private const int HTTOPLEFT = 13;
    private const int HTTOPRIGHT = 14;

    /// <summary>
    /// System metric indexes that GetFrameHeight adds together.
    /// </summary>
    private const int SM_CYFRAME = 33;
    private const int SM_CXPADDEDBORDER = 92;
    private const uint TME_LEAVE = 2;
    private const int DWMWA_USE_IMMERSIVE_DARK_MODE = 20;

    /// <summary>
    /// CS_OWNDC gives the window a private device context. That is why RenderFrame fetches the DC
    /// once and keeps it in windowDc.
    /// </summary>
    private const uint CS_VREDRAW = 0x0001;
    private const uint CS_HREDRAW = 0x0002;
    private const uint CS_OWNDC = 0x0020;
    private const uint WS_OVERLAPPEDWINDOW = 13565952;
    private const int CW_USEDEFAULT = int.MinValue;
    private const int IDC_ARROW = 32512;
    private const int SW_HIDE = 0;
    private const int SW_SHOWNOACTIVATE = 4;
    private const uint SWP_NOSIZE = 1;
    private const uint SWP_NOMOVE = 2;
    private const uint SWP_NOZORDER = 4;
    private const uint SWP_NOACTIVATE = 16;
    private const uint SWP_FRAMECHANGED = 32;
    private const uint PM_REMOVE = 1;
    private const uint GA_ROOT = 2;

    /// <summary>
    /// ShowAndRaise uses HWND_TOPMOST followed by HWND_NOTOPMOST to bring the window forward
    /// without leaving it topmost.
    /// </summary>
    private static readonly nint HWND_TOP = 0;
    private static readonly nint HWND_TOPMOST = -1;
    private static readonly nint HWND_NOTOPMOST = -2;
    /// <summary>
    /// Passed to SetThreadDpiAwarenessContext before the window is created. Mouse messages then
    /// carry physical pixels, and WM_DPICHANGED arrives when the window moves to a monitor with a
    /// different DPI.
    /// </summary>
    private static readonly nint DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = -4;

    // DPI scale clamps for the user UI scale
    private const float MinUiScale = 0.5f;
    /// <summary>
    /// Limits of the user UI scale. The slider spreads the 2.0 wide range between them over 150
    /// DIPs.
    /// </summary>
    private const float MaxUiScale = 2.5f;
    /// <summary>
    /// SliderValueAt rounds to multiples of this value, so the stored scale moves in 5 % steps.
    /// </summary>
    private const float UiScaleStep = 0.05f;

    /// <summary>
    /// A squared distance in DIPs. A marker counts as hovered when its centre is within about 99
    /// DIPs of the cursor, and the nearest one wins.
    /// </summary>
    private const float HoverRadiusSq = 9800f;
    private const float PathEndpointRadius = 4f;
    /// <summary>
    /// GetPathGeometry drops a point that lies closer than 1 DIP to the last kept point, unless it
    /// is the final point.
    /// </summary>
    private const float MinSegmentLengthSq = 1f;
    /// <summary>
    /// Used as the opacity factor for markers with Unseen set and as the alpha of the halo's centre
    /// stop.
    /// </summary>
    private const float DimOpacity = 0.75f;
    /// <summary>
    /// Also sets the height of the panel buttons and the longest offset, in DIPs, that
    /// SeparateMarkers may move a marker.
    /// </summary>
    private const float ControlSize = 26f;
    /// <summary>
    /// Upper bound on the relaxation passes. SeparateMarkers stops earlier once a whole pass finds
    /// no overlap.
    /// </summary>
    private const int SeparationIterations = 60;
    /// <summary>
    /// Extra gap kept between separated markers, added to the larger of their two image sizes.
    /// </summary>
    private const float MarkerSpacing = 3f;
    /// <summary>
    /// A filter match's halo radius is half the larger side of its bitmap plus this value.
    /// </summary>
    private const float HaloPadding = 9f;
    /// <summary>
    /// A label starts this far right of the marker centre, or ends this far to its left when it
    /// would run past the right edge.
    /// </summary>
    private const float LabelOffset = 14f;
    /// <summary>
    /// Each width cache is emptied completely once it holds this many entries, which bounds memory
    /// when names keep changing.
    /// </summary>
    private const int TextWidthCacheLimit = 4096;
    /// <summary>
    /// Panel action ids: 0-6 are the zoom, reset, filter and options controls, 10-20 are the option
    /// checkboxes (FirstOptionAction plus the OptionLabels index), 21 and 22 are Folder and Save
    /// PNG, and these two are the UI scale slider and its reset.
    /// </summary>
    private const int UiScaleSliderAction = 23;
    private const int UiScaleResetAction = 24;
    private const int FirstOptionAction = 10;
    /// <summary>
    /// Index in OptionLabels of "Crowdsourced Data". IsOptionEnabled can disable only this
    /// checkbox.
    /// </summary>
    private const int CrowdsourcedOption = 9;
    private const float DegreesToRadians = 0.017453292f;

    /// <summary>
    /// Settings writes are debounced. MarkSettingsDirty restarts the clock, and SaveSettingsIfDue
    /// waits until this much time has passed with no further change.
    /// </summary>
    private static readonly TimeSpan SettingsSaveDelay = TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// The order matters. IsOptionChecked maps the same indexes to settings, LayoutOptions gives
    /// checkbox i the action FirstOptionAction + i, and RunAction toggles by those action numbers.
    /// </summary>
    private static readonly string[] OptionLabels =
    {
        "Monsters", "NPCs", "Notes", "Labels", "Boss Labels", "Spoilers", "Breakables", "Other", "Fade by Z", "Crowdsourced Data", "Auto-Hide window controls"
    };

    /// <summary>
    /// Each entry names an embedded resource under "CalroZo.Mapster.images.". LoadMarkerImages builds a
    /// raw and a greyscale bitmap for each one, and a type whose image failed to load gets no
    /// marker drawn.
    /// </summary>
    private static readonly MarkerImage[] MarkerImages =
    {
        new(EntityKind.AdventureArea, "AdventureArea.png"),
        new(EntityKind.Airship, "Airship.png"),
        new(EntityKind.Arrow, "Arrow.png"),
        new(EntityKind.Auction, "Auction.png"),
        new(EntityKind.Banker, "Banker.png"),
        new(EntityKind.Breakable, "Breakable.png"),
        new(EntityKind.Broken, "Broken.png"),
        new(EntityKind.Chest, "Chest.png"),
        new(EntityKind.Collected, "collected.png"),
        new(EntityKind.Collectible, "Collectible.png"),
        new(EntityKind.ControlPanel, "ControlPanel.png"),
        new(EntityKind.Crest, "crest.png"),
        new(EntityKind.DangerZone, "DangerZone.png"),
        new(EntityKind.DimDoor, "DimDoor.png"),
        new(EntityKind.Door, "Door.png"),
        new(EntityKind.Dungeon, "Dungeon.png"),
        new(EntityKind.Explorer, "Explorer.png"),
        new(EntityKind.GeneralVendor, "GeneralVendor.png"),
        new(EntityKind.Hireling, "Hireling.png"),
        new(EntityKind.Journal, "journal.png"),
        new(EntityKind.Key, "key.png"),
        new(EntityKind.Lever, "lever.png"),
        new(EntityKind.Lifestone, "Lifestone.png"),
        new(EntityKind.LostSoul, "LostSoul.png"),
        new(EntityKind.Mailbox, "Mailbox.png"),
        new(EntityKind.Monster, "Monster.png"),
        new(EntityKind.MonsterChampion, "MonsterChampion.png"),
        new(EntityKind.MonsterOrange, "MonsterOrange.png"),
        new(EntityKind.MonsterPurple, "MonsterPurple.png"),
        new(EntityKind.MonsterReaper, "MonsterReaper.png"),
        new(EntityKind.MonsterRed, "MonsterRed.png"),
        new(EntityKind.NPC, "NPC.png"),
        new(EntityKind.PartyMember, "PartyMember.png"),
        new(EntityKind.PartyArrow, "PartyArrow.png"),
        new(EntityKind.Patron, "Patron.png"),
        new(EntityKind.Pet, "Pet.png"),
        new(EntityKind.Player, "Player.png"),
        new(EntityKind.PointOfInterest, "PointOfInterest.png"),
        new(EntityKind.PurpleCrystal, "PurpleCrystal.png"),
        new(EntityKind.Quest, "Quest.png"),
        new(EntityKind.Raid, "Raid.png"),
        new(EntityKind.Remnants, "Remnants.png"),
        new(EntityKind.ResShrine, "ResShrine.png"),
        new(EntityKind.RestShrine, "RestShrine.png"),
        new(EntityKind.SecretDoor, "SecretDoor.png"),
        new(EntityKind.Shrine, "Shrine.png"),
        new(EntityKind.Soulstone, "Soulstone.png"),
        new(EntityKind.Nebula, "Nebula.png"),
        new(EntityKind.TargetArrow, "TargetArrow.png"),
        new(EntityKind.Tavern, "Tavern.png"),
        new(EntityKind.Trainer, "Trainer.png"),
        new(EntityKind.Trap, "Trap.png"),
        new(EntityKind.TreasureBag, "TreasureBag.png"),
        new(EntityKind.Unknown, "Unknown.png"),
        new(EntityKind.Waypoint, "Waypoint.png")
    };

    /// <summary>
    /// Folder for the log file, and the fallback start folder of the export dialog.
    /// </summary>
    private readonly string gameDir;
    private readonly MapViewSettings settings;

    /// <summary>
    /// Created once by EnsureThread. Dispose clears it after joining.
    /// </summary>
    private Thread? thread;
    /// <summary>
    /// Callers on other threads write these volatile flags, and the map thread's message loop reads
    /// them and applies them on its next pass.
    /// </summary>
    private volatile bool stopRequested;
    private volatile bool visibleRequested;
    private volatile bool raiseRequested;
    /// <summary>
    /// What the map thread last did to the window. The loop compares it with visibleRequested to
    /// decide whether to show or hide.
    /// </summary>
    private bool windowShown;
    /// <summary>
    /// Counts consecutive RenderFrame failures. Any successful frame resets it.
    /// </summary>
    private int renderFailures;
    /// <summary>
    /// Guards against re-entry, because WM_SIZE calls RenderSafe from inside the window procedure.
    /// </summary>
    private bool rendering;
    /// <summary>
    /// Together with settingsDirtySince, this drives the debounced save in SaveSettingsIfDue.
    /// </summary>
    private bool settingsDirty;
    private DateTime settingsDirtySince;

    // ---- custom caption ----
    private float captionOpacity;
    /// <summary>
    /// Both opacities run from 0 to 1, and UpdateFades advances them once per frame.
    /// </summary>
    private float panelOpacity;
    /// <summary>
    /// MinValue means the hold time expired long ago, so nothing starts out revealed.
    /// </summary>
    private DateTime captionRevealedAt = DateTime.MinValue;
    private DateTime panelRevealedAt = DateTime.MinValue;
    private DateTime lastFadeTick = DateTime.UtcNow;
    /// <summary>
    /// Records which caption button received the mouse down. The release then acts only on that
    /// same button, and the hover highlight stays on it.
    /// </summary>
    private CaptionButton pressedCaptionButton = CaptionButton.None;
    private ID2D1Bitmap? captionIcon;
    private IDWriteTextFormat captionTextFormat;
    private ID2D1SolidColorBrush captionBackgroundBrush;
    private ID2D1SolidColorBrush captionForegroundBrush;
    private ID2D1SolidColorBrush captionHoverBrush;
    private ID2D1SolidColorBrush captionCloseHoverBrush;

    /// <summary>
    /// SetMapState replaces it as a whole from another thread. Each frame reads it once into a
    /// local, so a single frame always sees a single state.
    /// </summary>
    private volatile MapState mapState = new MapState();
    /// <summary>
    /// Concurrent because the map thread enqueues clicked ids and another thread dequeues them
    /// through TryDequeueClickedMarker.
    /// </summary>
    private readonly ConcurrentQueue<ulong> clickedMarkers = new();

    private ID2D1Factory factory;
    private IDWriteFactory writeFactory;
    /// <summary>
    /// Created in CreateDeviceResources. It is bound to the window DC each frame, or to the export
    /// surface in ExportMap.
    /// </summary>
    private ID2D1DCRenderTarget? renderTarget;
    /// <summary>
    /// CreateBrushes runs every frame but builds the brushes, bitmaps and caption resources only
    /// the first time.
    /// </summary>
    private bool brushesCreated;

    // Text formats
    private IDWriteTextFormat textFormat;
    private IDWriteTextFormat smallTextFormat;

    // Shared brushes
    private ID2D1SolidColorBrush textBrush;
    private ID2D1SolidColorBrush blackBrush;
    private ID2D1SolidColorBrush shadowBrush;
    private ID2D1SolidColorBrush panelBrush;
    private ID2D1SolidColorBrush borderBrush;
    private ID2D1SolidColorBrush accentBrush;
    private ID2D1SolidColorBrush dimBrush;
    private ID2D1SolidColorBrush goldBrush;

    // Halo: bright at center to transparent at edge
    private ID2D1RadialGradientBrush? haloBrush;

    /// <summary>
    /// Built-in marker images by type, in raw and greyscale form. customBitmaps holds the images
    /// that markers supply themselves, keyed by their IconKey id.
    /// </summary>
    private readonly Dictionary<EntityKind, ID2D1Bitmap> markerBitmaps = new();
    private readonly Dictionary<EntityKind, ID2D1Bitmap> greyMarkerBitmaps = new();
    private readonly Dictionary<ulong, ID2D1Bitmap> customBitmaps = new();
    private ID2D1Bitmap? atlasBitmap;
    /// <summary>
    /// Version of the decoded atlasBitmap. RenderFrame decodes pendingAtlas only when its version
    /// differs from this one.
    /// </summary>
    private ulong atlasVersion;
    private ID2D1Bitmap? blankMapBitmap;
    /// <summary>
    /// SetHotspotAtlas writes this from another thread as a single object, so the version and the
    /// bytes are always read as a matching pair.
    /// </summary>
    private volatile AtlasUpdate? pendingAtlas;

    // ---- native window ----
    private nint hwnd;
    private ushort classAtom;
    /// <summary>
    /// A fresh Guid per instance keeps the registered class name unique, so a second MapWindow does
    /// not collide with an earlier registration.
    /// </summary>
    private readonly string className = "MapsterMapWindow_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Holds the delegate whose function pointer is registered as the window procedure. Without
    /// this reference the garbage collector could free the delegate while Windows still calls it.
    /// </summary>
    private WndProcDelegate? wndProc;
    private float clientWidth;
    private float clientHeight;
    /// <summary>
    /// Physical pixels per DIP: the window DPI divided by 96, times the user UI scale. At 144 DPI
    /// and a UI scale of 1.25 it is 1.875.
    /// </summary>
    private float dpiScale = 1f;
    private volatile bool alwaysOnTop;
    private nint iconHandle;

    // ---- export ----
    private bool exporting;
    private volatile string? pendingExportPath;
    private volatile bool exportDialogOpen;

    // ---- view state ----
    private double zoom = 1d;
    /// <summary>
    /// Screen position, in DIPs, of the map's origin. DrawMap sets it every frame, and a map point
    /// is drawn at origin plus ToMapPoint.
    /// </summary>
    private float originX;
    private float originY;
    /// <summary>
    /// Offset of the view from the player-centred position, in DIPs. Dragging sets it, and DrawMap
    /// clears it once the player moves.
    /// </summary>
    private float panX;
    private float panY;
    /// <summary>
    /// Player position at the moment the pan was made. Each frame compares it with the current
    /// position to detect movement.
    /// </summary>
    private float panAnchorX;
    private float panAnchorY;
    private float mouseX;
    private float mouseY;
    /// <summary>
    /// Where the left button went down. It is the drag start, and on release it tells a click from
    /// a drag.
    /// </summary>
    private float mouseDownX;
    private float mouseDownY;
    private bool mouseInside;
    /// <summary>
    /// The last dpiScale written to the log, so a scale change is logged once rather than every
    /// frame.
    /// </summary>
    private float lastLoggedDpiScale;
    private float panStartX;
    private float panStartY;
    private bool dragging;
    private string filterText = "";
    private bool filterFocused;
    private bool filterOnly;
    private bool optionsExpanded;
    /// <summary>
    /// Index into drawnMarkers of the marker nearest the cursor this frame, or -1 when there is
    /// none. hoveredId holds that marker's id, or 0.
    /// </summary>
    private int hoveredIndex = -1;
    private ulong hoveredId;
    private float hoveredDistanceSq;
    /// <summary>
    /// Rebuilt while the panel is drawn and tested by HandleClick on the next mouse press, so a
    /// click always uses the layout of the last drawn frame.
    /// </summary>
    private readonly List<HitRegion> hitRegions = new();
    /// <summary>
    /// The markers drawn this frame with their screen positions. The hover pass, the links and the
    /// labels, all drawn after the marker loop, read from it.
    /// </summary>
    private readonly List<DrawnMarker> drawnMarkers = new();

    // ---- path geometry cache ----
    private readonly Dictionary<Vector3[], CachedPath> pathCache = new();
    /// <summary>
    /// The state values and zoom that the cached geometries were built for.
    /// InvalidatePathCacheIfMoved compares the current values against these.
    /// </summary>
    private double cachedZoom;
    private int cachedBlockX;
    private int cachedBlockY;
    private int cachedOriginX;
    private int cachedOriginY;
    private float cachedMapScale;
    /// <summary>
    /// One solid brush per 0xRRGGBB path colour, created on first use and disposed with the other
    /// resources.
    /// </summary>
    private readonly Dictionary<uint, ID2D1SolidColorBrush> colorBrushes = new();
    /// <summary>
    /// Reused scratch list for PrunePathCache, which cannot remove entries while it enumerates the
    /// cache's keys.
    /// </summary>
    private readonly List<Vector3[]> stalePaths = new();

    /// <summary>
    /// Fetched once and kept. The class style includes CS_OWNDC, so the window owns a private DC
    /// that stays valid.
    /// </summary>
    private nint windowDc;
    private string windowTitle = "Mapster";
    /// <summary>
    /// Zero until GetLineHeight measures it once.
    /// </summary>
    private float lineHeight;

    // ---- crowdsourced marker separation ----
    private readonly List<Vector2> separationPositions = new();
    private readonly List<float> separationSizes = new();
    private Vector2[] separationOffsets = Array.Empty<Vector2>();
    private Vector2[] separationInput = Array.Empty<Vector2>();

    /// <summary>
    /// Measured label widths, with one cache per text format, so each distinct name is laid out
    /// only once.
    /// </summary>
    private readonly Dictionary<string, float> smallTextWidths = new();
    private readonly Dictionary<string, float> largeTextWidths = new();

    // ---- UI scale slider ----
    private bool draggingScaleSlider;
    /// <summary>
    /// Track position and width recorded by the last DrawUiScaleSlider call. SliderValueAt maps the
    /// mouse x through them.
    /// </summary>
    private float sliderLeft;
    /// <summary>
    /// The value shown while the slider is dragged. It becomes the setting only when the button is
    /// released.
    /// </summary>
    private float sliderValue = 1f;
    private float sliderWidth = 1f;

    /// <summary>
    /// Refreshed from state.CrowdsourceEnabled each time the panel is drawn. It gates the Crowdsourced checkbox
    /// and its action.
    /// </summary>
    private volatile bool crowdsourcedAllowed;

    /// <summary>
    /// settings comes from MapViewSettings.Load(gameDir), and a stored zoom of zero or less falls back to 1. No
    /// window or thread exists until Show.
    /// </summary>
    public MapWindow(string gameDir)
    {
        this.gameDir = gameDir;
        settings = MapViewSettings.Load(gameDir);
        zoom = settings.Zoom <= 0f ? 1d : settings.Zoom;
    }

    /// <summary>Whether the window is currently requested to be visible.</summary>
    public bool IsVisible => visibleRequested;

    /// <summary>Points the window at the current map state; null falls back to the empty state.</summary>
    public void SetMapState(MapState state)
    {
        mapState = state ?? new MapState();
    }

    /// <summary>Marker ids clicked in the window, for the UI thread to pick up.</summary>
    public bool TryDequeueClickedMarker(out ulong id)
    {
        return clickedMarkers.TryDequeue(out id);
    }

    /// <summary>
    /// Sets the requests first, then starts the thread if needed. The loop shows and raises the
    /// window on its next pass, even when it is already visible.
    /// </summary>
    public void Show()
    {
        visibleRequested = true;
        raiseRequested = true;
        EnsureThread();
    }

    /// <summary>
    /// Only clears the request. The map thread hides the window on its next pass and keeps running.
    /// </summary>
    public void Hide()
    {
        visibleRequested = false;
    }

    public void Toggle()
    {
        if (visibleRequested)
        {
            Hide();
            return;
        }

        Show();
    }

    /// <summary>
    /// Asks the loop to stop and waits up to 2 seconds. The thread's finally block saves pending
    /// settings and releases the window and Direct2D resources. A thread that takes longer is not
    /// waited for again, and as a background thread it does not keep the process alive.
    /// </summary>
    public void Dispose()
    {
        stopRequested = true;

        try { thread?.Join(2000); } catch { }

        thread = null;
    }

    private void EnsureThread()
    {
        // One thread per instance: later Show calls only set the requests.
        if (thread != null)
        {
            return;
        }

        thread = new Thread(ThreadMain) { IsBackground = true, Name = "MapsterD2D" };
        // The apartment must be set before Start. The thread runs ThreadMain, which owns the
        // window and every Direct2D object. Apartments exist only on Windows; elsewhere the thread
        // starts as it is and ThreadMain logs that the window can't be created.
        if (OperatingSystem.IsWindows())
            thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    private void Log(string message)
    {
        try
        {
            // Errors while writing the log are swallowed, so logging never interrupts drawing or
            // teardown.
            File.AppendAllText(Path.Combine(gameDir, "mapster_d2d.log"), $"{DateTime.Now:HH:mm:ss.fff} {message}\n");
        }
        catch { }
    }

    /// <summary>Footer Folder button: open the map's folder in the OS file manager.</summary>
    private void OpenMapsFolder()
    {
        // The folder comes from mapState.PathsFolder. A null or empty value makes the button do nothing.
        var folder = mapState.PathsFolder;

        if (string.IsNullOrEmpty(folder))
        {
            return;
        }

        try
        {
            // The folder is created first, so the file manager opens a directory that exists.
            Directory.CreateDirectory(folder);

            // The path is quoted so that a folder name with spaces is passed as one argument.
            Process.Start(new ProcessStartInfo("explorer.exe", $"\"{folder}\"") { UseShellExecute = true })?.Dispose();
        }
        catch (Exception exception)
        {
            Log("OpenPathsFolder failed: " + exception.Message);
        }
    }

    private void ThreadMain()
    {
        try
        {
            // The order matters. DPI awareness is set before the window is created, the window
            // exists before the device resources (which read its client rect), and the message
            // loop runs last.
            Log("thread start");

            // A failure here is ignored, and the window then uses the process's DPI awareness.
            try { SetThreadDpiAwarenessContext(DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2); } catch { }

            CreateNativeWindow();
            Log($"window created hwnd=0x{hwnd.ToInt64():X}");
            CreateDeviceResources();
            Log("d2d init done");
            MessageLoop();
        }
        catch (Exception exception)
        {
            Log($"THREADMAIN crashed: {exception}");
            Console.WriteLine($"Mapster D2D window thread crashed: {exception}");
        }
        finally
        {
            // Teardown runs even after a crash: first a forced settings save, then the Direct2D
            // resources, the icon, the window and the class. Each step is guarded so one failure
            // does not skip the rest.
            try { SaveSettingsIfDue(true); } catch { }

            try { DisposeResources(); } catch { }

            try { if (iconHandle != 0) DestroyIcon(iconHandle); } catch { }

            try { if (hwnd != 0) DestroyWindow(hwnd); } catch { }

            try { if (classAtom != 0) UnregisterClassW(className, GetModuleHandleW(null)); } catch { }
        }
    }

    private void RenderSafe()
    {
        // Nothing is drawn while the window is hidden or stopping, and the rendering flag stops a
        // nested call.
        if (rendering || !windowShown || stopRequested)
        {
            return;
        }

        rendering = true;

        try
        {
            RenderFrame();
            renderFailures = 0;
        }
        catch (Exception exception)
        {
            // Only the first failure of a run is logged, so a lasting error does not flood the
            // log.
            if (renderFailures++ == 0)
            {
                Log($"RenderFrame error: {exception}");
            }

            // After 31 consecutive failures the window is requested hidden, and the message loop
            // hides it on its next pass.
            if (renderFailures > 30)
            {
                visibleRequested = false;

                Log("too many render failures; hiding window");
            }
        }
        finally
        {
            rendering = false;
        }
    }

    private void MessageLoop()
    {
        var clock = Stopwatch.StartNew();

        while (!stopRequested)
        {
            // PeekMessage does not block, so the loop keeps drawing at its own pace. All queued
            // messages are dispatched before each frame.
            while (PeekMessageW(out var msg, 0, 0, 0, PM_REMOVE))
            {
                // WM_QUIT comes from PostQuitMessage in WM_DESTROY. It ends the loop, and
                // ThreadMain's finally block then tears down.
                if (msg.Message == WM_QUIT)
                {
                    return;
                }

                TranslateMessage(ref msg);
                DispatchMessageW(ref msg);
            }

            // The raise request is read and cleared in one place, so a Show from another thread
            // raises the window once.
            var raise = raiseRequested;
            raiseRequested = false;

            // Acts when the shown state differs from the request, or when a raise is pending and
            // the window should be visible. A hidden window is never raised.
            if (visibleRequested != windowShown || raise && visibleRequested)
            {
                if (visibleRequested)
                {
                    ShowAndRaise();
                }
                else
                {
                    ShowWindow(hwnd, SW_HIDE);
                }

                windowShown = visibleRequested;
            }

            if (windowShown)
            {
                RenderSafe();
            }

            // Runs on every pass, visible or not, so a debounced change is written once it has
            // been quiet long enough.
            SaveSettingsIfDue();

            // 16ms floor ~60fps
            var elapsed = clock.Elapsed.TotalMilliseconds;

            // Frame pacing: a pass that took 5 ms sleeps for 11 ms, and a pass longer than 16 ms
            // does not sleep at all.
            if (elapsed < 16d)
            {
                Thread.Sleep((int)(16d - elapsed));
            }

            clock.Restart();
        }
    }

    private void MarkSettingsDirty()
    {
        // Each call restarts the quiet period, so a burst of changes ends in a single save.
        settingsDirty = true;
        settingsDirtySince = DateTime.UtcNow;
    }

    /// <summary>Saves the settings once they have been quiet for <see cref="SettingsSaveDelay"/>, or at once when forced.</summary>
    private void SaveSettingsIfDue(bool force = false)
    {
        if (!settingsDirty)
        {
            return;
        }

        // An unforced save waits until 500 ms have passed since the last change. ThreadMain forces
        // a save on exit.
        if (!force && DateTime.UtcNow - settingsDirtySince < SettingsSaveDelay)
        {
            return;
        }

        // The flag is cleared before the call, so a failing call is logged once and not retried on
        // every loop pass.
        settingsDirty = false;

        try
        {
            settings.Save();
        }
        catch (Exception exception)
        {
            Log("settings save failed: " + exception.Message);
        }
    }

    /// <summary>Ingest the UI thread's map atlas.</summary>
    /// <param name="version">The atlas version; this side only rebuilds the bitmap when it changes.</param>
    /// <param name="pngBytes">Null when there is no atlas.</param>
    public void SetHotspotAtlas(ulong version, byte[] pngBytes)
    {
        // Compares with the pending update rather than the decoded one, so handing over the same
        // version again allocates nothing.
        var current = pendingAtlas;

        if ((long)(current == null ? 0UL : current.Version) == (long)version)
        {
            return;
        }

        // A version of 0 or null bytes leaves no pending update, and RenderFrame keeps whatever
        // atlasBitmap it has already decoded. A pending update that is replaced before the map
        // thread reads it is never decoded.
        pendingAtlas = version != 0 && pngBytes != null
            ? new AtlasUpdate
            {
                Version = version,
                Png = pngBytes
            }
            : null;
    }

    // ---- custom caption ----

    private void CreateCaptionResources()
    {
        // Created on the first frame through CreateBrushes. DrawCaption sets their opacity to
        // captionOpacity every time it runs.
        captionBackgroundBrush = renderTarget!.CreateSolidColorBrush(new Color4(0.12f, 0.13f, 0.16f, 0.95f));
        captionForegroundBrush = renderTarget.CreateSolidColorBrush(new Color4(0.85f, 0.85f, 0.87f, 1f));
        captionHoverBrush = renderTarget.CreateSolidColorBrush(new Color4(1f, 1f, 1f, 0.12f));
        captionCloseHoverBrush = renderTarget.CreateSolidColorBrush(new Color4(0.77f, 0.17f, 0.11f, 1f));
        // The same embedded image that SetWindowIcon uses. If it fails to decode, captionIcon
        // stays null and the title starts further left.
        captionIcon = CreateBitmap(Assembly.GetExecutingAssembly().GetResourceBytes("CalroZo.Mapster.images.MapsterRound.png"));
        captionTextFormat = writeFactory.CreateTextFormat("Segoe UI", 13f);
        captionTextFormat.WordWrapping = WordWrapping.NoWrap;
    }

    private void DisposeCaptionResources()
    {
        captionBackgroundBrush?.Dispose();
        captionForegroundBrush?.Dispose();
        captionHoverBrush?.Dispose();
        captionCloseHoverBrush?.Dispose();
        captionIcon?.Dispose();
        captionIcon = null;
        captionTextFormat?.Dispose();
    }

    /// <summary>Applies the frame style for the current HideWindowBar setting and makes Windows recalculate the frame.</summary>
    private void ApplyWindowFrame()
    {
        try
        {
            // The DWM dark-mode attribute is set to follow HideWindowBar, and any failure of that
            // call is ignored.
            var value = settings.HideWindowBar ? 1 : 0;
            DwmSetWindowAttribute(hwnd, DWMWA_USE_IMMERSIVE_DARK_MODE, ref value, 4);
        }
        catch { }

        // SWP_FRAMECHANGED makes Windows send WM_NCCALCSIZE again, so switching HideWindowBar
        // takes effect without resizing the window.
        SetWindowPos(hwnd, HWND_TOP, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE | SWP_FRAMECHANGED);
    }

    /// <summary>With the window bar hidden, keeps the client area's top at the window's top so the system caption goes away.</summary>
    private nint HandleNcCalcSize(nint window, nint wParam, nint lParam)
    {
        if (!settings.HideWindowBar)
        {
            // With the window bar shown, Windows computes the standard frame.
            return DefWindowProcW(window, WM_NCCALCSIZE, wParam, lParam);
        }

        // lParam points at the rectangles being sized, and offset 4 is the first rectangle's Top.
        // It is read before the default handling and written back afterwards, so the default left,
        // right and bottom borders remain but the caption height is removed.
        var top = Marshal.ReadInt32(lParam, 4);
        var result = DefWindowProcW(window, WM_NCCALCSIZE, wParam, lParam);

        // A maximized window extends past the monitor by its frame, so the frame height is added
        // back to keep the drawn caption on screen.
        if (IsZoomed(window))
        {
            top += GetFrameHeight(window);
        }

        Marshal.WriteInt32(lParam, 4, top);

        return result;
    }

    /// <summary>GetSystemMetricsForDpi(SM_CYFRAME) + GetSystemMetricsForDpi(SM_CXPADDEDBORDER) at the window's DPI.</summary>
    private static int GetFrameHeight(nint window)
    {
        // 96 is the fallback when GetDpiForWindow fails or returns less, and the metrics are then
        // requested at that DPI.
        uint dpi = 96;

        try { dpi = Math.Max(96u, GetDpiForWindow(window)); } catch { }

        return GetSystemMetricsForDpi(SM_CYFRAME, dpi) + GetSystemMetricsForDpi(SM_CXPADDEDBORDER, dpi);
    }

    /// <summary>Hit test of the client area with the window bar hidden: top resize band, caption drag band, caption buttons.</summary>
    private nint HitTestClient(nint window, nint lParam)
    {
        // When the system caption is in use, the client area has no special regions.
        if (!settings.HideWindowBar)
        {
            return HTCLIENT;
        }

        // The cursor arrives in screen pixels packed as two signed 16-bit values, so monitors to
        // the left of or above the primary one give negative coordinates.
        var pt = new POINT { X = (short)((long)lParam & 0xFFFF), Y = (short)((long)lParam >> 16 & 0xFFFF) };

        ScreenToClient(window, ref pt);

        GetClientRect(window, out var rc);

        // A maximized window has no resize band. Otherwise the top frame-height pixels resize the
        // window, and the corners are two frame heights wide: with an 8 px frame the band is y <
        // 8, and x < 16 within it resizes from the top-left corner.
        if (!IsZoomed(window))
        {
            var frame = GetFrameHeight(window);

            if (pt.Y < frame)
            {
                if (pt.X < frame * 2)
                {
                    return HTTOPLEFT;
                }

                if (pt.X >= rc.Right - frame * 2)
                {
                    return HTTOPRIGHT;
                }

                return HTTOP;
            }
        }

        // The rest of the test works in DIPs, the units the caption is drawn in.
        var x = ToDip(pt.X);
        var y = ToDip(pt.Y);

        if (y >= CaptionHeight)
        {
            return HTCLIENT;
        }

        // Empty caption space drags the window. Over a button the point stays client, so the
        // button receives the press.
        if (CaptionButtonAt(x, y) == CaptionButton.None)
        {
            return HTCAPTION;
        }

        return HTCLIENT;
    }

    /// <summary>The caption button under the given client point, counted from the right edge: Close, Maximize, Minimize.</summary>
    private CaptionButton CaptionButtonAt(float x, float y)
    {
        if (y < 0f || y >= CaptionHeight)
        {
            return CaptionButton.None;
        }

        // Buttons are counted from the right edge. With clientWidth 800, x = 780 gives index 0
        // (Close), 720 gives 1 (Maximize), 670 gives 2 (Minimize), and 650 gives 3, which is no
        // button.
        var index = (int)((clientWidth - x) / CaptionButtonWidth);

        var result = index switch
        {
            0 => CaptionButton.Close,
            1 => CaptionButton.Maximize,
            2 => CaptionButton.Minimize,
            _ => CaptionButton.None,
        };

        return result;
    }

    private bool PressCaptionButton(float x, float y)
    {
        // An invisible caption takes no clicks, so the top of the map can still be dragged while
        // the caption is faded out.
        if (captionOpacity <= 0f)
        {
            return false;
        }

        pressedCaptionButton = CaptionButtonAt(x, y);

        return pressedCaptionButton != CaptionButton.None;
    }

    private bool ReleaseCaptionButton(float x, float y)
    {
        var pressed = pressedCaptionButton;
        pressedCaptionButton = CaptionButton.None;

        if (pressed == CaptionButton.None)
        {
            return false;
        }

        // Releasing away from the pressed button cancels it, but the release still counts as
        // handled so the map does not treat it as a click.
        if (CaptionButtonAt(x, y) != pressed)
        {
            return true;
        }

        uint action;

        switch (pressed)
        {
            case CaptionButton.Minimize:
                action = SC_MINIMIZE;
                break;
            case CaptionButton.Maximize:
                // The middle button toggles: it restores the window when maximized and maximizes
                // it otherwise.
                action = IsZoomed(hwnd) ? SC_RESTORE : SC_MAXIMIZE;
                break;
            default:
                action = SC_CLOSE;
                break;
        }

        // Posted rather than called, so the command runs after this mouse handler returns. Windows
        // then handles it like a click on a system caption button.
        PostMessageW(hwnd, WM_SYSCOMMAND, (nint)action, 0);

        return true;
    }

    private bool TryGetCursorClientPos(out float outX, out float outY)
    {
        outX = outY = 0f;

        if (!GetCursorPos(out var cursor))
        {
            return false;
        }

        // The cursor counts only when the window directly under it belongs to this window. Another
        // window lying on top therefore hides the cursor from the fades and the caption hover.
        if (GetAncestor(WindowFromPoint(cursor), GA_ROOT) != hwnd)
        {
            return false;
        }

        ScreenToClient(hwnd, ref cursor);
        outX = ToDip(cursor.X);
        outY = ToDip(cursor.Y);

        return true;
    }

    /// <summary>Advances the caption and panel fades; both stay fully shown/hidden when the window bar is not hidden.</summary>
    private void UpdateFades(float panelHeight)
    {
        var now = DateTime.UtcNow;
        // The time step is capped at 0.1 s, so after a stall a fade moves at most two thirds of
        // its range in one frame.
        var delta = (float)Math.Clamp((now - lastFadeTick).TotalSeconds, 0d, 0.1);
        lastFadeTick = now;

        if (!settings.HideWindowBar)
        {
            // With the system caption shown, the drawn caption is never visible and the panel is
            // always fully shown.
            captionOpacity = 0f;
            panelOpacity = 1f;
            return;
        }

        var hasCursor = TryGetCursorClientPos(out _, out var cursorY);

        // The caption is revealed while the cursor is near the top edge, and kept revealed while
        // one of its buttons is held down.
        if (hasCursor && cursorY < CaptionRevealBand || pressedCaptionButton != CaptionButton.None)
        {
            captionRevealedAt = now;
        }

        // The panel is revealed when the cursor is near the bottom edge, when it is over an
        // already visible panel (including the slack), while the filter box has focus, or while
        // the slider is being dragged.
        if (hasCursor && (cursorY >= clientHeight - PanelRevealBand || panelOpacity > 0f && cursorY >= clientHeight - panelHeight - PanelRevealSlack) || filterFocused || draggingScaleSlider)
        {
            panelRevealedAt = now;
        }

        // Example: with a 16 ms frame, step = 0.016 / 0.15 ≈ 0.107, so a full fade takes about 10
        // frames.
        var step = delta / FadeSeconds;
        captionOpacity = StepFade(captionOpacity, captionRevealedAt, now, step);
        panelOpacity = StepFade(panelOpacity, panelRevealedAt, now, step);
    }

    private float StepFade(float value, DateTime revealedAt, DateTime now, float step)
    {
        // The value rises while the last reveal is more recent than FadeHoldSeconds and falls
        // otherwise. While exporting is set, it always falls.
        var rising = !exporting && (now - revealedAt).TotalSeconds < FadeHoldSeconds;
        return Math.Clamp(value + (rising ? step : -step), 0f, 1f);
    }

    private void DrawCaption()
    {
        if (captionOpacity <= 0f)
        {
            return;
        }

        // The cursor is read from the system rather than from mouseX and mouseY. The caption's
        // drag area is non-client, so no client mouse messages arrive while the cursor is over it.
        var hasCursor = TryGetCursorClientPos(out var cursorX, out var cursorY);
        var opacity = captionOpacity;

        // All caption brushes share the fade opacity, and the icon receives it through DrawBitmap.
        captionBackgroundBrush.Opacity = opacity;
        captionForegroundBrush.Opacity = opacity;
        captionHoverBrush.Opacity = opacity;
        captionCloseHoverBrush.Opacity = opacity;

        renderTarget!.FillRectangle(new Rect(0f, 0f, clientWidth, CaptionHeight), captionBackgroundBrush);

        var textX = 8f;

        if (captionIcon != null)
        {
            renderTarget.DrawBitmap(captionIcon, new Rect(textX, 7f, 16f, 16f), opacity, BitmapInterpolationMode.Linear, new Rect(0f, 0f, captionIcon.Size.Width, captionIcon.Size.Height));
            textX += 24f;
        }

        // 132 DIPs, three button widths, are kept free for the buttons. The title is clipped to
        // the remaining space, with an 8 DIP gap.
        var buttonsLeft = clientWidth - 132f;
        var textWidth = Math.Max(0f, buttonsLeft - textX - 8f);

        // A long title is cut off at the clip rather than wrapped, because the format uses NoWrap
        // and the layout box is 2000 DIPs wide.
        renderTarget.PushAxisAlignedClip(new Rect(textX, 0f, textWidth, CaptionHeight), AntialiasMode.Aliased);
        renderTarget.DrawText(windowTitle, captionTextFormat, new Rect(textX, 7f, 2000f, 30f), captionForegroundBrush);
        renderTarget.PopAxisAlignedClip();

        var hovered = hasCursor ? CaptionButtonAt(cursorX, cursorY) : CaptionButton.None;

        // While a button is held, only that button can show hover, and only while the cursor is
        // still over it.
        if (pressedCaptionButton != CaptionButton.None && hovered != pressedCaptionButton)
        {
            hovered = CaptionButton.None;
        }

        DrawCaptionButton(CaptionButton.Minimize, buttonsLeft, hovered);
        DrawCaptionButton(CaptionButton.Maximize, buttonsLeft + CaptionButtonWidth, hovered);
        DrawCaptionButton(CaptionButton.Close, buttonsLeft + CaptionButtonWidth * 2f, hovered);
    }

    private void DrawCaptionButton(CaptionButton button, float left, CaptionButton hovered)
    {
        if (button == hovered)
        {
            renderTarget!.FillRectangle(new Rect(left, 0f, CaptionButtonWidth, CaptionHeight), button == CaptionButton.Close ? captionCloseHoverBrush : captionHoverBrush);
        }

        // Glyphs are drawn around the button's centre, 22 DIPs in from its left edge and 15 DIPs
        // down.
        var cx = left + 22f;
        var cy = 15f;

        switch (button)
        {
            case CaptionButton.Minimize:
                renderTarget!.DrawLine(new Vector2(cx - 5f, cy), new Vector2(cx + 5f, cy), captionForegroundBrush, 1f);
                return;
            case CaptionButton.Maximize:
                // When maximized, the glyph is a small square with a second frame offset up and to
                // the right. Otherwise it is a single 10 DIP square.
                if (IsZoomed(hwnd))
                {
                    renderTarget!.DrawRectangle(new Rect(cx - 5f, cy - 3f, 8f, 8f), captionForegroundBrush, 1f);
                    renderTarget.DrawLine(new Vector2(cx - 3f, cy - 5f), new Vector2(cx + 5f, cy - 5f), captionForegroundBrush, 1f);
                    renderTarget.DrawLine(new Vector2(cx + 5f, cy - 5f), new Vector2(cx + 5f, cy + 3f), captionForegroundBrush, 1f);
                    return;
                }

                renderTarget!.DrawRectangle(new Rect(cx - 5f, cy - 5f, 10f, 10f), captionForegroundBrush, 1f);
                return;
            case CaptionButton.Close:
                renderTarget!.DrawLine(new Vector2(cx - 5f, cy - 5f), new Vector2(cx + 5f, cy + 5f), captionForegroundBrush, 1f);
                renderTarget.DrawLine(new Vector2(cx + 5f, cy - 5f), new Vector2(cx - 5f, cy + 5f), captionForegroundBrush, 1f);
                return;
        }
    }

    // ---- device resources ----

    /// <summary>Builds the DC render target and the text formats on the map thread.</summary>
    private void CreateDeviceResources()
    {
        // A single-threaded factory, since all Direct2D work happens on the map thread.
        factory = D2D1.D2D1CreateFactory<ID2D1Factory>(Vortice.Direct2D1.FactoryType.SingleThreaded, DebugLevel.None);
        writeFactory = DWrite.DWriteCreateFactory<IDWriteFactory>(Vortice.DirectWrite.FactoryType.Shared);

        GetClientRect(hwnd, out var rc);

        // The size is read before the render target is created. dpiScale was already set in
        // CreateNativeWindow.
        UpdateClientSize(rc.Right - rc.Left, rc.Bottom - rc.Top);

        // A DPI of 96 × dpiScale makes one drawing unit one DIP, user UI scale included.
        // RenderFrame sets the DPI again every frame.
        var rtProps = new RenderTargetProperties
        {
            Type = RenderTargetType.Default,
            PixelFormat = new Vortice.DCommon.PixelFormat(Vortice.DXGI.Format.B8G8R8A8_UNorm, Vortice.DCommon.AlphaMode.Ignore),
            DpiX = 96f * dpiScale,
            DpiY = 96f * dpiScale,
            Usage = RenderTargetUsage.GdiCompatible
        };

        renderTarget = factory.CreateDCRenderTarget(rtProps);

        // textFormat is used for the hover label and the status messages, and smallTextFormat for
        // marker labels and panel text.
        textFormat = writeFactory.CreateTextFormat("Segoe UI", 15f);
        smallTextFormat = writeFactory.CreateTextFormat("Segoe UI", 13f);
    }

    /// <summary>Shared brush set + halo, marker images and caption resources, created once.</summary>
    private void CreateBrushes()
    {
        // Called every frame, and returns at once after the first successful run.
        if (brushesCreated)
        {
            return;
        }

        textBrush = renderTarget!.CreateSolidColorBrush(new Color4(1f, 1f, 1f, 1f));
        blackBrush = renderTarget.CreateSolidColorBrush(new Color4(0f, 0f, 0f, 1f));
        shadowBrush = renderTarget.CreateSolidColorBrush(new Color4(0f, 0f, 0f, 0.9f));
        panelBrush = renderTarget.CreateSolidColorBrush(new Color4(0.12f, 0.13f, 0.16f, 0.95f));
        borderBrush = renderTarget.CreateSolidColorBrush(new Color4(0.45f, 0.45f, 0.5f, 1f));
        accentBrush = renderTarget.CreateSolidColorBrush(new Color4(0.25f, 0.5f, 0.85f, 1f));
        dimBrush = renderTarget.CreateSolidColorBrush(new Color4(0.6f, 0.6f, 0.62f, 1f));
        goldBrush = renderTarget.CreateSolidColorBrush(new Color4(0.95f, 0.86f, 0.36f, 1f));

        // The gradient is defined around the origin with radius 1. DrawMap moves the centre and
        // sets the radius before each fill, so the colours always span the drawn circle.
        var stops = renderTarget.CreateGradientStopCollection(new[]
        {
            new GradientStop { Position = 0f, Color = new Color4(1f, 0.93f, 0.55f, DimOpacity) },
            new GradientStop { Position = 0.45f, Color = new Color4(1f, 0.86f, 0.35f, 0.45f) },
            new GradientStop { Position = 1f, Color = new Color4(1f, 0.8f, 0.2f, 0f) }
        });

        try
        {
            haloBrush = renderTarget.CreateRadialGradientBrush(new RadialGradientBrushProperties
            {
                Center = default,
                GradientOriginOffset = default,
                RadiusX = 1f,
                RadiusY = 1f
            }, stops);
        }
        finally
        {
            // The stop collection is released once the brush exists, or if creating the brush
            // fails.
            stops.Dispose();
        }

        LoadMarkerImages();
        CreateCaptionResources();

        // Set last, so an exception part-way through leaves the flag false and the next frame runs
        // the whole method again.
        brushesCreated = true;
    }

    /// <summary>Creates the raw and greyscale bitmap of every marker image, and the blank map.</summary>
    private void LoadMarkerImages()
    {
        var asm = Assembly.GetExecutingAssembly();

        foreach (var entry in MarkerImages)
        {
            // A missing resource gives null bytes, CreateBitmap then returns null, and that type
            // simply gets no entry.
            var png = asm.GetResourceBytes("CalroZo.Mapster.images." + entry.FileName);

            var raw = CreateBitmap(png);

            if (raw != null)
            {
                markerBitmaps[entry.Type] = raw;
            }

            // The same PNG is decoded twice: once unchanged and once converted to grey.
            var greyscale = CreateBitmap(png, greyscale: true);

            if (greyscale != null)
            {
                greyMarkerBitmaps[entry.Type] = greyscale;
            }
        }

        blankMapBitmap = CreateBitmap(asm.GetResourceBytes("CalroZo.Mapster.images.blank_map.png"));
    }

    /// <summary>Decodes PNG bytes into a premultiplied BGRA ID2D1Bitmap, optionally converted to greyscale.</summary>
    private ID2D1Bitmap? CreateBitmap(byte[] pngBytes, bool greyscale = false)
    {
        // Null or empty input, or a missing render target, gives null without logging.
        if (pngBytes == null || pngBytes.Length == 0 || renderTarget == null)
        {
            return null;
        }

        try
        {
            using var stream = new MemoryStream(pngBytes);
            using var source = System.Drawing.Image.FromStream(stream);
            using var bitmap = new System.Drawing.Bitmap(source);

            var lockRect = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);

            var lockMode = greyscale ? System.Drawing.Imaging.ImageLockMode.ReadWrite : System.Drawing.Imaging.ImageLockMode.ReadOnly;

            // Locking as Format32bppPArgb converts any source format to premultiplied 32-bit
            // pixels stored as B, G, R, A in memory, the layout the Direct2D format below expects.
            // Greyscale needs write access because it edits the locked pixels.
            var bitmapData = bitmap.LockBits(lockRect, lockMode, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            try
            {
                if (greyscale)
                {
                    ApplyGreyscale(bitmapData);
                }

                // A DPI of 96 makes the bitmap's size in DIPs equal to its pixel size, which
                // DrawCentered relies on.
                var props = new BitmapProperties(new Vortice.DCommon.PixelFormat(Vortice.DXGI.Format.B8G8R8A8_UNorm, Vortice.DCommon.AlphaMode.Premultiplied), 96f, 96f);

                // The pixels are copied into the Direct2D bitmap here, before UnlockBits runs in
                // the finally block.
                return renderTarget.CreateBitmap(new SizeI(bitmap.Width, bitmap.Height), bitmapData.Scan0, (uint)bitmapData.Stride, props);
            }
            finally
            {
                bitmap.UnlockBits(bitmapData);
            }
        }
        catch (Exception exception)
        {
            // Any decode failure is logged with the input size and returns null, and callers then
            // skip the image.
            Log($"CreateBitmap failed ({pngBytes.Length} bytes): {exception.Message}");

            return null;
        }
    }

    /// <summary>In-place: rewrite each BGR pixel with its luma (29B+150G+77R)>>8, leaving alpha untouched.</summary>
    private static void ApplyGreyscale(System.Drawing.Imaging.BitmapData bitmapData)
    {
        // Works on a managed copy of the whole locked buffer and writes it back afterwards. Rows
        // are stepped by Stride, which may be larger than Width × 4.
        var byteCount = bitmapData.Stride * bitmapData.Height;
        var pixels = new byte[byteCount];

        Marshal.Copy(bitmapData.Scan0, pixels, 0, byteCount);

        for (var row = 0; row < bitmapData.Height; row++)
        {
            var offset = row * bitmapData.Stride;

            for (var col = 0; col < bitmapData.Width; col++)
            {
                // The weights sum to 256, so white stays 255 and a premultiplied channel never
                // exceeds its alpha. Pure red (B 0, G 0, R 255) becomes 255 × 77 >> 8 = 76.
                var luma = (byte)((pixels[offset] * 29 + pixels[offset + 1] * 150 + pixels[offset + 2] * 77) >> 8);

                pixels[offset] = luma;
                pixels[offset + 1] = luma;
                pixels[offset + 2] = luma;
                offset += 4;
            }
        }

        Marshal.Copy(pixels, 0, bitmapData.Scan0, byteCount);
    }

    /// <summary>
    /// Returns null when the image did not load, and callers then skip drawing.
    /// </summary>
    private ID2D1Bitmap? GetMarkerBitmap(EntityKind type) =>
        markerBitmaps.TryGetValue(type, out var bitmap) ? bitmap : null;

    /// <summary>Greyscale marker bitmap, or the raw one when there is no greyscale version.</summary>
    private ID2D1Bitmap? GetGreyMarkerBitmap(EntityKind type) =>
        greyMarkerBitmaps.TryGetValue(type, out var bitmap) ? bitmap : GetMarkerBitmap(type);

    /// <summary>
    /// Runs on the map thread from ThreadMain's finally block. Every bitmap, brush and geometry is
    /// released before the render target that created it, and the factories go last.
    /// </summary>
    private void DisposeResources()
    {
        foreach (var entry in markerBitmaps.Values)
        {
            entry?.Dispose();
        }

        markerBitmaps.Clear();

        foreach (var entry in greyMarkerBitmaps.Values)
        {
            entry?.Dispose();
        }

        greyMarkerBitmaps.Clear();

        foreach (var entry in customBitmaps.Values)
        {
            entry?.Dispose();
        }

        customBitmaps.Clear();

        atlasBitmap?.Dispose();
        atlasBitmap = null;

        blankMapBitmap?.Dispose();
        blankMapBitmap = null;

        textFormat?.Dispose();
        smallTextFormat?.Dispose();
        textBrush?.Dispose();
        blackBrush?.Dispose();
        shadowBrush?.Dispose();
        panelBrush?.Dispose();
        borderBrush?.Dispose();
        accentBrush?.Dispose();
        dimBrush?.Dispose();
        goldBrush?.Dispose();
        haloBrush?.Dispose();
        haloBrush = null;

        DisposeCaptionResources();

        foreach (var entry in pathCache.Values)
        {
            entry.Geometry?.Dispose();
        }

        pathCache.Clear();

        DisposeColorBrushes();

        renderTarget?.Dispose();
        renderTarget = null;

        writeFactory?.Dispose();
        factory?.Dispose();
    }

    /// <summary>The user's UI scale, 1 when the stored value is unusable.</summary>
    private float GetUserUiScale()
    {
        var value = settings.UiScale;

        // NaN, infinity, and values of zero or less fall back to 1. Other values are clamped, so a
        // stored 3 becomes 2.5.
        return !float.IsFinite(value) || !(value > 0f)
            ? 1f
            : Math.Clamp(value, MinUiScale, MaxUiScale);
    }

    private void SetUserUiScale(float value)
    {
        // Clamped the same way as in GetUserUiScale. An unchanged value neither dirties the
        // settings nor logs. The new scale reaches dpiScale on the next frame through
        // UpdateDpiScale.
        value = Math.Clamp(value, MinUiScale, MaxUiScale);

        if (value == settings.UiScale)
        {
            return;
        }

        settings.UiScale = value;
        MarkSettingsDirty();
        Log($"user ui scale -> {value:0.##}");
    }

    /// <summary>Client pixels are physical at the current DPI, while the layout math is in DIPs.</summary>
    private float ToDip(int physicalPixels) => physicalPixels / dpiScale;

    /// <summary>
    /// Sizes in DIPs never drop below 1, so even a zero-sized client area gives a positive width
    /// and height.
    /// </summary>
    private void UpdateClientSize(int physicalClientWidth, int physicalClientHeight)
    {
        clientWidth = Math.Max(1f, ToDip(physicalClientWidth));
        clientHeight = Math.Max(1f, ToDip(physicalClientHeight));
    }

    private void UpdateDpiScale()
    {
        try
        {
            // GetDpiForWindow returns 0 on failure, which keeps the previous scale.
            var dpi = GetDpiForWindow(hwnd);

            if (dpi > 0) dpiScale = dpi / 96f * GetUserUiScale();
        }
        catch { }
    }

    /// <summary>Registers the window class and creates the window at the saved placement.</summary>
    private void CreateNativeWindow()
    {
        var hInstance = GetModuleHandleW(null);

        // Stored in the field first, so the delegate outlives this method.
        wndProc = WndProc;

        // The class name string is copied into unmanaged memory because the structure holds a
        // pointer to it.
        var windowClass = new WNDCLASSEXW
        {
            Size = (uint)Marshal.SizeOf<WNDCLASSEXW>(),
            Style = CS_HREDRAW | CS_VREDRAW | CS_OWNDC,
            WndProc = Marshal.GetFunctionPointerForDelegate(wndProc),
            Instance = hInstance,
            Cursor = LoadCursorW(0, IDC_ARROW),
            ClassName = Marshal.StringToHGlobalUni(className)
        };

        classAtom = RegisterClassExW(ref windowClass);

        // int.MinValue marks a position that was never saved. CW_USEDEFAULT has the same value, so
        // Windows chooses the position.
        var x = settings.WindowX == int.MinValue ? CW_USEDEFAULT : settings.WindowX;
        var y = settings.WindowY == int.MinValue ? CW_USEDEFAULT : settings.WindowY;
        // A missing saved size falls back to 760 × 800.
        var w = settings.WindowW > 0 ? settings.WindowW : 760;
        var h = settings.WindowH > 0 ? settings.WindowH : 800;

        hwnd = CreateWindowExW(
            0u,
            className,
            "Mapster",
            WS_OVERLAPPEDWINDOW,
            x,
            y,
            w,
            h,
            0,
            0,
            hInstance,
            0);

        // Needs the window handle, so the scale is known only after the window is created.
        UpdateDpiScale();
        Log($"ui scale at creation: {dpiScale:0.##}");

        // Example: at dpiScale 1.5 the default 760 × 800 becomes 1140 × 1200 pixels. A saved size
        // is already in pixels and is left unchanged.
        if (settings.WindowX == int.MinValue && dpiScale != 1f)
        {
            // First spawn: the default size is in DIPs, scale it to the monitor.
            SetWindowPos(hwnd, HWND_TOP, 0, 0, (int)(w * dpiScale), (int)(h * dpiScale), SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE);
        }

        SetWindowIcon();
        ApplyWindowFrame();
    }

    /// <summary>Shows the window without activating it and brings it to the front, leaving it topmost only when requested.</summary>
    private void ShowAndRaise()
    {
        // The window is shown only when hidden or minimized, and never activated, so keyboard
        // focus stays where it was.
        if (!IsWindowVisible(hwnd) || IsIconic(hwnd))
        {
            ShowWindow(hwnd, SW_SHOWNOACTIVATE);
        }

        // Setting topmost and then non-topmost raises the window above the others without
        // activating it. The second step is skipped when always-on-top was requested.
        SetWindowPos(hwnd, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);

        if (!alwaysOnTop)
        {
            SetWindowPos(hwnd, HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
        }
    }

    /// <summary>
    /// The value is also stored for ShowAndRaise. Before the window exists, only the flag is kept.
    /// </summary>
    public void SetAlwaysOnTop(bool value)
    {
        alwaysOnTop = value;

        if (hwnd == 0)
        {
            return;
        }

        SetWindowPos(hwnd, value ? HWND_TOPMOST : HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
    }

    /// <summary>Save position/size only when visible and not minimized.</summary>
    private void CaptureWindowPlacement()
    {
        // A minimized window's rectangle is its minimized placeholder, so recording it would lose
        // the real placement.
        if (hwnd == 0 || !IsWindowVisible(hwnd) || IsIconic(hwnd))
        {
            return;
        }

        if (!GetWindowRect(hwnd, out var rect))
        {
            return;
        }

        var width = rect.Right - rect.Left;
        var height = rect.Bottom - rect.Top;

        if (width <= 0 || height <= 0)
        {
            return;
        }

        // Placement messages arrive often, and unchanged values do not mark the settings dirty.
        if (settings.WindowX == rect.Left && settings.WindowY == rect.Top && settings.WindowW == width && settings.WindowH == height)
        {
            return;
        }

        settings.WindowX = rect.Left;
        settings.WindowY = rect.Top;
        settings.WindowW = width;
        settings.WindowH = height;

        MarkSettingsDirty();
    }

    private void SetWindowIcon()
    {
        try
        {
            var png = Assembly.GetExecutingAssembly().GetResourceBytes("CalroZo.Mapster.images.MapsterRound.png");

            if (png == null || hwnd == 0)
            {
                return;
            }

            using var bitmap = new System.Drawing.Bitmap(new MemoryStream(png));

            // The icon handle is kept in iconHandle and destroyed in ThreadMain's finally block
            // after the window is gone.
            iconHandle = bitmap.GetHicon();

            // wParam 0 sets the small icon and 1 the big icon, both from the same image.
            SendMessageW(hwnd, WM_SETICON, 0, iconHandle);
            SendMessageW(hwnd, WM_SETICON, 1, iconHandle);
        }
        catch (Exception exception)
        {
            Log("SetWindowIcon failed: " + exception.Message);
        }
    }

    private nint WndProc(nint window, uint msg, nint wParam, nint lParam)
    {
        try
        {
            switch (msg)
            {
                case WM_SIZE:
                    // lParam holds the new client size in physical pixels as two 16-bit words.
                    // Drawing immediately keeps the content in step while the user drags the
                    // window edge.
                    UpdateClientSize((int)((long)lParam & 0xFFFF), (int)((long)lParam >> 16 & 0xFFFF));
                    RenderSafe();
                    return 0;
                case WM_MOUSEMOVE:
                    {
                        // A leave notification is requested once per entry. WM_MOUSELEAVE then
                        // clears mouseInside, which stops hover detection.
                        if (!mouseInside)
                        {
                            mouseInside = true;

                            var track = new TRACKMOUSEEVENT { Size = (uint)Marshal.SizeOf<TRACKMOUSEEVENT>(), Flags = TME_LEAVE, Window = window };
                            TrackMouseEvent(ref track);
                        }

                        // The coordinates are read as signed 16-bit values because, with capture,
                        // the cursor may be left of or above the client area.
                        mouseX = ToDip((short)((long)lParam & 0xFFFF));
                        mouseY = ToDip((short)((long)lParam >> 16 & 0xFFFF));

                        if (dragging)
                        {
                            // The pan follows the cursor from where the drag started: pressing at
                            // 100 with panX 20 and moving to 130 gives panX 50.
                            panX = panStartX + (mouseX - mouseDownX);
                            panY = panStartY + (mouseY - mouseDownY);
                        }

                        if (draggingScaleSlider)
                        {
                            // Only the preview value changes during the drag. The setting is
                            // written on release.
                            sliderValue = SliderValueAt(mouseX);
                        }

                        return 0;
                    }
                case WM_MOUSELEAVE:
                    mouseInside = false;
                    return 0;
                case WM_NCCALCSIZE:
                    // Only the form with a non-zero wParam carries the rectangles that
                    // HandleNcCalcSize edits. The other form falls through to default handling.
                    if (wParam != 0)
                    {
                        return HandleNcCalcSize(window, wParam, lParam);
                    }

                    break;
                case WM_NCHITTEST:
                    {
                        // Windows resolves the borders and the system caption first, and only
                        // points it reports as client are refined.
                        var hit = DefWindowProcW(window, msg, wParam, lParam);

                        return hit == HTCLIENT ? HitTestClient(window, lParam) : hit;
                    }
                case WM_LBUTTONDOWN:
                    {
                        mouseDownX = ToDip((short)((long)lParam & 0xFFFF));
                        mouseDownY = ToDip((short)((long)lParam >> 16 & 0xFFFF));
                        mouseX = mouseDownX;
                        mouseY = mouseDownY;

                        // Capture keeps mouse messages coming while the button is held outside the
                        // window, so drags and the slider keep working past the edges.
                        SetCapture(window);

                        // Priority order: caption buttons first, then panel controls, then a map
                        // drag. Only the last one sets dragging.
                        if (PressCaptionButton(mouseDownX, mouseDownY))
                        {
                            return 0;
                        }

                        if (!HandleClick(mouseDownX, mouseDownY))
                        {
                            dragging = true;
                            panStartX = panX;
                            panStartY = panY;
                        }

                        return 0;
                    }
                case WM_LBUTTONUP:
                    {
                        var x = ToDip((short)((long)lParam & 0xFFFF));
                        var y = ToDip((short)((long)lParam >> 16 & 0xFFFF));

                        // The map drag also detects clicks on markers, so its state is saved
                        // before being cleared.
                        var wasDragging = dragging;

                        dragging = false;

                        ReleaseCapture();

                        // A caption press consumes its release.
                        if (ReleaseCaptionButton(x, y))
                        {
                            return 0;
                        }

                        // The slider value is taken from the release point and stored through
                        // SetUserUiScale.
                        if (draggingScaleSlider)
                        {
                            draggingScaleSlider = false;

                            SetUserUiScale(SliderValueAt(x));
                        }

                        var deltaX = x - mouseDownX;
                        var deltaY = y - mouseDownY;

                        // a click without a real drag selects the hovered marker
                        if (wasDragging && deltaX * deltaX + deltaY * deltaY < 16f && hoveredId != 0)
                        {
                            // Example: a release 3 DIPs right and 2 DIPs down from the press gives
                            // 13 < 16 and selects the hovered marker, while 5 DIPs away gives 25
                            // and counts as a pan. hoveredId comes from the last drawn frame.
                            clickedMarkers.Enqueue(hoveredId);
                        }

                        return 0;
                    }
                case WM_MOUSEWHEEL:
                    // The high word of wParam is the signed wheel delta. Any upward turn zooms in
                    // by 1.5 and any downward turn zooms out by 1 / 1.5, whatever its size.
                    if ((short)((long)wParam >> 16 & 0xFFFF) > 0)
                    {
                        ZoomBy(1.5);
                    }
                    else
                    {
                        ZoomBy(0.6666666666666666);
                    }

                    return 0;
                case WM_CHAR:
                    if (filterFocused)
                    {
                        // Characters go to the filter box only while it has focus. Otherwise
                        // typing is ignored.
                        HandleChar((char)(long)wParam);
                    }

                    return 0;
                case WM_ERASEBKGND:
                    // Returning 1 tells Windows the background is handled, so it does not erase
                    // the client area between frames.
                    return 1;
                case WM_PAINT:
                    // Drawing is driven by the message loop, so the paint request is only marked
                    // as done.
                    ValidateRect(window, 0);
                    return 0;
                case WM_DPICHANGED:
                    {
                        // The low word of wParam is the new DPI, and the minimum of 1 guards
                        // against zero. The user UI scale is applied on top, as in UpdateDpiScale.
                        dpiScale = Math.Max(1, (int)((long)wParam & 0xFFFF)) / 96f * GetUserUiScale();

                        var suggested = Marshal.PtrToStructure<RECT>(lParam);

                        Log($"dpi changed: ui scale {dpiScale:0.##}, window -> {suggested.Right - suggested.Left}x{suggested.Bottom - suggested.Top}");

                        // Applying the suggested rectangle resizes the window for the new monitor,
                        // and the resulting WM_SIZE updates the client size.
                        SetWindowPos(window, HWND_TOP, suggested.Left, suggested.Top, suggested.Right - suggested.Left, suggested.Bottom - suggested.Top, SWP_NOZORDER | SWP_NOACTIVATE);

                        return 0;
                    }
                case WM_WINDOWPOSCHANGED:
                    // Falls through to the default handler after recording the placement, so
                    // Windows still sends its size and move messages.
                    CaptureWindowPlacement();
                    break;
                case WM_CLOSE:
                    // Closing only hides the window: the window, the thread and the resources
                    // stay, and Show brings it back. The placement is recorded first, while the
                    // window is still visible.
                    CaptureWindowPlacement();
                    visibleRequested = false;
                    ShowWindow(window, SW_HIDE);
                    windowShown = false;
                    return 0;
                case WM_DESTROY:
                    // The quit message ends MessageLoop.
                    PostQuitMessage(0);
                    return 0;
            }
        }
        catch (Exception exception)
        {
            // An exception in any handler is logged, and the message then goes to the default
            // handler.
            Log($"WndProc msg=0x{msg:X} error: {exception.Message}");
        }

        return DefWindowProcW(window, msg, wParam, lParam);
    }

    /// <param name="factor">0.6667/1.5 steps; the zoom stays within 0.1..8.</param>
    private void ZoomBy(double factor)
    {
        var oldZoom = zoom;

        // Example: zoom 6 × 1.5 = 9 is clamped to 8, so scale = 8 / 6 ≈ 1.33. At the 0.1 floor the
        // scale is 1 and nothing moves.
        zoom = Math.Clamp(zoom * factor, 0.1, 8d);

        var scale = (float)(zoom / oldZoom);

        // Scaling the pan by the same ratio as the zoom keeps the same map point at the centre of
        // the window.
        panX *= scale;
        panY *= scale;

        // The new value is kept in settings.Zoom, and the save is debounced.
        settings.Zoom = (float)zoom;

        MarkSettingsDirty();
    }

    // ---- export ----

    /// <summary>"Save PNG": asks for a file off the map thread; the render loop exports once a path comes back.</summary>
    private void BeginExport()
    {
        // Only one dialog or one waiting export at a time; further clicks are ignored.
        if (exportDialogOpen || pendingExportPath != null)
        {
            return;
        }

        var state = mapState;

        // When state.InWorld or state.HasMap is false, the button only logs.
        if (!state.InWorld || !state.HasMap)
        {
            Log("export: no map loaded");
            return;
        }

        // The dialog starts in the folder from state.PathsFolder, or in gameDir when that is empty.
        var initialDirectory = string.IsNullOrEmpty(state.PathsFolder) ? gameDir : state.PathsFolder;
        var fileName = GetExportFileName(state);
        var owner = hwnd;

        // Set before the task starts, so a quick second click is already refused.
        exportDialogOpen = true;

        // Runs on a thread-pool thread so the map window keeps drawing. A chosen path comes back
        // through pendingExportPath, and RenderFrame exports after its next frame.
        Task.Run(() =>
        {
            try
            {
                // The filter string uses embedded NUL separators with a double NUL at the end, the
                // Win32 file-filter format.
                var path = NativeFileDialog.ShowSaveDialog(owner, "Save Map Image", initialDirectory, fileName, "PNG Image\0*.png\0All Files\0*.*\0\0", "png");

                if (path != null)
                {
                    pendingExportPath = path;
                }
            }
            catch (Exception exception)
            {
                Log("export dialog failed: " + exception.Message);
            }
            finally
            {
                // Cleared in the finally block, so a failing dialog does not block later exports.
                exportDialogOpen = false;
            }
        });
    }

    private static string GetExportFileName(MapState state)
    {
        // The name comes from state.AreaName, or "map" when that is blank, and passes through PathFiles.SanitizeName
        // before the extension is added.
        var name = state.AreaName;

        if (string.IsNullOrWhiteSpace(name))
        {
            name = "map";
        }

        return PathFiles.SanitizeName(name) + ".png";
    }

    /// <summary>Renders the whole map at zoom 1 into an offscreen surface and writes it to <paramref name="path"/>.</summary>
    private void ExportMap(string path, MapState state)
    {
        // Every view field the export changes is saved first and restored in the finally block, so
        // the window's next frame looks as before even when the export fails.
        var savedZoom = zoom;
        var savedPanX = panX;
        var savedPanY = panY;
        var savedOriginX = originX;
        var savedOriginY = originY;
        var savedAnchorX = panAnchorX;
        var savedAnchorY = panAnchorY;
        var savedHoveredIndex = hoveredIndex;
        var savedHoveredId = hoveredId;
        var savedHoveredDistance = hoveredDistanceSq;

        try
        {
            // The same readiness checks as DrawMap, plus a decoded map image, so an export never
            // writes a loading message in place of a map.
            if (!state.InWorld || !state.HasMap || !state.HasHeading)
            {
                Log("export: map not ready");
                return;
            }

            if ((state.IsBlank ? blankMapBitmap : atlasBitmap) == null)
            {
                Log("export: map image not uploaded yet");
                return;
            }

            // The image has the map's own pixel size: the blank map bitmap's size, or state.MapWidth ×
            // state.MapHeight. A size of zero or less is refused.
            var exportWidth = state.IsBlank ? (int)blankMapBitmap!.Size.Width : state.MapWidth;
            var exportHeight = state.IsBlank ? (int)blankMapBitmap!.Size.Height : state.MapHeight;

            if (exportWidth <= 0 || exportHeight <= 0)
            {
                Log($"export: bad map size {exportWidth}x{exportHeight}");
                return;
            }

            using (var surface = new DibSurface(exportWidth, exportHeight))
            {
                // Zoom 1 and no pan make one map pixel one output pixel. With exporting set,
                // DrawMap also puts the origin at 0,0 and leaves out the player arrow, the hover,
                // off-screen arrows, blinking, distance fade and isPartyMember markers.
                exporting = true;
                zoom = 1d;
                panX = 0f;
                panY = 0f;

                // The DC from surface.HDC() is bound for this one draw. The window frame has already
                // ended, and the next RenderFrame binds the window DC again.
                renderTarget!.BindDC(surface.HDC(), new Vortice.RawRect(0, 0, exportWidth, exportHeight));
                // 96 DPI makes one DIP one pixel of the surface.
                renderTarget.SetDpi(96f, 96f);
                renderTarget.BeginDraw();
                renderTarget.Clear(new Color4(0.04f, 0.04f, 0.06f, 1f));

                DrawMap(state, exportWidth, exportHeight);

                renderTarget.EndDraw();

                surface.Save(path);

                Log($"export: wrote {path} ({exportWidth}x{exportHeight})");
            }
        }
        catch (Exception exception)
        {
            Log($"export failed: {exception}");
        }
        finally
        {
            exporting = false;
            zoom = savedZoom;
            panX = savedPanX;
            panY = savedPanY;
            originX = savedOriginX;
            originY = savedOriginY;
            panAnchorX = savedAnchorX;
            panAnchorY = savedAnchorY;
            hoveredIndex = savedHoveredIndex;
            hoveredId = savedHoveredId;
            hoveredDistanceSq = savedHoveredDistance;
        }
    }

    // ---- paths ----

    /// <summary>Map position (relative to the map origin) of a path point in world coordinates.</summary>
    private Vector2 ToPathPoint(MapState state, Vector3 point)
    {
        // Example: with state.OriginLandblockX = 2, point.X = 400, state.Scale = 0.5, zoom 2 and state.OffsetX = 10,
        // x = (400 − 320) × 0.5 × 2 + 10 × 2 = 100. Y is subtracted from state.OffsetY × zoom, so
        // larger Y values move up on screen.
        var x = (point.X - 160d * state.OriginLandblockX) * state.Scale * zoom + state.OffsetX * zoom;
        var y = state.OffsetY * zoom - (point.Y - 160d * state.OriginLandblockY) * state.Scale * zoom;

        return new Vector2((float)x, (float)y);
    }

    private bool TryToPathPoint(MapState state, Vector3 point, out Vector2 result)
    {
        result = default;

        // Non-finite input or output is rejected, so a bad point is skipped rather than passed to
        // the geometry sink.
        if (!float.IsFinite(point.X) || !float.IsFinite(point.Y) || !float.IsFinite(point.Z))
        {
            return false;
        }

        var mapped = ToPathPoint(state, point);

        if (!float.IsFinite(mapped.X) || !float.IsFinite(mapped.Y))
        {
            return false;
        }

        result = mapped;

        return true;
    }

    /// <summary>Solid brush for a 0xRRGGBB color, cached per color.</summary>
    private ID2D1SolidColorBrush GetColorBrush(uint color)
    {
        if (colorBrushes.TryGetValue(color, out var brush))
        {
            return brush;
        }

        // Example: 0xFF8000 gives red 1, green 128 / 255 ≈ 0.5 and blue 0. The top byte is ignored
        // and alpha is always 1.
        brush = renderTarget!.CreateSolidColorBrush(new Color4((color >> 16 & 255u) / 255f, (color >> 8 & 255u) / 255f, (color & 255u) / 255f, 1f));
        colorBrushes[color] = brush;

        return brush;
    }

    private void DisposeColorBrushes()
    {
        foreach (var brush in colorBrushes.Values)
        {
            brush.Dispose();
        }

        colorBrushes.Clear();
    }

    /// <summary>Drops every cached path geometry when the map placement or the zoom changed.</summary>
    private void InvalidatePathCacheIfMoved(MapState state)
    {
        // Geometries hold zoomed map coordinates, so any change to these state values or to zoom
        // invalidates all of them. Pan is not part of the key because DrawPaths applies the origin
        // as a transform.
        if (state.OriginLandblockX == cachedBlockX && state.OriginLandblockY == cachedBlockY && state.Scale == cachedMapScale && state.OffsetX == cachedOriginX && state.OffsetY == cachedOriginY && zoom == cachedZoom)
        {
            return;
        }

        foreach (var entry in pathCache.Values)
        {
            entry.Geometry?.Dispose();
        }

        pathCache.Clear();

        // The snapshot is taken after clearing, so the next call with the same values returns at
        // once.
        cachedZoom = zoom;
        cachedBlockX = state.OriginLandblockX;
        cachedBlockY = state.OriginLandblockY;
        cachedOriginX = state.OffsetX;
        cachedOriginY = state.OffsetY;
        cachedMapScale = state.Scale;
    }

    /// <summary>Cached polyline of a path; a growing path is rebuilt at most every 500ms.</summary>
    private ID2D1PathGeometry? GetPathGeometry(MapState state, Vector3[] points, int count)
    {
        // A matching point count returns the cached geometry. A different count also returns it
        // while it is under 500 ms old, so the newest points of a growing path can appear up to
        // half a second late.
        if (pathCache.TryGetValue(points, out var cached))
        {
            if (cached.PointCount == count)
            {
                return cached.Geometry;
            }

            if ((DateTime.UtcNow - cached.CreatedAt).TotalMilliseconds < 500d)
            {
                return cached.Geometry;
            }

            // The old geometry is released here, before the entry is overwritten below.
            cached.Geometry?.Dispose();
        }

        var geometry = factory.CreatePathGeometry();
        var hasFigure = false;

        using (var sink = geometry.Open())
        {
            var start = 0;
            var last = default(Vector2);

            // Leading points that fail TryToPathPoint are skipped, and the first valid point
            // starts the figure.
            while (start < count && !TryToPathPoint(state, points[start], out last))
            {
                start++;
            }

            if (start < count)
            {
                sink.BeginFigure(last, FigureBegin.Hollow);

                for (var i = start + 1; i < count; i++)
                {
                    if (TryToPathPoint(state, points[i], out var point))
                    {
                        var dx = point.X - last.X;
                        var dy = point.Y - last.Y;

                        // A point closer than 1 DIP to the last kept point is dropped, except the
                        // final point, so the line always reaches the end of the path. At zoom 1,
                        // a point 0.6 DIPs from the last kept one is dropped and one 1.2 DIPs away
                        // is kept.
                        if (i == count - 1 || !(dx * dx + dy * dy < MinSegmentLengthSq))
                        {
                            sink.AddLine(point);
                            last = point;
                        }
                    }
                }

                sink.EndFigure(FigureEnd.Open);
                hasFigure = true;
            }

            sink.Close();
        }

        // A path with no valid point caches a null geometry, so nothing is drawn for it and the
        // empty result is not rebuilt every frame.
        if (!hasFigure)
        {
            geometry.Dispose();
        }

        pathCache[points] = new CachedPath
        {
            Geometry = hasFigure ? geometry : null,
            PointCount = count,
            CreatedAt = DateTime.UtcNow
        };

        return hasFigure ? geometry : null;
    }

    private void DrawPaths(MapState state)
    {
        // Invalidation runs first and pruning second, so outdated geometries of both kinds are
        // released before drawing.
        InvalidatePathCacheIfMoved(state);
        PrunePathCache(state);

        // Cached geometries are in map coordinates. The translation places them at the current
        // origin, so panning needs no rebuild.
        renderTarget!.Transform = Matrix3x2.CreateTranslation(originX, originY);

        foreach (var path in state.Paths)
        {
            // Paths without a point array, or with path.PointCount below 2, are skipped. Only the first
            // path.PointCount entries of path.Points are used.
            if (path.Points != null && path.PointCount >= 2)
            {
                var brush = GetColorBrush(path.Color);
                var geometry = GetPathGeometry(state, path.Points, path.PointCount);

                if (geometry != null)
                {
                    renderTarget.DrawGeometry(geometry, brush, 2f);
                }

                // The first point always gets a dot. The last point gets one unless path.IsClosed is
                // set.
                if (TryToPathPoint(state, path.Points[0], out var start))
                {
                    renderTarget.FillEllipse(new Ellipse(start, PathEndpointRadius, PathEndpointRadius), brush);
                }

                if (!path.IsClosed && TryToPathPoint(state, path.Points[path.PointCount - 1], out var end))
                {
                    renderTarget.FillEllipse(new Ellipse(end, PathEndpointRadius, PathEndpointRadius), brush);
                }
            }
        }

        // Reset so the markers drawn after this use plain screen coordinates.
        renderTarget.Transform = Matrix3x2.Identity;
    }

    /// <summary>Disposes cached geometries of paths that are no longer in the map state.</summary>
    private void PrunePathCache(MapState state)
    {
        stalePaths.Clear();

        // Finds cached arrays that no path in the state still refers to, compared by reference.
        // The cost each frame is the cache size times the path count.
        foreach (var points in pathCache.Keys)
        {
            var found = false;

            foreach (var path in state.Paths)
            {
                if (path.Points == points)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                stalePaths.Add(points);
            }
        }

        foreach (var points in stalePaths)
        {
            if (pathCache.TryGetValue(points, out var cached))
            {
                cached.Geometry?.Dispose();
            }

            pathCache.Remove(points);
        }
    }

    // ---- frame ----

    private void RenderFrame()
    {
        // The DC is fetched once and kept. If it cannot be obtained, nothing is drawn and the next
        // frame tries again.
        if (windowDc == 0)
        {
            windowDc = GetDC(hwnd);
        }

        var hdc = windowDc;

        if (hdc == 0)
        {
            return;
        }

        // DPI and size are refreshed every frame, so UI scale changes and resizes take effect
        // without extra messages.
        UpdateDpiScale();

        GetClientRect(hwnd, out var rc);

        UpdateClientSize(rc.Right - rc.Left, rc.Bottom - rc.Top);

        // The render target is bound again every frame because ExportMap may have bound it to
        // another DC in between.
        renderTarget!.BindDC(hdc, new Vortice.RawRect(rc.Left, rc.Top, rc.Right, rc.Bottom));
        renderTarget.SetDpi(96f * dpiScale, 96f * dpiScale);

        if (lastLoggedDpiScale != dpiScale)
        {
            lastLoggedDpiScale = dpiScale;

            Log($"drawing at ui scale {dpiScale:0.##}: target dpi {renderTarget.Dpi.Width:0}, client {rc.Right - rc.Left}x{rc.Bottom - rc.Top} px = {clientWidth:0}x{clientHeight:0} dip");
        }

        // Creates the brushes, images and caption resources on the first frame. Later calls return
        // at once.
        CreateBrushes();

        var state = mapState;

        UpdateWindowTitle(state);

        var atlas = pendingAtlas;

        // The atlas is decoded here on the map thread, which owns the render target. If decoding
        // fails, the old bitmap and version stay, so the same update is tried again next frame.
        if (atlas != null && atlasVersion != atlas.Version)
        {
            var bitmap = CreateBitmap(atlas.Png);

            if (bitmap != null)
            {
                atlasBitmap?.Dispose();
                atlasBitmap = bitmap;
                atlasVersion = atlas.Version;
            }
        }

        renderTarget.BeginDraw();
        renderTarget.Clear(new Color4(0.04f, 0.04f, 0.06f, 1f));

        // The panel height is computed before the fades because the panel's reveal zone depends on
        // it.
        var panelHeight = GetPanelHeight();

        UpdateFades(panelHeight);

        // With the system caption, the map ends above the panel. With the bar hidden, the map
        // fills the client area and the panel fades in on top of it.
        var mapHeight = !settings.HideWindowBar ? Math.Max(1f, clientHeight - panelHeight) : clientHeight;

        // The clip keeps markers and labels from spilling into the panel area.
        renderTarget.PushAxisAlignedClip(new Rect(0f, 0f, clientWidth, mapHeight), AntialiasMode.Aliased);
        DrawMap(state, clientWidth, mapHeight);
        renderTarget.PopAxisAlignedClip();

        if (panelOpacity > 0f)
        {
            DrawPanel(state, clientHeight - panelHeight, panelHeight, panelOpacity);
        }
        else
        {
            // A hidden panel leaves no clickable controls behind.
            hitRegions.Clear();
        }

        // The caption is drawn last so it sits above both the map and the panel.
        DrawCaption();

        renderTarget.EndDraw();

        // The export runs after EndDraw, reusing the render target once the window frame is
        // finished.
        var exportPath = pendingExportPath;

        if (exportPath != null)
        {
            pendingExportPath = null;

            ExportMap(exportPath, state);
        }
    }

    private void UpdateWindowTitle(MapState state)
    {
        // The title depends only on state.InWorld and state.AreaName. SetWindowTextW is called only when
        // the text changes, even though this runs every frame.
        var title = state.InWorld && !string.IsNullOrWhiteSpace(state.AreaName) ? "Mapster (" + state.AreaName + ")" : "Mapster";

        if (title == windowTitle)
        {
            return;
        }

        windowTitle = title;

        SetWindowTextW(hwnd, title);
    }

    private void DrawMap(MapState state, float width, float height)
    {
        // Three early exits draw a status line instead of the map: state.InWorld is false, state.HasMap
        // or state.HasHeading is false, or the needed map bitmap is not decoded yet.
        if (!state.InWorld)
        {
            DrawShadowedText("Log in a character to see the map.", 16f, 16f, textFormat);
            return;
        }

        if (!state.HasMap || !state.HasHeading)
        {
            var message = !string.IsNullOrWhiteSpace(state.AreaName) ? "Loading " + state.AreaName + "..." : "Loading map...";

            DrawShadowedText(message, 16f, 16f, textFormat);
            return;
        }

        // state.IsBlank selects the embedded blank map and its own size, instead of the atlas and the
        // size from state.MapWidth and state.MapHeight.
        var mapBitmap = state.IsBlank ? blankMapBitmap : atlasBitmap;

        if (mapBitmap == null)
        {
            DrawShadowedText("Loading map image...", 16f, 16f, textFormat);
            return;
        }

        var mapWidth = state.IsBlank ? (int)blankMapBitmap!.Size.Width : state.MapWidth;
        var mapHeight = state.IsBlank ? (int)blankMapBitmap!.Size.Height : state.MapHeight;

        if (!exporting)
        {
            // A pan is kept only while the player stands still.
            var playerX = state.LandblockX * 192f + state.Position.X;
            var playerY = state.LandblockY * 192f + state.Position.Y;
            var panned = panX != 0f || panY != 0f;

            // The anchor follows the player while dragging or while there is no pan. Once panned,
            // a player move of more than 0.1 (0.01 squared) clears the pan, and the view goes back
            // to centring on the player.
            if (dragging || !panned)
            {
                panAnchorX = playerX;
                panAnchorY = playerY;
            }
            else
            {
                var dx = playerX - panAnchorX;
                var dy = playerY - panAnchorY;

                if (dx * dx + dy * dy > 0.01f)
                {
                    panX = 0f;
                    panY = 0f;
                }
            }
        }

        if (exporting)
        {
            // An export puts the map's origin at the top-left corner of the image.
            originX = 0f;
            originY = 0f;
        }
        else
        {
            var player = ToMapPoint(state, state.LandblockX, state.LandblockY, state.Position);

            // Centres the player point in the map area and then shifts it by the pan. For an 800 ×
            // 600 area with the player at map point 1000, 700 and no pan, the origin is (−600,
            // −400).
            originX = width / 2f - player.X + panX;
            originY = height / 2f - player.Y + panY;
        }

        // The source is the whole map bitmap and the destination is its size times zoom, so at
        // zoom 2 each map pixel covers 2 × 2 DIPs.
        renderTarget!.DrawBitmap(mapBitmap, new Rect(originX, originY, (float)(mapWidth * zoom), (float)(mapHeight * zoom)), 1f, BitmapInterpolationMode.Linear, new Rect(0f, 0f, mapWidth, mapHeight));

        if (state.Paths.Count > 0)
        {
            DrawPaths(state);
        }

        drawnMarkers.Clear();

        var nearestIndex = -1;
        var nearestDistance = float.MaxValue;
        // Offsets are handed out in marker order to markers with Crowdsourced set. ComputeCrowdsourcedOffsets
        // used the same order and the same visibility and bitmap checks, so each marker gets its
        // own offset.
        var offsets = ComputeCrowdsourcedOffsets(state);
        var offsetIndex = 0;

        foreach (var marker in state.Markers)
        {
            if (!IsMarkerVisible(in marker, out var matches))
            {
                continue;
            }

            var bitmap = GetMarkerImage(in marker);

            if (bitmap == null)
            {
                continue;
            }

            var position = ToMapPoint(state, marker.LandblockX, marker.LandblockY, marker.Position);

            if (marker.Crowdsourced && offsetIndex < offsets.Length)
            {
                position += offsets[offsetIndex++];
            }

            var screenX = originX + position.X;
            var screenY = originY + position.Y;
            // The test is strict, so a marker exactly on an edge counts as off-screen.
            var onScreen = screenX > 0f && screenX < width && screenY > 0f && screenY < height;
            var opacity = 1f;
            var isPartyMember = marker.Kind == EntityKind.PartyMember;

            // An export never includes isPartyMember markers, whether on or off the map.
            if (exporting && isPartyMember)
            {
                continue;
            }

            if (!onScreen)
            {
                // Off-screen party members and filter matches get an arrow at the map's edge.
                if (!exporting && (matches || isPartyMember))
                {
                    var center = new Vector2(width / 2f, height / 2f);
                    var target = new Vector2(screenX, screenY);
                    var bearing = BearingDegrees(center, target);
                    var arrow = GetMarkerBitmap(isPartyMember ? EntityKind.PartyArrow : EntityKind.TargetArrow);

                    if (arrow != null)
                    {
                        // The arrow sits where the line from the map area's centre to the marker
                        // crosses the edge, turned by BearingDegrees. Its square size is the
                        // larger side of the arrow image: EntityKind.PartyArrow for isPartyMember markers and EntityKind.TargetArrow
                        // for filter matches.
                        var edge = EdgePoint(center, target, width, height);

                        DrawRotated(arrow, edge.X, edge.Y, Math.Max(arrow.Size.Width, arrow.Size.Height), bearing * DegreesToRadians, 1f);
                    }
                }

                // Off-screen markers are never added to drawnMarkers, so they get no label and no
                // hover.
                continue;
            }

            if (exporting)
            {
                opacity = 1f;
            }
            else if (matches)
            {
                // Filter matches blink: the opacity rises from 0 to 0.999 during each second of
                // the clock and then drops back, for example 0.25 at .250 s.
                opacity = DateTime.Now.Millisecond / 1000f;
            }
            else if (settings.FadeByDistance)
            {
                // The distance fade applies only to markers that do not match the filter.
                opacity = DistanceOpacity(marker.Position.Z, state.Position.Z);
            }

            // Markers with Unseen set are drawn at 75 % of this opacity, and GetMarkerImage gives them
            // the greyscale image.
            if (marker.Unseen)
            {
                opacity *= DimOpacity;
            }

            if (matches && !exporting && haloBrush != null)
            {
                // Example: a 20 × 16 bitmap gives a halo radius of 10 + 9 = 19 DIPs.
                var radius = Math.Max(bitmap.Size.Width, bitmap.Size.Height) * 0.5f + HaloPadding;
                var center = new Vector2(screenX, screenY);

                haloBrush.Center = center;
                haloBrush.RadiusX = radius;
                haloBrush.RadiusY = radius;

                renderTarget.FillEllipse(new Ellipse(center, radius, radius), haloBrush);
            }

            // Markers keep their image size in DIPs at every zoom; only their positions scale.
            DrawCentered(bitmap, screenX, screenY, opacity);

            drawnMarkers.Add(new DrawnMarker
            {
                Type = marker.Kind,
                Id = marker.Id,
                Name = marker.Label,
                X = screenX,
                Y = screenY,
                Z = marker.Position.Z,
                Matches = matches,
                Bitmap = bitmap,
                Links = marker.Traps,
                Targets = marker.Boxes
            });

            // Hover picks the nearest marker within the hover radius. On a tie, the marker drawn
            // first keeps the hover.
            if (!exporting && mouseInside)
            {
                var distance = (screenX - mouseX) * (screenX - mouseX) + (screenY - mouseY) * (screenY - mouseY);

                if (distance < nearestDistance && distance < HoverRadiusSq)
                {
                    nearestDistance = distance;
                    nearestIndex = drawnMarkers.Count - 1;
                }
            }
        }

        // An export leaves the hover state alone, and ExportMap restores it in any case.
        if (!exporting)
        {
            hoveredIndex = nearestIndex;
            hoveredId = nearestIndex < 0 ? 0UL : drawnMarkers[nearestIndex].Id;
            hoveredDistanceSq = nearestDistance;
        }

        // The hovered marker gets its links, a slightly smaller halo, and a second draw at full
        // opacity, so it sits on top of the others.
        if (!exporting && hoveredIndex >= 0 && hoveredIndex < drawnMarkers.Count && haloBrush != null)
        {
            var hovered = drawnMarkers[hoveredIndex];

            if (hovered.Links != null)
            {
                DrawLinks(state, in hovered);
            }

            var size = hovered.Bitmap != null ? Math.Max(hovered.Bitmap.Size.Width, hovered.Bitmap.Size.Height) : 10f;
            // The radius is half the bitmap size plus 7. An entry without a bitmap uses a size of
            // 10, which gives 12.
            var radius = size * 0.5f + 7f;
            var center = new Vector2(hovered.X, hovered.Y);

            haloBrush.Center = center;
            haloBrush.RadiusX = radius;
            haloBrush.RadiusY = radius;

            renderTarget.FillEllipse(new Ellipse(center, radius, radius), haloBrush);

            if (hovered.Bitmap != null)
            {
                DrawCentered(hovered.Bitmap, hovered.X, hovered.Y, 1f);
            }
        }

        // The player arrow is drawn after the markers and their hover, turned by state.Heading
        // degrees.
        var playerArrow = !exporting ? GetMarkerBitmap(EntityKind.Arrow) : null;

        if (playerArrow != null)
        {
            var player = ToMapPoint(state, state.LandblockX, state.LandblockY, state.Position);

            DrawRotated(playerArrow, originX + player.X, originY + player.Y, Math.Max(playerArrow.Size.Width, playerArrow.Size.Height), state.Heading * DegreesToRadians, 1f);
        }

        var highlightedIndex = !exporting ? hoveredIndex : -1;

        for (var i = 0; i < drawnMarkers.Count; i++)
        {
            if (i == highlightedIndex)
            {
                continue;
            }

            var drawn = drawnMarkers[i];
            // A label is shown for filter matches, for types EntityKind.Explorer and EntityKind.Journal, for IsBoss types when
            // ShowBossLabels is set, or for every marker when ShowLabels is set. The hovered
            // marker is skipped here and labelled below.
            var showLabel = drawn.Matches || drawn.Type == EntityKind.Explorer || drawn.Type == EntityKind.Journal || IsBoss(drawn.Type) && settings.ShowBossLabels || settings.ShowLabels;

            if (showLabel && !string.IsNullOrEmpty(drawn.Name))
            {
                var labelWidth = MeasureText(drawn.Name, false);

                // Labels sit 16 DIPs above the marker's centre.
                DrawShadowedText(drawn.Name, LabelX(drawn.X, labelWidth, width), drawn.Y - 16f, smallTextFormat);
            }
        }

        if (highlightedIndex >= 0 && highlightedIndex < drawnMarkers.Count && !string.IsNullOrEmpty(drawnMarkers[highlightedIndex].Name))
        {
            var hovered = drawnMarkers[highlightedIndex];
            var text = hovered.Name;
            var heightDelta = hovered.Z - state.Position.Z;

            // The height difference to the player is added only when it exceeds 4 units: 5.23
            // gives " (+5.2)", −12 gives " (-12.0)", and 3.9 adds nothing.
            if (Math.Abs(heightDelta) > 4f)
            {
                text += $" ({heightDelta:+0.0;-0.0;0})";
            }

            var textWidth = MeasureText(text, true);
            var x = LabelX(hovered.X, textWidth, width);
            var y = hovered.Y - 16f;

            // The box pads the text by 4 DIPs on each side and 1 DIP above and below.
            var box = new RoundedRectangle
            {
                Rect = new Rect(x - 4f, y - 1f, textWidth + 8f, GetLineHeight() + 2f),
                RadiusX = 4f,
                RadiusY = 4f
            };

            renderTarget.FillRoundedRectangle(box, panelBrush);
            renderTarget.DrawRoundedRectangle(box, borderBrush, 1f);

            DrawShadowedText(text, x, y, textFormat);
        }
    }

    /// <summary>Label left edge: right of the marker, or left of it when it would run past <paramref name="limit"/>.</summary>
    private static float LabelX(float markerX, float textWidth, float limit)
    {
        var x = markerX + LabelOffset;

        // Example: a 60 DIP label for a marker at x 780 in an 800 DIP wide map would end at 854,
        // so it moves to 780 − 14 − 60 = 706.
        if (!(x + textWidth > limit))
        {
            return x;
        }

        return markerX - LabelOffset - textWidth;
    }

    private float GetLineHeight()
    {
        if (lineHeight > 0f)
        {
            return lineHeight;
        }

        // Measured once from "Ag" with textFormat, which covers both ascenders and descenders. The
        // value then serves every hover box.
        using (var layout = writeFactory.CreateTextLayout("Ag", textFormat, 4096f, 64f))
        {
            lineHeight = layout.Metrics.Height;
        }

        return lineHeight;
    }

    /// <summary>Lines from the hovered marker to its linked points, with the trap icon at each link.</summary>
    private void DrawLinks(MapState state, in DrawnMarker marker)
    {
        var trapBitmap = GetMarkerBitmap(EntityKind.Trap);
        var from = new Vector2(marker.X, marker.Y);

        // dimBrush is shared with the panel, so its opacity is reset in the finally block even if
        // drawing throws.
        dimBrush.Opacity = 0.6f;

        try
        {
            // Links are drawn as thin dim lines and Targets, when present, as thicker accent
            // lines. The trap icon goes only at the end of each Links line.
            foreach (var link in marker.Links)
            {
                var point = ToMapPoint(state, link.LandblockX, link.LandblockY, link.Position);

                renderTarget!.DrawLine(from, new Vector2(originX + point.X, originY + point.Y), dimBrush, 1f);
            }
        }
        finally
        {
            dimBrush.Opacity = 1f;
        }

        if (marker.Targets != null)
        {
            foreach (var link in marker.Targets)
            {
                var point = ToMapPoint(state, link.LandblockX, link.LandblockY, link.Position);

                renderTarget!.DrawLine(from, new Vector2(originX + point.X, originY + point.Y), accentBrush, 2.5f);
            }
        }

        if (trapBitmap == null)
        {
            return;
        }

        foreach (var link in marker.Links)
        {
            var point = ToMapPoint(state, link.LandblockX, link.LandblockY, link.Position);

            DrawCentered(trapBitmap, originX + point.X, originY + point.Y, 0.85f);
        }
    }

    private ID2D1Bitmap? GetMarkerImage(in MarkerRecord marker)
    {
        // An IconKey of zero means a built-in image, greyscale when Unseen is set. Otherwise the marker's
        // own image is used, cached by its IconKey id and decoded from IconData on first use.
        if (marker.IconKey == 0UL)
        {
            return !marker.Unseen ? GetMarkerBitmap(marker.Kind) : GetGreyMarkerBitmap(marker.Kind);
        }

        return GetCustomBitmap(marker.IconKey, marker.IconData);
    }

    /// <summary>Per-marker offsets that push overlapping crowdsourced markers apart; recomputed only when their positions change.</summary>
    private Vector2[] ComputeCrowdsourcedOffsets(MapState state)
    {
        // Runs every frame over all markers and collects, in draw order, the visible ones with Crowdsourced
        // set and a loaded image.
        separationPositions.Clear();
        separationSizes.Clear();

        foreach (var marker in state.Markers)
        {
            if (marker.Crowdsourced && IsMarkerVisible(in marker, out _))
            {
                var bitmap = GetMarkerImage(in marker);

                if (bitmap != null)
                {
                    separationPositions.Add(ToMapPoint(state, marker.LandblockX, marker.LandblockY, marker.Position));
                    separationSizes.Add(Math.Max(bitmap.Size.Width, bitmap.Size.Height));
                }
            }
        }

        // The separation is recomputed only when the count or any position changes. Panning leaves
        // these positions unchanged, while zooming or marker movement changes them.
        if (!SamePositions(separationPositions, separationInput))
        {
            separationInput = separationPositions.ToArray();
            separationOffsets = SeparateMarkers(separationInput, separationSizes);
        }

        return separationOffsets;
    }

    private static bool SamePositions(List<Vector2> current, Vector2[] previous)
    {
        // An exact float comparison, so any change at all counts.
        if (current.Count != previous.Length)
        {
            return false;
        }

        for (var i = 0; i < previous.Length; i++)
        {
            if (current[i] != previous[i])
            {
                return false;
            }
        }

        return true;
    }

    private static Vector2[] SeparateMarkers(Vector2[] positions, List<float> sizes)
    {
        var count = positions.Length;
        var offsets = new Vector2[count];

        // Fewer than two markers need no separation and get zero offsets.
        if (count < 2)
        {
            return offsets;
        }

        var moved = (Vector2[])positions.Clone();

        for (var iteration = 0; iteration < SeparationIterations; iteration++)
        {
            var settled = true;

            for (var i = 0; i < count; i++)
            {
                for (var j = i + 1; j < count; j++)
                {
                    // Two markers must be at least the larger of their image sizes plus
                    // MarkerSpacing apart. Each overlapping pair is pushed apart by half the
                    // shortfall each, along the line between them.
                    var minDistance = Math.Max(sizes[i], sizes[j]) + MarkerSpacing;
                    var delta = moved[j] - moved[i];
                    var distance = delta.Length();

                    if (!(distance >= minDistance))
                    {
                        settled = false;

                        // Coincident markers have no direction, so one is taken from the pair's
                        // indexes. It differs between pairs, so coincident pairs do not all move
                        // the same way.
                        if (distance < 0.01f)
                        {
                            delta = new Vector2(MathF.Cos(i + j), MathF.Sin(i + j));
                            distance = 1f;
                        }

                        // Example: two 20 DIP markers at the same spot need to be 23 apart. The
                        // first pass treats their distance as 1 and pushes each by 11, leaving
                        // them 22 apart; the second pass pushes each by 0.5 to reach 23, and the
                        // third pass settles.
                        var push = delta / distance * ((minDistance - distance) / 2f);

                        moved[i] -= push;
                        moved[j] += push;
                    }
                }
            }

            if (settled)
            {
                break;
            }
        }

        for (var i = 0; i < count; i++)
        {
            var offset = moved[i] - positions[i];
            var length = offset.Length();

            // Offsets are capped at ControlSize (26 DIPs), so a crowded cluster may still overlap
            // but no marker strays far from its true place. An offset of (30, 40), length 50,
            // becomes (15.6, 20.8).
            if (length > ControlSize)
            {
                offset *= ControlSize / length;
            }

            offsets[i] = offset;
        }

        return offsets;
    }

    private bool IsMarkerVisible(in MarkerRecord marker, out bool matchesFilter)
    {
        // The filter is a case-insensitive substring test on the name, and an empty filter matches
        // nothing.
        matchesFilter = !string.IsNullOrEmpty(filterText) && marker.Label != null && marker.Label.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0;

        // When crowdsourced markers are switched off, markers with Crowdsourced set are hidden even if they
        // match the filter.
        if (marker.Crowdsourced && !settings.ShowCrowdsourced)
        {
            return false;
        }

        var visible = true;

        switch (marker.Kind)
        {
            case EntityKind.NPC:
                // Types gated by ShowNPCs or ShowMonsters stay visible when they match the filter.
                // Types gated by ShowSpoilers or ShowBreakables follow only their setting, and all
                // other types are visible.
                visible = settings.ShowNPCs | matchesFilter;
                break;
            case EntityKind.Monster:
            case EntityKind.MonsterChampion:
            case EntityKind.MonsterOrange:
            case EntityKind.MonsterPurple:
            case EntityKind.MonsterReaper:
            case EntityKind.MonsterRed:
                visible = settings.ShowMonsters | matchesFilter;
                break;
            case EntityKind.ControlPanel:
            case EntityKind.SecretDoor:
            case EntityKind.Trap:
                visible = settings.ShowSpoilers;
                break;
            case EntityKind.Breakable:
            case EntityKind.Broken:
                visible = settings.ShowBreakables;
                break;
        }

        // A marker with Persistent set is hidden while ShowOther is off, even when it matches the filter.
        if (marker.Persistent && !settings.ShowOther)
        {
            visible = false;
        }

        // With the Filter checkbox on and a non-empty filter, only matches are shown. This
        // overrides every setting above except the crowdsourced switch.
        if (filterOnly && !string.IsNullOrEmpty(filterText))
        {
            visible = matchesFilter;
        }

        return visible;
    }

    /// <summary>Marker opacity by height difference to the player, down to the configured minimum.</summary>
    private float DistanceOpacity(float markerZ, float playerZ)
    {
        // A FadeDistance of zero or less means 30, and FadeMinOpacity is a percentage.
        var range = settings.FadeDistance <= 0f ? 30f : settings.FadeDistance;
        var distance = Math.Abs(markerZ - playerZ);
        var minimum = settings.FadeMinOpacity / 100f;

        if (distance < 1f)
        {
            return 1f;
        }

        // Opacity stays full up to range × minimum, then falls linearly and reaches the minimum at
        // the full range. With range 30 and minimum 20 %, a height difference of 5 gives 1, 10
        // gives (36 − 10) / 30 ≈ 0.87, and 30 or more gives 0.2.
        return Math.Clamp((range * (1f + minimum) - distance) / range, minimum, 1f);
    }

    /// <summary>Map position (relative to the map origin) of a point given as block plus position inside the block.</summary>
    private Vector2 ToMapPoint(MapState state, byte blockX, byte blockY, Vector3 position)
    {
        // Example: with blockX 3, state.OriginLandblockX = 2, position.X = 40, state.Scale = 0.5, zoom 2 and
        // state.OffsetX = 10, x = (160 + 40) × 1 + 20 = 220. Y runs the other way and is subtracted
        // from state.OffsetY × zoom.
        var x = (160d * (blockX - state.OriginLandblockX) + position.X) * (state.Scale * zoom) + state.OffsetX * zoom;
        var y = state.OffsetY * zoom - (160d * (blockY - state.OriginLandblockY) + position.Y) * (state.Scale * zoom);

        return new Vector2((float)x, (float)y);
    }

    /// <summary>Where the ray from <paramref name="center"/> towards <paramref name="target"/> meets the edge of a width x height box.</summary>
    private static Vector2 EdgePoint(Vector2 center, Vector2 target, float width, float height)
    {
        var delta = target - center;
        var halfWidth = width / 2f;
        var halfHeight = height / 2f;
        float x, y;

        // Each axis is worked out separately and clamped to the box, and a nearly horizontal or
        // vertical direction goes straight to the matching side. With centre 100, 100 in a 200 ×
        // 200 box and the target at 300, 150, x = clamp(200 / 50 × 100) = 100 and y = 50 / 200 ×
        // 100 = 25, giving the point 200, 125.
        if (Math.Abs(delta.Y) < 0.001f)
        {
            x = delta.X > 0f ? halfWidth : -halfWidth;
        }
        else
        {
            x = Math.Clamp(delta.X / Math.Abs(delta.Y) * halfHeight, -halfWidth, halfWidth);
        }

        if (Math.Abs(delta.X) < 0.001f)
        {
            y = delta.Y > 0f ? halfHeight : -halfHeight;
        }
        else
        {
            y = Math.Clamp(delta.Y / Math.Abs(delta.X) * halfWidth, -halfHeight, halfHeight);
        }

        return center + new Vector2(x, y);
    }

    private static float BearingDegrees(Vector2 from, Vector2 to)
    {
        // Degrees clockwise from straight up in screen coordinates: a target above gives 0, one up
        // and to the right at 45° gives 45, and one straight below gives 180.
        var delta = from - to;
        var angle = delta.Y > 0f ? 0d : Math.PI;

        if (delta.Y != 0f)
        {
            angle = Math.Atan(-1d * ((double)delta.X / delta.Y));

            if (delta.Y < 0f)
            {
                angle += Math.PI;
            }
        }

        return (float)(57.29577951308232 * angle);
    }

    private static bool IsBoss(EntityKind type)
    {
        // The monster types checked in IsMarkerVisible, apart from EntityKind.Monster.
        return type == EntityKind.MonsterPurple || type == EntityKind.MonsterRed || type == EntityKind.MonsterOrange || type == EntityKind.MonsterReaper || type == EntityKind.MonsterChampion;
    }

    private ID2D1Bitmap? GetCustomBitmap(ulong id, byte[] pngBytes)
    {
        if (id == 0UL)
        {
            return null;
        }

        // A failed decode is not cached, so it is tried again on every frame the marker is shown.
        if (customBitmaps.TryGetValue(id, out var cached))
        {
            return cached;
        }

        var bitmap = CreateBitmap(pngBytes);

        if (bitmap != null)
        {
            customBitmaps[id] = bitmap;
        }

        return bitmap;
    }

    private void DrawCentered(ID2D1Bitmap bitmap, float x, float y, float opacity)
    {
        var width = bitmap.Size.Width;
        var height = bitmap.Size.Height;

        // Drawn at the bitmap's own size in DIPs, centred on the point.
        renderTarget!.DrawBitmap(bitmap, new Rect(x - width / 2f, y - height / 2f, width, height), opacity, BitmapInterpolationMode.Linear, new Rect(0f, 0f, width, height));
    }

    private void DrawRotated(ID2D1Bitmap bitmap, float x, float y, float size, float radians, float opacity)
    {
        // The rotation turns the whole target around the point and is reset straight after, so
        // later drawing is unaffected.
        renderTarget!.Transform = Matrix3x2.CreateRotation(radians, new Vector2(x, y));
        renderTarget.DrawBitmap(bitmap, new Rect(x - size / 2f, y - size / 2f, size, size), opacity, BitmapInterpolationMode.Linear, new Rect(0f, 0f, bitmap.Size.Width, bitmap.Size.Height));
        renderTarget.Transform = Matrix3x2.Identity;
    }

    /// <summary>Text width in DIPs, cached per text and font size.</summary>
    private float MeasureText(string text, bool large)
    {
        // Widths are cached per format: textFormat when large is set, smallTextFormat otherwise.
        var cache = large ? largeTextWidths : smallTextWidths;

        if (cache.TryGetValue(text, out var width))
        {
            return width;
        }

        // At the limit the whole cache is dropped, rather than evicting single entries.
        if (cache.Count >= TextWidthCacheLimit)
        {
            cache.Clear();
        }

        // The 4096 DIP layout width keeps a long name on one line, so its full width is measured.
        using (var layout = writeFactory.CreateTextLayout(text, large ? textFormat : smallTextFormat, 4096f, 64f))
        {
            width = layout.Metrics.WidthIncludingTrailingWhitespace;
        }

        cache[text] = width;

        return width;
    }

    private void DrawShadowedText(string text, float x, float y, IDWriteTextFormat format)
    {
        // The shadow is the same text offset 1 DIP right and down in the 0.9 black brush. It is
        // drawn first so the white text lies on top.
        renderTarget!.DrawText(text, format, new Rect(x + 1f, y + 1f, 1200f, 40f), shadowBrush);
        renderTarget.DrawText(text, format, new Rect(x, y, 1200f, 40f), textBrush);
    }

    // ---- bottom panel ----

    private float GetPanelHeight()
    {
        // Collapsed, the panel is a single 34 DIP control row.
        if (!OptionsRowVisible)
        {
            return 34f;
        }

        // Expanded, the panel is 38 DIPs plus one 24 DIP row per option row, plus one more for the
        // slider row. With the options on 2 rows that is 38 + 3 × 24 = 110.
        return 38f + (LayoutOptions(0f, false) + 1) * 24f;
    }

    /// <summary>
    /// With the bar hidden the Options button is not drawn, so the options are always laid out.
    /// </summary>
    private bool OptionsRowVisible => optionsExpanded || settings.HideWindowBar;

    private void DrawPanel(MapState state, float top, float height, float opacity)
    {
        // The panel brushes are shared with the map, so their opacity returns to 1 even if drawing
        // throws.
        SetPanelOpacity(opacity);

        try
        {
            DrawPanelContents(state, top, height);
        }
        finally
        {
            SetPanelOpacity(1f);
        }
    }

    private void SetPanelOpacity(float opacity)
    {
        panelBrush.Opacity = opacity;
        borderBrush.Opacity = opacity;
        accentBrush.Opacity = opacity;
        textBrush.Opacity = opacity;
        dimBrush.Opacity = opacity;
    }

    private void DrawPanelContents(MapState state, float top, float height)
    {
        // crowdsourcedAllowed is refreshed from the state only here, so it tracks the state only
        // while the panel is being drawn.
        crowdsourcedAllowed = state.CrowdsourceEnabled;

        hitRegions.Clear();

        renderTarget!.FillRectangle(new Rect(0f, top, clientWidth, height), panelBrush);

        var buttonHeight = ControlSize;
        // The control row sits 30 DIPs above the panel's bottom. Controls are placed left to
        // right, and each call returns its width to advance x.
        var y = top + height - 30f;
        var x = 6f;

        x += DrawButton("-", x, y, 28f, buttonHeight, 0) + 4f;
        DrawLabel($"{(int)(zoom * 100d)}%", x, y + 5f, 46f);
        x += 46f;
        x += DrawButton("+", x, y, 28f, buttonHeight, 1) + 4f;
        x += DrawButton("Reset", x, y, 56f, buttonHeight, 2) + 10f;

        DrawLabel("Find:", x, y + 5f, 38f);
        x += 38f;

        var boxWidth = 150f;
        var box = new Rect(x, y, boxWidth, buttonHeight);

        renderTarget.FillRectangle(box, panelBrush);
        renderTarget.DrawRectangle(box, filterFocused ? accentBrush : borderBrush, 1f);

        // An empty, unfocused box shows a dim hint. When the box has focus, a trailing underscore
        // marks the caret.
        var text = string.IsNullOrEmpty(filterText) ? filterFocused ? "" : "type to filter" : filterText;

        renderTarget.DrawText(text + (filterFocused ? "_" : ""), smallTextFormat, new Rect(x + 5f, y + 5f, boxWidth - 8f, buttonHeight), string.IsNullOrEmpty(filterText) && !filterFocused ? dimBrush : textBrush);

        // Action 5 focuses the filter box, and HandleClick keeps the focus only for this action.
        hitRegions.Add(new HitRegion { X = x, Y = y, Width = boxWidth, Height = buttonHeight, Action = 5 });

        x += boxWidth + 4f;
        x += DrawButton("Clear", x, y, 50f, buttonHeight, 3) + 8f;
        // The Filter checkbox toggles the filterOnly switch used by IsMarkerVisible.
        x += DrawCheckbox("Filter", filterOnly, x, y + 5f, 6, true) + 6f;

        if (!settings.HideWindowBar)
        {
            x += DrawButton(optionsExpanded ? "Options ↓" : "Options ↑", x, y, 96f, buttonHeight, 4);
        }

        if (OptionsRowVisible)
        {
            var rowY = top + 6f;
            // Option rows start 6 DIPs below the panel top, and the slider row comes after them.
            rowY += LayoutOptions(rowY, true) * 24f;

            var rowX = DrawUiScaleSlider(6f, rowY) + 16f;
            rowX += DrawButton("Folder", rowX, rowY - 3f, 60f, 22f, 21) + 8f;
            DrawButton("Save PNG", rowX, rowY - 3f, 76f, 22f, 22);
        }
    }

    private float DrawUiScaleSlider(float x, float y)
    {
        DrawLabel("UI scale", x, y, 58f);
        x += 58f;

        var value = draggingScaleSlider ? sliderValue : GetUserUiScale();
        // The track spreads the 0.5 to 2.5 range over 150 DIPs: a value of 1 puts the knob 37.5
        // DIPs along, and 2.5 puts it at the end.
        var knobX = x + 150f * (value - MinUiScale) / 2f;
        var trackY = y + 9f;

        renderTarget!.FillRectangle(new Rect(x, trackY - 2f, 150f, 4f), borderBrush);
        renderTarget.FillRectangle(new Rect(x, trackY - 2f, knobX - x, 4f), accentBrush);
        renderTarget.FillRectangle(new Rect(knobX - 4f, trackY - 8f, 8f, 16f), draggingScaleSlider ? accentBrush : textBrush);

        // The clickable area extends 6 DIPs beyond each end of the track and is taller than it, so
        // the knob is easy to catch at the ends.
        hitRegions.Add(new HitRegion { X = x - 6f, Y = y - 3f, Width = 162f, Height = 22f, Action = UiScaleSliderAction });

        // Recorded for SliderValueAt, which reads the track position from the last drawn frame.
        sliderLeft = x;
        sliderWidth = 150f;

        x += 160f;
        DrawLabel($"{(int)MathF.Round(value * 100f)}%", x, y, 44f);
        x += 44f;

        // Returns the x after the reset button, which is where the Folder button goes.
        return x + DrawButton("Reset", x, y - 3f, 56f, 22f, UiScaleResetAction);
    }

    private float SliderValueAt(float x)
    {
        // Example: 61 DIPs into the 150 DIP track gives a fraction of 0.407; 0.5 + 0.813 = 1.313,
        // which rounds to 26 steps of 0.05, or 1.30. Positions before or past the track clamp to
        // 0.5 and 2.5.
        var fraction = Math.Clamp((x - sliderLeft) / sliderWidth, 0f, 1f);

        return Math.Clamp(MathF.Round((MinUiScale + fraction * 2f) / UiScaleStep) * UiScaleStep, MinUiScale, MaxUiScale);
    }

    private float DrawButton(string text, float x, float y, float width, float height, int action)
    {
        var rect = new Rect(x, y, width, height);

        renderTarget!.FillRectangle(rect, panelBrush);
        renderTarget.DrawRectangle(rect, borderBrush, 1f);
        // The text is centred vertically, assuming a 16 DIP line.
        renderTarget.DrawText(text, smallTextFormat, new Rect(x + 6f, y + (height - 16f) / 2f, width, height), textBrush);

        hitRegions.Add(new HitRegion { X = x, Y = y, Width = width, Height = height, Action = action });

        return width;
    }

    private float DrawCheckbox(string text, bool isChecked, float x, float y, int action, bool enabled = true)
    {
        renderTarget!.DrawRectangle(new Rect(x, y, 16f, 16f), borderBrush, 1f);

        // A disabled checkbox never shows as checked and has dim text, but it still gets a hit
        // region.
        if (isChecked & enabled)
        {
            renderTarget.FillRectangle(new Rect(x + 3f, y + 3f, 10f, 10f), accentBrush);
        }

        renderTarget.DrawText(text, smallTextFormat, new Rect(x + 20f, y, 200f, 20f), enabled ? textBrush : dimBrush);

        // The width is estimated at 7 DIPs per character rather than measured, so layout and hit
        // regions need no text layout. "Filter" gives 20 + 42 + 6 = 68.
        var width = CheckboxWidth(text);

        hitRegions.Add(new HitRegion { X = x, Y = y, Width = width, Height = 18f, Action = action });

        return width;
    }

    private static float CheckboxWidth(string text)
    {
        return 20f + text.Length * 7f + 6f;
    }

    private bool IsOptionEnabled(int index)
    {
        return index != CrowdsourcedOption || crowdsourcedAllowed;
    }

    private bool IsOptionChecked(int index)
    {
        // Indexes follow OptionLabels. The Crowdsourced box shows as checked only when it is
        // allowed as well as switched on.
        return index switch
        {
            0 => settings.ShowMonsters,
            1 => settings.ShowNPCs,
            2 => settings.ShowMapNotes,
            3 => settings.ShowLabels,
            4 => settings.ShowBossLabels,
            5 => settings.ShowSpoilers,
            6 => settings.ShowBreakables,
            7 => settings.ShowOther,
            8 => settings.FadeByDistance,
            9 => crowdsourcedAllowed && settings.ShowCrowdsourced,
            10 => settings.HideWindowBar,
            _ => false,
        };
    }

    /// <summary>Lays out (and when <paramref name="draw"/> is set, draws) the option checkboxes; returns the number of rows.</summary>
    private int LayoutOptions(float top, bool draw)
    {
        var rows = 0;
        var x = 6f;

        for (var i = 0; i < OptionLabels.Length; i++)
        {
            var width = CheckboxWidth(OptionLabels[i]);

            // Wraps before a box that would come within 6 DIPs of the right edge, but never before
            // the first box of a row, so a window that is too narrow still places one box per row.
            // With clientWidth 300, a 75 DIP box at x 250 wraps.
            if (x > 6f && x + width > clientWidth - 6f)
            {
                rows++;
                x = 6f;
            }

            if (draw)
            {
                DrawCheckbox(OptionLabels[i], IsOptionChecked(i), x, top + rows * 24f, FirstOptionAction + i, IsOptionEnabled(i));
            }

            x += width + 8f;
        }

        // Returns the row count, which is at least 1. GetPanelHeight calls this with draw false to
        // size the panel first.
        return rows + 1;
    }

    private void DrawLabel(string text, float x, float y, float width)
    {
        renderTarget!.DrawText(text, smallTextFormat, new Rect(x, y, width, 24f), dimBrush);
    }

    private bool HandleClick(float x, float y)
    {
        foreach (var region in hitRegions)
        {
            // Regions are tested in the order they were drawn and the first match wins. Points on
            // an edge count as inside.
            if (x >= region.X && x <= region.X + region.Width && y >= region.Y && y <= region.Y + region.Height)
            {
                // Any click other than on the filter box takes focus away from it.
                if (region.Action != 5)
                {
                    filterFocused = false;
                }

                RunAction(region.Action);

                // true tells WM_LBUTTONDOWN that the click was used, so no map drag starts.
                return true;
            }
        }

        filterFocused = false;

        return false;
    }

    private void RunAction(int action)
    {
        switch (action)
        {
            case 0:
                ZoomBy(0.6666666666666666);
                return;
            case 1:
                ZoomBy(1.5);
                return;
            case 2:
                // Reset also clears the pan and sets settings.Zoom to 1 before calling
                // settings.Save().
                zoom = 1d;
                panX = 0f;
                panY = 0f;
                settings.Zoom = 1f;
                settings.Save();
                return;
            case 3:
                filterText = "";
                return;
            case 4:
                optionsExpanded = !optionsExpanded;
                return;
            case 5:
                filterFocused = true;
                return;
            case 6:
                filterOnly = !filterOnly;
                return;
            // Each option toggles its setting and then calls settings.Save().
            case 10:
                settings.ShowMonsters = !settings.ShowMonsters;
                settings.Save();
                return;
            case 11:
                settings.ShowNPCs = !settings.ShowNPCs;
                settings.Save();
                return;
            case 12:
                settings.ShowMapNotes = !settings.ShowMapNotes;
                settings.Save();
                return;
            case 13:
                settings.ShowLabels = !settings.ShowLabels;
                settings.Save();
                return;
            case 14:
                settings.ShowBossLabels = !settings.ShowBossLabels;
                settings.Save();
                return;
            case 15:
                settings.ShowSpoilers = !settings.ShowSpoilers;
                settings.Save();
                return;
            case 16:
                settings.ShowBreakables = !settings.ShowBreakables;
                settings.Save();
                return;
            case 17:
                settings.ShowOther = !settings.ShowOther;
                settings.Save();
                return;
            case 18:
                settings.FadeByDistance = !settings.FadeByDistance;
                settings.Save();
                return;
            case 19:
                // Ignored while the crowdsourced option is disabled.
                if (!crowdsourcedAllowed)
                {
                    return;
                }

                settings.ShowCrowdsourced = !settings.ShowCrowdsourced;
                settings.Save();
                return;
            case 20:
                settings.HideWindowBar = !settings.HideWindowBar;
                settings.Save();
                // Toggling the window bar also needs the frame recomputed, which ApplyWindowFrame
                // does.
                ApplyWindowFrame();
                return;
            case 21:
                OpenMapsFolder();
                return;
            case 22:
                BeginExport();
                return;
            case UiScaleSliderAction:
                // The drag starts at the press position: WM_LBUTTONDOWN set mouseX before
                // HandleClick ran.
                draggingScaleSlider = true;
                sliderValue = SliderValueAt(mouseX);
                return;
            case UiScaleResetAction:
                SetUserUiScale(1f);
                return;
        }
    }

    /// <summary>Typing into the focused filter box: backspace, escape/enter to leave, printable characters appended.</summary>
    private void HandleChar(char c)
    {
        // Backspace removes the last character, and an empty filter stays empty.
        if (c == '\b')
        {
            if (filterText.Length > 0)
            {
                filterText = filterText.Substring(0, filterText.Length - 1);
            }

            return;
        }

        // Escape (27) or Enter leaves the box. The text stays and keeps filtering.
        if (c == (char)27 || c == '\r')
        {
            filterFocused = false;
            return;
        }

        // Other control characters below a space are ignored.
        if (c >= ' ')
        {
            filterText += c;
        }
    }

    // ---- native declarations ----

    [DllImport("user32.dll", EntryPoint = "IsZoomed")]
    private static extern bool IsZoomed(nint window);

    [DllImport("user32.dll", EntryPoint = "ScreenToClient")]
    private static extern bool ScreenToClient(nint window, ref POINT point);

    [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
    private static extern bool GetCursorPos(out POINT point);

    [DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
    private static extern nint WindowFromPoint(POINT point);

    [DllImport("user32.dll", EntryPoint = "GetAncestor")]
    private static extern nint GetAncestor(nint window, uint flags);

    [DllImport("user32.dll", EntryPoint = "GetSystemMetricsForDpi")]
    private static extern int GetSystemMetricsForDpi(int index, uint dpi);

    [DllImport("user32.dll", EntryPoint = "PostMessageW")]
    private static extern bool PostMessageW(nint window, uint msg, nint wParam, nint lParam);

    [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
    private static extern int DwmSetWindowAttribute(nint window, int attribute, ref int value, int size);

    [DllImport("user32.dll", EntryPoint = "RegisterClassExW", SetLastError = true)]
    private static extern ushort RegisterClassExW(ref WNDCLASSEXW windowClass);

    [DllImport("user32.dll", EntryPoint = "UnregisterClassW", CharSet = CharSet.Unicode)]
    private static extern bool UnregisterClassW(string className, nint instance);

    [DllImport("user32.dll", EntryPoint = "CreateWindowExW", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern nint CreateWindowExW(uint exStyle, string className, string windowName, uint style, int x, int y, int width, int height, nint parent, nint menu, nint instance, nint param);

    [DllImport("user32.dll", EntryPoint = "DefWindowProcW")]
    private static extern nint DefWindowProcW(nint window, uint msg, nint wParam, nint lParam);

    [DllImport("user32.dll", EntryPoint = "ShowWindow")]
    private static extern bool ShowWindow(nint window, int command);

    [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
    private static extern bool IsWindowVisible(nint window);

    [DllImport("user32.dll", EntryPoint = "IsIconic")]
    private static extern bool IsIconic(nint window);

    [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
    private static extern bool SetWindowPos(nint window, nint insertAfter, int x, int y, int width, int height, uint flags);

    [DllImport("user32.dll", EntryPoint = "SetWindowTextW", CharSet = CharSet.Unicode)]
    private static extern bool SetWindowTextW(nint window, string text);

    [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
    private static extern bool GetWindowRect(nint window, out RECT rect);

    [DllImport("user32.dll", EntryPoint = "GetDpiForWindow")]
    private static extern uint GetDpiForWindow(nint window);

    [DllImport("user32.dll", EntryPoint = "SetThreadDpiAwarenessContext")]
    private static extern nint SetThreadDpiAwarenessContext(nint context);

    [DllImport("user32.dll", EntryPoint = "DestroyWindow")]
    private static extern bool DestroyWindow(nint window);

    [DllImport("user32.dll", EntryPoint = "PostQuitMessage")]
    private static extern void PostQuitMessage(int exitCode);

    [DllImport("user32.dll", EntryPoint = "PeekMessageW")]
    private static extern bool PeekMessageW(out MSG msg, nint window, uint filterMin, uint filterMax, uint removeMessage);

    [DllImport("user32.dll", EntryPoint = "TranslateMessage")]
    private static extern bool TranslateMessage(ref MSG msg);

    [DllImport("user32.dll", EntryPoint = "DispatchMessageW")]
    private static extern nint DispatchMessageW(ref MSG msg);

    [DllImport("user32.dll", EntryPoint = "GetClientRect")]
    private static extern bool GetClientRect(nint window, out RECT rect);

    [DllImport("user32.dll", EntryPoint = "GetDC")]
    private static extern nint GetDC(nint window);

    [DllImport("user32.dll", EntryPoint = "SetCapture")]
    private static extern nint SetCapture(nint window);

    [DllImport("user32.dll", EntryPoint = "TrackMouseEvent")]
    private static extern bool TrackMouseEvent(ref TRACKMOUSEEVENT eventTrack);

    [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
    private static extern bool ReleaseCapture();

    [DllImport("user32.dll", EntryPoint = "SendMessageW")]
    private static extern nint SendMessageW(nint window, uint msg, nint wParam, nint lParam);

    [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
    private static extern bool DestroyIcon(nint icon);

    [DllImport("user32.dll", EntryPoint = "ValidateRect")]
    private static extern bool ValidateRect(nint window, nint rect);

    [DllImport("user32.dll", EntryPoint = "LoadCursorW")]
    private static extern nint LoadCursorW(nint instance, int cursorName);

    [DllImport("kernel32.dll", EntryPoint = "GetModuleHandleW")]
    private static extern nint GetModuleHandleW(string? moduleName);

    // ---- nested types ----

    private sealed class AtlasUpdate
    {
        /// <summary>
        /// Published as one object through the volatile pendingAtlas and never changed after that.
        /// </summary>
        public ulong Version;
        public byte[] Png = null!;
    }

    private sealed class CachedPath
    {
        /// <summary>
        /// Null when the path had no valid point. PointCount and CreatedAt drive the rebuild rule
        /// in GetPathGeometry.
        /// </summary>
        public ID2D1PathGeometry? Geometry;
        public int PointCount;
        public DateTime CreatedAt;
    }

    private readonly struct MarkerImage
    {
        public readonly EntityKind Type;
        public readonly string FileName;

        public MarkerImage(EntityKind type, string fileName)
        {
            Type = type;
            FileName = fileName;
        }
    }

    private enum CaptionButton
    {
        /// <summary>
        /// None marks that no caption button is pressed or hovered.
        /// </summary>
        None = -1,
        Minimize = 0,
        Maximize = 1,
        Close = 2,
    }

    /// <summary>
    /// RECT and the other native structs below are passed to Win32 exactly as laid out, so their
    /// field order and types must stay as declared.
    /// </summary>
    private struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    private struct HitRegion
    {
        /// <summary>
        /// Bounds in DIPs. Action is the id that RunAction switches on.
        /// </summary>
        public float X;
        public float Y;
        public float Width;
        public float Height;
        public int Action;
    }

    private struct MSG
    {
        public nint Window;
        public uint Message;
        public nint WParam;
        public nint LParam;
        public uint Time;
        public int PointX;
        public int PointY;
    }

    /// <summary>
    /// Uses the Winapi calling convention to match a window procedure. The live instance is kept in
    /// wndProc.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    private delegate nint WndProcDelegate(nint window, uint msg, nint wParam, nint lParam);

    /// <summary>
    /// A snapshot of one drawn marker in screen DIPs, used by the passes after the marker loop.
    /// Links and Targets come from the marker's Traps and Boxes.
    /// </summary>
    private struct DrawnMarker
    {
        public EntityKind Type;
        public ulong Id;
        public string Name;
        public float X;
        public float Y;
        public float Z;
        public bool Matches;
        public ID2D1Bitmap Bitmap;
        public LandblockPoint[] Links;
        public LandblockPoint[] Targets;
    }

    private struct WNDCLASSEXW
    {
        /// <summary>
        /// Size must be set to the struct's size before RegisterClassExW, as CreateNativeWindow
        /// does.
        /// </summary>
        public uint Size;
        public uint Style;
        public nint WndProc;
        public int ClassExtra;
        public int WindowExtra;
        public nint Instance;
        public nint Icon;
        public nint Cursor;
        public nint Background;
        public nint MenuName;
        public nint ClassName;
        public nint SmallIcon;
    }

    private struct POINT
    {
        public int X;
        public int Y;
    }

    private struct TRACKMOUSEEVENT
    {
        public uint Size;
        public uint Flags;
        public nint Window;
        public uint HoverTime;
    }
}
