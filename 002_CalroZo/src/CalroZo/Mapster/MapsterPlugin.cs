/*
 * Hosts a map overlay plugin. The host calls Initialize once, ClientFrameStep each client frame
 * and ImGui_Render each UI frame, while key, area-change and chat events arrive through handlers
 * registered in Initialize. ClientFrameStep binds the per-subscription render settings, pushes the
 * current toggles into the MapController, updates it and swaps the toolbar icon while recording.
 * ImGui_Render draws recorded path batches, party trails and crowdsourced markers into the 3D
 * world, either as world triangles or as a 2D background overlay, and then draws the settings
 * window. Two stores persist state: a global JSON config for hotkeys, and a per-subscription
 * render settings file that UI edits write back to.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Threading.Tasks;
using ImGuiNET;
using log4net;
using Newtonsoft.Json;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;

namespace CalroZo.Mapster;

/// <summary>
/// The constructor records each new instance in the static Instance property, so the most recently
/// constructed plugin is the one reachable there.
/// </summary>
[PluginId("31d4165a-8bb6-4762-bc66-1f4aae2e6617")]
[PluginName("Mapster")]
[PluginIcon("ToolbarIcon.png")]
public class MapsterPlugin : IPlugin, IDisposable
{
    /// <summary>
    /// All event handlers log their exceptions through this logger instead of letting them escape
    /// to the host.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger(typeof(MapsterPlugin).Assembly, "Mapster");
    /// <summary>
    /// The part after ### is ImGui's window ID, so the window keeps its position and size when the
    /// version shown in the visible title changes.
    /// </summary>
    private static readonly string WindowTitle = $"Mapster v{typeof(MapsterPlugin).Assembly.GetName().Version}###Mapster";

    /// <summary>Keys that cannot be bound to a hotkey action.</summary>
    private static bool IsReservedKey(int key) => key is
        16 or 17 or 18 or   // Shift, Ctrl, Alt (generic)
        160 or 161 or 162 or 163 or 164 or 165 or   // L/R Shift, Ctrl, Alt
        91 or 92;              // Left/Right Windows

    /// <summary>Text colors for the hotkey prompt, the recording line and the save-name hint.</summary>
    private static readonly System.Numerics.Vector4 ColorHint = new System.Numerics.Vector4(1.0f, 0.9f, 0.3f, 1.0f);
    private static readonly System.Numerics.Vector4 ColorRecording = new System.Numerics.Vector4(1.0f, 0.42f, 0.42f, 1.0f);
    private static readonly System.Numerics.Vector4 ColorSaveStatus = new System.Numerics.Vector4(1.0f, 1.0f, 0.45f, 1.0f);

    /// <summary>
    /// Compared against HotKeyEventArgs.Key during capture, where this key cancels the capture
    /// instead of being bound.
    /// </summary>
    private const int EscapeKey = 27;
    /// <summary>
    /// Value of the only 3D path style; stored settings with any other value are forced back to it
    /// in ApplyRenderSettings and in DrawLookSettings.
    /// </summary>
    private const int PathStyleTube = 1;
    /// <summary>
    /// The counter is raised once per submitted tube batch while world drawing is unavailable, and
    /// the no-depth warning needs more than this many in a row.
    /// </summary>
    private const int DepthFallbackWarnFrames = 30;
    /// <summary>
    /// Upper clamp for the party trail duration, applied both to loaded settings and to typed
    /// input; 3600 seconds is one hour.
    /// </summary>
    private const int MaxTrailDurationSec = 3600;
    /// <summary>
    /// Alpha multiplier for the occluded marker copy: a vertex alpha of 255 becomes (uint)(255 *
    /// 0.35) = 89.
    /// </summary>
    private const float GhostAlpha = 0.35f;
    /// <summary>
    /// Width given to every control in the settings tables; LabelRow sets it just before each
    /// widget.
    /// </summary>
    private const float ControlWidth = 160f;

    /// <summary>
    /// ClientFrameStep sets this to the red-dot PNG bytes while a recording runs, and back to null
    /// otherwise.
    /// </summary>
    public byte[]? ToolbarImage { get; private set; }
    public bool IsHidden => false;
    /// <summary>
    /// The host can set this; DrawImGuiWindow writes it back to false when the window's close
    /// button is clicked.
    /// </summary>
    public bool WindowVisible { get; set; }

    internal static MapsterPlugin? Instance { get; private set; }

    /// <summary>
    /// Index 1 is read as UseChineseNames in DrawMainTab, so the order must match that check.
    /// </summary>
    private static readonly string[] CrowdNameOptions = new[] { "English", "Chinese" };
    /// <summary>
    /// The index of each option is cast straight to PartyTrailMode, so the order must follow that
    /// enum's values 0 to 3, which is also the clamp range used on load and on edit.
    /// </summary>
    private static readonly string[] PartyTrailOptions = new[] { "Off", "Everyone", "Leader only", "Everyone, leader highlighted" };
    /// <summary>
    /// Used only to measure the widest label, so both settings tables share one label column width;
    /// a row label longer than all of these would overflow that column.
    /// </summary>
    private static readonly string[] LookLabels = new[]
    {
        "Flow effect", "Flow color", "Flow opacity", "Line width", "Line opacity", "Line style", "Tube radius",
        "Height above ground", "Wall outline", "Outline thickness", "Trail color", "Fade old trail",
        "Trail duration (sec)", "Others' opacity",
    };

    /// <summary>
    /// Set in Initialize; ImGui_Render and BindSubscriptionSettings return early while it is null.
    /// </summary>
    private IDdoGameDataProvider? _game;
    private string? _myPluginPath;
    /// <summary>
    /// Global config file inside the plugin folder, holding the hotkeys.
    /// </summary>
    private string? _configPath;
    /// <summary>
    /// Message returned by controller actions such as reset, folder open or object add/remove; it
    /// stays under the tabs until the next action replaces it.
    /// </summary>
    private string _pluginStatus = "";
    /// <summary>
    /// Stays null until the host returns a non-empty key hash; once it is set,
    /// BindSubscriptionSettings stops retrying.
    /// </summary>
    private string? _subscriptionHash;
    /// <summary>
    /// While this is null SaveRenderSettings writes nothing, so edits made before binding live only
    /// in memory and are replaced when the bound settings load.
    /// </summary>
    private string? _renderSettingsPath;
    /// <summary>
    /// Defaults until binding; Initialize applies them so every render field starts from a
    /// consistent state.
    /// </summary>
    private CharacterSettings _renderSettings = new();
    private MapsterConfig _config = new();
    /// <summary>
    /// Throttle timestamp; MinValue lets the first binding attempt run immediately.
    /// </summary>
    private DateTime _lastSubscriptionHashAttempt = DateTime.MinValue;
    private MapController? _controller;
    /// <summary>
    /// Which hotkey the next key press binds; OnKeyDown resets it to None after a bind or after
    /// Escape.
    /// </summary>
    private HotkeyCapture _hotkeyCapture;

    private bool _drawPathInWorld;
    /// <summary>
    /// Mutable settings object that DrawLookSettings edits in place through ref fields and hands to
    /// the render settings on commit.
    /// </summary>
    private PathLookSettings _pathLook = new();
    private int _pathStyle3D = PathStyleTube;
    /// <summary>
    /// Shared by the path tube builder and the party trail renderer.
    /// </summary>
    private float _tubeRingSpacing = 0.5f;
    /// <summary>
    /// Clamped to 3..32 when settings are applied.
    /// </summary>
    private int _tubeSides = 12;
    /// <summary>
    /// Reset to zero by every early exit of DrawPathsInWorld and whenever a tube submission finds
    /// world drawing available.
    /// </summary>
    private int _depthFallbackFrames;

    // Why the path overlay is not drawing right now, and the last time it stopped.
    private PathOverlaySkip _pathSkip;
    /// <summary>
    /// Last real interruption, with the controller's reason and the ImGui time it happened; kept so
    /// the Paths tab can show a "Last stopped" line after drawing resumes.
    /// </summary>
    private PathOverlaySkip _lastPathStop;
    private MapController.PathSkip _lastPathStopReason;
    /// <summary>
    /// NegativeInfinity marks that no stop has happened yet, which DrawPathWorldSettings tests
    /// before showing the last-stop line.
    /// </summary>
    private float _lastPathStopTime = float.NegativeInfinity;

    // UI state for "Record Path".
    private string _recordNameInput = "Default";
    /// <summary>
    /// Cached result of PreviewSaveName for the input text held in _recordNameInputChecked; it is
    /// refreshed when the text changes or after 500 ms.
    /// </summary>
    private string? _recordNameInputNormalized;
    private string? _recordNameInputChecked;
    private DateTime _recordNameInputTime;

    // In-place rename editor state
    private string? _renameEditingFile;
    private string _renameDraft = "";
    /// <summary>
    /// Set when editing starts so keyboard focus goes to the input once on the next draw, not on
    /// every frame.
    /// </summary>
    private bool _renameFocusPending;

    /// <summary>
    /// Built on first use; together with the failed flag this makes BuildRecordingToolbarIcon do
    /// the drawing at most once.
    /// </summary>
    private byte[]? _recordingToolbarIcon;
    private bool _recordingToolbarIconFailed;

    // Party trails - live rendering of each member's streamed position.
    private PartyTrailMode _partyTrailMode;
    /// <summary>
    /// Opacity for non-leader trails in the leader-highlighted mode.
    /// </summary>
    private float _playerTrailDimAlpha = 0.35f;
    private bool _partyTrailFadeEnabled;
    /// <summary>
    /// Only takes effect while fading is on; PartyTrailDurationSeconds reports 0 otherwise.
    /// </summary>
    private int _partyTrailDurationSec = 300;
    /// <summary>
    /// Default trail color, given as a packed integer and converted to RGB components.
    /// </summary>
    private System.Numerics.Vector3 _partyTrailColor = PathStore.ToVector(3203248u);
    private PathLookSettings _partyLook = new();
    // Commits a trail-duration edit on blur rather than every keystroke, which would
    // trigger a settings save per character typed.
    private bool _partyTrailDurationEditing;

    /// <summary>
    /// Each marker kind has its own toggle; ClientFrameStep enables crowd markers in the controller
    /// if either one is on.
    /// </summary>
    private bool _drawExplorersInWorld;
    private bool _drawJournalsInWorld;

    /// <summary>
    /// Builders and renderers live across frames so their vertex and index buffers are reused, not
    /// rebuilt from scratch each frame.
    /// </summary>
    private readonly ScreenPathRenderer _screenPathRenderer = new();
    private readonly TubePathBuilder _tubeBuilder = new();
    private readonly PathOutlineBuilder _outlineBuilder = new();
    private readonly PartyTrailRenderer _partyTrailRenderer = new();
    private readonly CrowdMarkerBuilder _crowdMarkerBuilder = new();
    /// <summary>
    /// Scratch arrays for sorting markers by distance; they start at 32 and only grow.
    /// </summary>
    private int[] _crowdOrder = new int[32];
    private float[] _crowdDistances = new float[32];
    /// <summary>
    /// Recolored copy of the marker vertices for the occluded pass; it grows by doubling.
    /// </summary>
    private WorldDrawVertex[] _crowdGhostVertices = new WorldDrawVertex[2048];

    /// <summary>
    /// Static, so shared by all instances: the last camera eye with sane coordinates, used when the
    /// camera reports a garbage eye.
    /// </summary>
    private static System.Numerics.Vector3 _lastValidEye;
    private static bool _hasLastValidEye;

    public MapsterPlugin()
    {
        Instance = this;
    }

    public void Initialize(IDdoGameDataProvider game, IDdoEventProvider events, string pluginPath)
    {
        _game = game;
        _myPluginPath = pluginPath;
        _configPath = Path.Combine(pluginPath, "MapsterConfig.json");
        // The global config loads first so hotkeys work immediately; render settings stay at their
        // defaults until the subscription is known.
        _config = LoadConfig();
        ApplyRenderSettings();
        _pathStyle3D = PathStyleTube;
        // The controller is created before the handlers are registered below.
        _controller = new MapController(_game, pluginPath);
        events.KeyDown.AddHandler(OnKeyDown);
        events.OnMapAreaChange.AddHandler(OnMapAreaChange);
        // AddHandler reports false when the command cannot be claimed; loading continues without
        // /map.
        if (!events.OnChatCommand.AddHandler("map", OnMapCommand))
            Log.Warn("Could not claim the 'map' chat command; /map will not work.");
        Log.Info("Mapster initialized.");
    }

    private Task OnMapCommand(IChatCommand command)
    {
        try
        {
            // A null Rest becomes empty, and the text is trimmed before a case-insensitive match,
            // so "/map  Show " opens the map.
            string argument = (command.Rest ?? string.Empty).Trim();
            if (argument.Equals("show", StringComparison.OrdinalIgnoreCase))
            {
                _controller?.OpenMap();
                return Task.CompletedTask;
            }
            // An empty argument gets a hint, and anything else is echoed back: "/map foo" prints
            // Unknown command 'foo'.
            _game?.Print(argument.Length == 0
                ? "[Mapster] Try /map show."
                : "[Mapster] Unknown command '" + argument + "'. Try /map show.", null);
        }
        catch (Exception ex)
        {
            Log.Error("OnMapCommand failed.", ex);
        }
        return Task.CompletedTask;
    }

    private Task OnMapAreaChange(uint areaId)
    {
        // OnAreaChanged runs on a thread-pool task that is not awaited, so the event handler
        // returns immediately.
        Task.Run(() => _controller?.OnAreaChanged(areaId));
        return Task.CompletedTask;
    }

    private Task OnKeyDown(HotKeyEventArgs e)
    {
        try
        {
            // While a capture is pending, the key is used for binding and the normal hotkey
            // actions below are not checked.
            if (_hotkeyCapture is HotkeyCapture.OpenMap or HotkeyCapture.PausePath or HotkeyCapture.RecordPath)
            {
                // Escape cancels the capture and leaves the existing binding unchanged, so Escape
                // itself can never be bound.
                if (e.Key == EscapeKey)
                {
                    _hotkeyCapture = HotkeyCapture.None;
                    return Task.CompletedTask;
                }
                // Returning without clearing _hotkeyCapture keeps the capture open for the next
                // key.
                if (IsReservedKey(e.Key))
                    return Task.CompletedTask;

                var hotkey = new Hotkey(e);
                switch (_hotkeyCapture)
                {
                    case HotkeyCapture.OpenMap:
                        _config.OpenMapHotkey = hotkey;
                        break;
                    case HotkeyCapture.PausePath:
                        _config.PausePathHotkey = hotkey;
                        break;
                    // After the outer check, RecordPath is the only case left.
                    default:
                        _config.RecordPathHotkey = hotkey;
                        break;
                }
                _hotkeyCapture = HotkeyCapture.None;
                // The new binding is written to the global config right away.
                SaveConfig();
                return Task.CompletedTask;
            }

            // Each binding is checked on its own, so one key bound to two actions triggers both.
            if (_config?.OpenMapHotkey?.IsKeyMatch(e) == true)
                _controller?.ToggleMap();
            if (_config?.RecordPathHotkey?.IsKeyMatch(e) == true)
                _controller?.ToggleRecording(_recordNameInput);
            if (_config?.PausePathHotkey?.IsKeyMatch(e) == true)
                _controller?.TogglePauseRecording();
        }
        catch (Exception ex)
        {
            Log.Error("Error handling key down", ex);
        }
        return Task.CompletedTask;
    }

    public void ImGui_Render()
    {
        if (_game == null)
            return;

        // The world overlays draw every frame even when the settings window is hidden; the window
        // is drawn last.
        DrawPathsInWorld();
        DrawPartyTrails();
        DrawCrowdMarkers();

        if (WindowVisible)
            DrawImGuiWindow();
    }

    /// <summary>
    /// Turns the overlay state into the status line; the controller's reason is read only to
    /// explain NoPath.
    /// </summary>
    private static string DescribeSkip(PathOverlaySkip skip, MapController.PathSkip segment) => skip switch
    {
        PathOverlaySkip.CameraUnavailable => "No valid camera - overlay paused.",
        PathOverlaySkip.NoViewport        => "No viewport size - overlay paused.",
        PathOverlaySkip.OutOfRange        => $"Whole path culled (> {140f:F0}m away).",
        PathOverlaySkip.Disabled          => "Overlay is switched off.",
        PathOverlaySkip.NoPath => segment switch
        {
            MapController.PathSkip.NoPath         => "No recorded path to draw.",
            MapController.PathSkip.TooFewPoints   => "Path has fewer than 2 points.",
            MapController.PathSkip.NoPlayer       => "No player position available.",
            MapController.PathSkip.TownSuppressed => "Paths are hidden in town.",
            _                                     => "Overlay gate failed.",
        },
        _ => "Drawing.",
    };

    /// <summary>
    /// Stores the current skip every frame, but updates the last-stop record only for real
    /// interruptions: None means drawing, and Disabled is either the user's choice or town
    /// suppression.
    /// </summary>
    private void CapturePathLastSkip(PathOverlaySkip skip)
    {
        _pathSkip = skip;
        if (skip == PathOverlaySkip.None || skip == PathOverlaySkip.Disabled)
            return;

        _lastPathStop = skip;
        // The controller's own reason is captured at the moment of the stop so it can still be
        // shown after drawing resumes.
        _lastPathStopReason = _controller?.LastPathSkip ?? MapController.PathSkip.None;
        _lastPathStopTime = (float)ImGui.GetTime();
    }

    private void DrawPartyTrails()
    {
        if (_partyTrailMode == PartyTrailMode.Off || _controller == null)
            return;

        CameraView camera = _game!.GetCameraView();
        if (!camera.IsValid)
            return;
        // A garbage eye is replaced before projection so that the projector gets finite values.
        camera = SanitizeCamera(in camera);

        ImGuiIOPtr io = ImGui.GetIO();
        float width = io.DisplaySize.X;
        float height = io.DisplaySize.Y;
        // A display size under one pixel, for example while minimized, skips drawing.
        if (width < 1f || height < 1f)
            return;

        var projector = new CameraProjection(in camera, width, height);
        // The player's screen position and rough on-screen radius go to the renderer. A point 2.2
        // units above the target gives the on-screen height, and 60% of it is the radius: target
        // at y=500 and head at y=400 gives 100 * 0.6 = 60 px.
        bool targetOnScreen = projector.TryProject(camera.Target, out Vector2 targetScreen, out _);
        // Stays 0 when the target or the head point fails to project.
        float playerRadius = 0f;
        if (targetOnScreen && projector.TryProject(camera.Target + new Vector3(0f, 0f, 2.2f), out Vector2 headScreen, out _))
            playerRadius = Vector2.Distance(targetScreen, headScreen) * 0.6f;

        // Party trails have their own look but share ring spacing, tube sides and style with
        // paths; all of it is copied every frame so edits show at once.
        _partyTrailRenderer.TubeRadius = _partyLook.TubeRadius;
        _partyTrailRenderer.RingSpacing = _tubeRingSpacing;
        _partyTrailRenderer.TubeSides = _tubeSides;
        _partyTrailRenderer.OutlineThickness = _partyLook.OutlineThickness;
        _partyTrailRenderer.Height = _partyLook.Height;
        _partyTrailRenderer.LineWidth = _partyLook.LineWidth;
        _partyTrailRenderer.LineAlpha = _partyLook.LineAlpha;
        _partyTrailRenderer.WallOutline = _partyLook.WallOutline;
        _partyTrailRenderer.PathStyle = _pathStyle3D;
        _partyTrailRenderer.DimAlpha = _playerTrailDimAlpha;
        _partyTrailRenderer.Color = _partyTrailColor;
        // 0 when fading is off.
        _partyTrailRenderer.TrailDurationSeconds = PartyTrailDurationSeconds;
        _partyTrailRenderer.LeaderId = _controller.PartyLeaderId;
        _partyTrailRenderer.SelfId = _controller.SelfId;
        var flow = _partyLook.CreateFlow();
        _partyTrailRenderer.Draw(_game, _controller.PartyTracks, _controller.PartyRoster, _partyTrailMode, in camera, in projector,
            flow, (float)ImGui.GetTime(), targetOnScreen, targetScreen, playerRadius, _game.IsWorldDrawAvailable);
    }

    private void DrawPathsInWorld()
    {
        // Each exit records why nothing was drawn and resets the depth-fallback counter, so the
        // warning only reflects consecutive unavailable submissions.
        if (!_drawPathInWorld || _controller == null)
        {
            CapturePathLastSkip(PathOverlaySkip.Disabled);
            _depthFallbackFrames = 0;
            return;
        }

        CameraView camera = _game!.GetCameraView();
        if (!camera.IsValid)
        {
            CapturePathLastSkip(PathOverlaySkip.CameraUnavailable);
            _depthFallbackFrames = 0;
            return;
        }
        camera = SanitizeCamera(in camera);

        ImGuiIOPtr io = ImGui.GetIO();
        float width = io.DisplaySize.X;
        float height = io.DisplaySize.Y;
        if (width < 1f || height < 1f)
        {
            CapturePathLastSkip(PathOverlaySkip.NoViewport);
            _depthFallbackFrames = 0;
            return;
        }

        // Each batch carries points, a color and break positions for one visible path; pathSkip
        // explains an empty result.
        var batches = _controller.GetRenderBatches(out MapController.PathSkip pathSkip);
        if (batches.Count == 0)
        {
            // Town suppression is treated as Disabled so it is not recorded as an interruption;
            // any other empty result counts as NoPath.
            CapturePathLastSkip(pathSkip == MapController.PathSkip.TownSuppressed ? PathOverlaySkip.Disabled : PathOverlaySkip.NoPath);
            _depthFallbackFrames = 0;
            return;
        }
        CapturePathLastSkip(PathOverlaySkip.None);

        var projector = new CameraProjection(in camera, width, height);
        // The same object the UI edits, so a slider change shows on the next frame.
        PathLookSettings look = _pathLook;
        // Every point is raised along +Z by the chosen height, the same axis used for the 2.2-unit
        // head offset below.
        var lift = new Vector3(0f, 0f, look.Height);
        bool targetOnScreen = projector.TryProject(camera.Target, out Vector2 targetScreen, out _);
        float playerRadius = 0f;
        if (targetOnScreen && projector.TryProject(camera.Target + new Vector3(0f, 0f, 2.2f), out Vector2 headScreen, out _))
            playerRadius = Vector2.Distance(targetScreen, headScreen) * 0.6f;

        // One time value for all batches keeps the flow animation of every path in step.
        float now = (float)ImGui.GetTime();
        var flow = look.CreateFlow();
        bool drawTube = _pathStyle3D == PathStyleTube;
        if (!drawTube)
            _depthFallbackFrames = 0;
        // Read once before the loop to choose the 2D fallback; the counter update inside reads the
        // property at each submission.
        bool worldDrawAvailable = _game.IsWorldDrawAvailable;

        foreach (var batch in batches)
        {
            if (drawTube)
            {
                // Each Build call overwrites the builder's buffers, so every batch is submitted
                // before the next one is built.
                _tubeBuilder.RingSpacing = _tubeRingSpacing;
                _tubeBuilder.Sides = _tubeSides;
                // The camera eye is passed in, so the geometry depends on the viewpoint; the
                // buffers are reused, which is why the spans are cut to VertexCount and
                // IndexCount.
                _tubeBuilder.Build(batch.Points, batch.Color, lift, camera.Eye, batch.Breaks, look.TubeRadius, flow, now, look.LineAlpha, null, null);
                if (_tubeBuilder.VertexCount > 0)
                {
                    _game.SubmitColoredWorldTriangles(
                        new ReadOnlySpan<WorldDrawVertex>(_tubeBuilder.Vertices, 0, _tubeBuilder.VertexCount),
                        new ReadOnlySpan<int>(_tubeBuilder.Indices, 0, _tubeBuilder.IndexCount),
                        WorldDrawDepthMode.DepthTest);
                    // Counts submissions made without world drawing; any submission with it
                    // available resets the count, so the warning needs more than 30 in a row.
                    _depthFallbackFrames = _game.IsWorldDrawAvailable ? 0 : _depthFallbackFrames + 1;
                }

                // The outline pass uses the OnlyBehindWalls depth mode, which targets the parts walls
                // hide, and skips geometry around the camera target, the player's own position.
                if (look.WallOutline)
                {
                    _outlineBuilder.Thickness = look.OutlineThickness;
                    _outlineBuilder.SkipPlayer = true;
                    _outlineBuilder.PlayerPosition = camera.Target;
                    _outlineBuilder.Build(batch.Points, batch.Color, lift, camera.Eye, batch.Breaks, look.TubeRadius, flow, now, look.LineAlpha, null, null);
                    if (_outlineBuilder.VertexCount > 0)
                    {
                        _game.SubmitColoredWorldTriangles(
                            new ReadOnlySpan<WorldDrawVertex>(_outlineBuilder.Vertices, 0, _outlineBuilder.VertexCount),
                            new ReadOnlySpan<int>(_outlineBuilder.Indices, 0, _outlineBuilder.IndexCount),
                            WorldDrawDepthMode.OnlyBehindWalls);
                    }
                }
            }

            // Without depth-tested world drawing the path falls back to the 2D overlay.
            if (!drawTube || !worldDrawAvailable)
            {
                // Drawn on ImGui's background draw list, behind ImGui windows; with the tube style
                // it is added on top of the submission only when world drawing is unavailable.
                _screenPathRenderer.Draw(ImGui.GetBackgroundDrawList(), batch.Points, batch.Color, lift, in projector, batch.Breaks, true,
                    flow, now, targetOnScreen, targetScreen, playerRadius, projector.GetViewportSize(), look.LineWidth, look.LineAlpha, null, null);
            }
        }
    }

    private void DrawCrowdMarkers()
    {
        // && binds tighter than ||, so this reads as "neither kind enabled, or no controller".
        if (!_drawExplorersInWorld && !_drawJournalsInWorld || _controller == null)
            return;

        CameraView camera = _game!.GetCameraView();
        if (!camera.IsValid)
            return;
        camera = SanitizeCamera(in camera);

        // Markers of both kinds are filtered by their toggles in the loop below.
        var markers = _controller.CrowdMarkers();
        if (markers.Length == 0)
            return;

        // Scratch arrays grow to the marker count and are never shrunk.
        if (_crowdOrder.Length < markers.Length)
            _crowdOrder = new int[markers.Length];
        if (_crowdDistances.Length < markers.Length)
            _crowdDistances = new float[markers.Length];

        for (int i = 0; i < markers.Length; i++)
        {
            _crowdOrder[i] = i;
            // Squared distance is enough for ordering and avoids a square root.
            _crowdDistances[i] = Vector3.DistanceSquared(markers[i].Position, camera.Eye);
        }
        // Sorts the distances and carries the index array along, so _crowdOrder lists markers
        // nearest first: distances 9, 1, 4 for markers 0, 1, 2 give the order 1, 2, 0.
        Array.Sort(_crowdDistances, _crowdOrder, 0, markers.Length);

        // Cleared each frame before the markers are added again.
        _crowdMarkerBuilder.Reset();
        _crowdMarkerBuilder.Time = (float)ImGui.GetTime();
        // Markers are added nearest first, so the vertex buffer follows distance order.
        for (int i = 0; i < markers.Length; i++)
        {
            var marker = markers[_crowdOrder[i]];
            if (marker.Kind == CrowdMarkerKind.Explorer && _drawExplorersInWorld)
                _crowdMarkerBuilder.AddExplorer(marker.Position, camera.Eye);
            else if (marker.Kind == CrowdMarkerKind.Journal && _drawJournalsInWorld)
                _crowdMarkerBuilder.AddJournal(marker.Position, camera.Eye);
        }

        int vertexCount = _crowdMarkerBuilder.VertexCount;
        // Nothing to draw when every marker was of a disabled kind.
        if (vertexCount == 0)
            return;

        // The same index span serves both passes because the ghost copy keeps the vertex order.
        var indices = new ReadOnlySpan<int>(_crowdMarkerBuilder.Indices, 0, _crowdMarkerBuilder.IndexCount);
        _game.SubmitColoredWorldTriangles(
            new ReadOnlySpan<WorldDrawVertex>(_crowdMarkerBuilder.Vertices, 0, vertexCount), indices, WorldDrawDepthMode.DepthTest);

        // A faded copy where walls hide the markers.
        if (_crowdGhostVertices.Length < vertexCount)
            _crowdGhostVertices = new WorldDrawVertex[Math.Max(vertexCount, _crowdGhostVertices.Length * 2)];
        // Ghost pass: same positions, alpha in the top byte scaled by GhostAlpha, other channels
        // kept. 0xFF336699 has alpha 255, scaled to 89 = 0x59, which gives 0x59336699.
        for (int i = 0; i < vertexCount; i++)
        {
            WorldDrawVertex vertex = _crowdMarkerBuilder.Vertices[i];
            uint alpha = (uint)(((vertex.Color >> 24) & 255u) * GhostAlpha);
            _crowdGhostVertices[i] = new WorldDrawVertex(vertex.Position, (vertex.Color & 0x00FFFFFFu) | (alpha << 24));
        }
        // The full-alpha pass uses DepthTest and this faded pass uses OnlyBehindWalls, so the markers
        // still show faintly where walls cover them.
        _game.SubmitColoredWorldTriangles(
            new ReadOnlySpan<WorldDrawVertex>(_crowdGhostVertices, 0, vertexCount), indices, WorldDrawDepthMode.OnlyBehindWalls);
    }

    public void ClientFrameStep()
    {
        // Binding is tried before the controller update, so the first frame with a known hash
        // already uses the subscription's settings.
        BindSubscriptionSettings();
        if (_controller != null)
        {
            // The toggles are pushed every frame so the controller sees the current UI choices
            // before Update runs.
            _controller.SetDrawPathsInWorld(_drawPathInWorld);
            _controller.SetCrowdMarkersEnabled(_drawExplorersInWorld || _drawJournalsInWorld);
            _controller.SetPartyTrailsEnabled(_partyTrailMode != PartyTrailMode.Off);
            _controller.SetPartyTrailDuration(PartyTrailDurationSeconds);
        }
        _controller?.Update();
        // The icon bytes are built once and cached; when not recording the property goes back to
        // null.
        ToolbarImage = (_controller?.IsRecording ?? false) ? BuildRecordingToolbarIcon() : null;
    }

    public void Refresh()
    {
    }

    public void Dispose()
    {
        try
        {
            // Any exception from cleanup is swallowed, so termination is always logged.
            _controller?.Dispose();
            _partyTrailRenderer.Release();
        }
        catch
        {
        }
        Log.Info("Mapster terminated.");
    }

    private void DrawImGuiWindow()
    {
        // Starts true; ImGui sets it to false when the close button is clicked.
        bool open = true;
        // ImGui needs End even when Begin returns false, for example while collapsed, so it is
        // called on this path too.
        if (!ImGui.Begin(WindowTitle, ref open, ImGuiWindowFlags.AlwaysAutoResize))
        {
            WindowVisible = open;
            ImGui.End();
            return;
        }
        WindowVisible = open;

        if (ImGui.BeginTabBar("##mapstertabs"))
        {
            if (ImGui.BeginTabItem("Main"))
            {
                DrawMainTab();
                ImGui.EndTabItem();
            }
            if (ImGui.BeginTabItem("Paths"))
            {
                DrawPathsTab();
                ImGui.EndTabItem();
            }
            if (ImGui.BeginTabItem("Party"))
            {
                DrawPartyTab();
                ImGui.EndTabItem();
            }
            ImGui.EndTabBar();
        }

        if (!string.IsNullOrEmpty(_pluginStatus))
        {
            ImGui.SeparatorText("Status");
            ImGui.TextWrapped(_pluginStatus);
        }
        ImGui.End();
    }

    private void DrawMainTab()
    {
        if (ImGui.Button("Open Map"))
            _controller?.OpenMap();
        ImGui.SameLine();
        if (ImGui.Button("Reset Map"))
            _pluginStatus = _controller?.ResetMap() ?? "";

        if (_controller != null)
        {
            bool topmost = _controller.IsTopmost;
            // The setter runs only when the switch reports a change, not every frame.
            if (ImGui.ToggleSwitch("##maptopmost", "Keep map above other windows", ref topmost))
                _controller.SetTopmost(topmost);
        }

        ImGui.SeparatorText("Map icons");
        if (ImGui.Button("Add Selected Object"))
            UpdateSelectedObject(true);
        ImGui.SameLine();
        if (ImGui.Button("Remove Selected Object"))
            UpdateSelectedObject(false);
        ImGui.TextDisabled("Adds or removes your in-game target from your custom icons.");

        ImGui.SeparatorText("Crowdsourced Data");
        if (_controller != null)
        {
            bool crowdsource = _controller.CrowdsourceEnabled;
            if (ImGui.ToggleSwitch("##crowdsource", "Enable Crowdsource Data", ref crowdsource))
                _controller.SetCrowdsourceEnabled(crowdsource);

            // The marker toggles are greyed out while crowdsourcing is off but keep their saved
            // values.
            ImGui.BeginDisabled(!crowdsource);
            if (ImGui.ToggleSwitch("##crowdexplorers", "Show Explorers in 3D area", ref _drawExplorersInWorld))
            {
                _renderSettings.DrawExplorersInWorld = _drawExplorersInWorld;
                SaveRenderSettings();
            }
            if (ImGui.ToggleSwitch("##crowdjournals", "Show Journals in 3D area", ref _drawJournalsInWorld))
            {
                _renderSettings.DrawJournalsInWorld = _drawJournalsInWorld;
                SaveRenderSettings();
            }
            ImGui.EndDisabled();
        }

        ImGui.SeparatorText("Hotkeys");
        if (ImGui.BeginTable("##hotkeys", 3, ImGuiTableFlags.SizingFixedFit))
        {
            // This table holds only the Open Map row; the record and pause rows are in the Paths
            // tab.
            DrawHotkeyRow("Open Map", HotkeyCapture.OpenMap, _config.OpenMapHotkey?.ToString(), () =>
            {
                _config.OpenMapHotkey = null;
                SaveConfig();
            });
            ImGui.EndTable();
        }

        if (_controller != null)
        {
            ImGui.SeparatorText("Crowdsourced names");
            ImGui.BeginDisabled(!_controller.CrowdsourceEnabled);
            // Combo index 1 means Chinese names and 0 means English, matching CrowdNameOptions.
            int nameOption = _controller.UseChineseNames ? 1 : 0;
            ImGui.SetNextItemWidth(ControlWidth);
            if (ImGui.Combo("##crowdnames", ref nameOption, CrowdNameOptions, CrowdNameOptions.Length))
                _controller.SetUseChineseNames(nameOption == 1);
            ImGui.EndDisabled();
        }
    }

    private void DrawPathsTab()
    {
        if (_controller == null)
            return;

        ImGui.SeparatorText("Saved paths");
        bool recordInTown = _controller.RecordInTown;
        if (ImGui.Checkbox("Record / Show Paths In Town", ref recordInTown))
            _controller.SetRecordInTown(recordInTown);
        ImGui.SetItemTooltip("When on, paths are recorded and shown in town areas too. Off by default.");
        if (ImGui.Button("Open Paths Folder"))
            _pluginStatus = _controller.OpenPathsFolder();
        ImGui.SetItemTooltip("Opens this area's paths folder in Explorer.");
        DrawSavedPaths();

        ImGui.SeparatorText("Recording");
        DrawRecordingControls();
        if (ImGui.BeginTable("##pathhotkeys", 3, ImGuiTableFlags.SizingFixedFit))
        {
            DrawHotkeyRow("Record Path", HotkeyCapture.RecordPath, _config.RecordPathHotkey?.ToString(), () =>
            {
                _config.RecordPathHotkey = null;
                SaveConfig();
            });
            DrawHotkeyRow("Pause Recording", HotkeyCapture.PausePath, _config.PausePathHotkey?.ToString(), () =>
            {
                _config.PausePathHotkey = null;
                SaveConfig();
            });
            ImGui.EndTable();
        }

        ImGui.SeparatorText("In the 3D world");
        DrawPathWorldSettings();
    }

    private void DrawSavedPaths()
    {
        if (_controller == null)
            return;

        // Runs each time the tab draws, so every frame while the Paths tab is visible.
        _controller.RefreshSavedPaths();
        var paths = _controller.SavedPaths.Entries;
        if (paths.Count == 0)
        {
            ImGui.TextDisabled("No saved paths in this area yet.");
            return;
        }

        if (!ImGui.BeginTable("##pathlist", 5, ImGuiTableFlags.SizingFixedFit | ImGuiTableFlags.BordersInnerH | ImGuiTableFlags.RowBg))
            return;

        // No header row is emitted from this setup; the first row below draws disabled-text
        // headers with small offsets so they line up with the toggles and the color swatch.
        ImGui.TableSetupColumn("Path", ImGuiTableColumnFlags.WidthStretch);
        ImGui.TableSetupColumn("2D", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("3D", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("Color", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("##del", ImGuiTableColumnFlags.WidthFixed);

        ImGui.TableNextRow();
        ImGui.TableSetColumnIndex(0);
        ImGui.TextDisabled("Path");
        ImGui.TableSetColumnIndex(1);
        DrawColumnHeader("2D", 9f);
        ImGui.TableSetColumnIndex(2);
        DrawColumnHeader("3D", 9f);
        ImGui.TableSetColumnIndex(3);
        DrawColumnHeader("Color", 2f);

        foreach (var path in paths)
        {
            ImGui.TableNextRow();
            ImGui.TableSetColumnIndex(0);
            // Widget IDs include the file name, so the widgets in each row stay distinct.
            DrawRenameCell(path.File);

            ImGui.TableSetColumnIndex(1);
            ImGui.SetCursorPosY(ImGui.GetCursorPosY() + 3f);
            bool showInMap = path.ShowInMap;
            // Each toggle change goes to SavedPaths immediately.
            if (ImGui.ToggleSwitch("##map_" + path.File, ref showInMap))
                _controller.SavedPaths.SetShowInMap(path.File, showInMap);
            ImGui.SetItemTooltip("Show on the 2D map");

            ImGui.TableSetColumnIndex(2);
            ImGui.SetCursorPosY(ImGui.GetCursorPosY() + 3f);
            bool showInWorld = path.ShowInWorld;
            if (ImGui.ToggleSwitch("##world_" + path.File, ref showInWorld))
                _controller.SavedPaths.SetShowInWorld(path.File, showInWorld);
            ImGui.SetItemTooltip("Show in the 3D world");

            ImGui.TableSetColumnIndex(3);
            ImGui.SetCursorPosX(ImGui.GetCursorPosX() + 4f);
            ImGui.SetCursorPosY(ImGui.GetCursorPosY() + 3f);
            // The stored color is a string parsed as packed ARGB and turned into three components,
            // so alpha is not edited here.
            Vector3 color = PathStore.ToVector(PathStore.ParseColor(path.Color));
            // SetColor runs while dragging, and Save runs once when the picker is released after
            // an edit, not on every change.
            if (ImGui.ColorEdit3("##color_" + path.File, ref color, ImGuiColorEditFlags.NoInputs))
                _controller.SavedPaths.SetColor(path.File, color);
            if (ImGui.IsItemDeactivatedAfterEdit())
                _controller.SavedPaths.Save();

            ImGui.TableSetColumnIndex(4);
            ImGui.SetCursorPosY(ImGui.GetCursorPosY() + 3f);
            DrawDeleteButton(path.File);
        }
        ImGui.EndTable();
    }

    private void DrawDeleteButton(string file)
    {
        // The popup ID includes the file name, so each row has its own confirmation popup.
        if (ImGui.SmallButton("X##del_" + file))
            ImGui.OpenPopup("##delpop_" + file);
        ImGui.SetItemTooltip("Delete this path");

        if (!ImGui.BeginPopup("##delpop_" + file))
            return;

        // Underscores show as spaces, the same as in the name cell.
        ImGui.Text("Delete '" + file.Replace('_', ' ') + "'?");
        if (ImGui.Button("Delete##yes_" + file))
        {
            // The controller is non-null here because DrawSavedPaths returns before drawing any
            // rows without it.
            _controller!.SavedPaths.Delete(file);
            ImGui.CloseCurrentPopup();
        }
        ImGui.SameLine();
        if (ImGui.Button("Cancel##no_" + file))
            ImGui.CloseCurrentPopup();
        ImGui.EndPopup();
    }

    private void DrawRenameCell(string file)
    {
        if (_controller == null)
            return;

        // The row being renamed shows an input box; every other row shows a clickable label.
        if (_renameEditingFile == file)
        {
            if (_renameFocusPending)
            {
                ImGui.SetKeyboardFocusHere();
                _renameFocusPending = false;
            }
            ImGui.SetNextItemWidth(130f);
            // Up to 64 bytes; Enter commits, and the old name is selected on focus so typing
            // replaces it.
            bool commit = ImGui.InputText("##rename_" + file, ref _renameDraft, 64u,
                ImGuiInputTextFlags.EnterReturnsTrue | ImGuiInputTextFlags.AutoSelectAll);
            // Escape is checked globally, so it cancels even after the input loses focus; when
            // both happen in one frame, cancel wins over commit.
            bool cancel = ImGui.IsKeyPressed(ImGuiKey.Escape);
            ImGui.SameLine();
            if (ImGui.SmallButton("Save##rn_" + file))
                commit = true;

            if (cancel)
            {
                _renameEditingFile = null;
                return;
            }
            if (commit)
            {
                // Rename receives the raw draft, and the editor closes whatever the outcome.
                _controller.SavedPaths.Rename(file, _renameDraft);
                _renameEditingFile = null;
            }
            return;
        }

        ImGui.AlignTextToFramePadding();
        if (ImGui.Selectable(file.Replace('_', ' '), false))
        {
            _renameEditingFile = file;
            // The draft starts as the file name with underscores, not the spaced display name.
            _renameDraft = file;
            _renameFocusPending = true;
        }
        ImGui.SetItemTooltip("Click to rename");
    }

    private static void DrawColumnHeader(string text, float indent)
    {
        ImGui.SetCursorPosX(ImGui.GetCursorPosX() + indent);
        ImGui.SetCursorPosY(ImGui.GetCursorPosY() + 1f);
        ImGui.TextDisabled(text);
    }

    /// <summary>
    /// Rejects NaN, infinities and any magnitude of 100000 or more: 1e6 fails, and -99999 passes.
    /// </summary>
    private static bool IsSaneCoordinate(float value) =>
        !float.IsNaN(value) && !float.IsInfinity(value) && MathF.Abs(value) < 100000f;

    /// <summary>Replaces a garbage camera eye with the last good one, or the target if there is none.</summary>
    private static CameraView SanitizeCamera(in CameraView camera)
    {
        // The camera is kept when all three eye components are sane, and that eye is remembered.
        Vector3 eye = camera.Eye;
        if (IsSaneCoordinate(eye.X) && IsSaneCoordinate(eye.Y) && IsSaneCoordinate(eye.Z))
        {
            _lastValidEye = eye;
            _hasLastValidEye = true;
            return camera;
        }
        if (_hasLastValidEye)
            return new CameraView(_lastValidEye, camera.Target, camera.FovDegrees, camera.YawDegrees, camera.PitchDegrees, camera.IsValid);
        // If no good eye has been seen yet, the eye is put at the target.
        return new CameraView(camera.Target, camera.Target, camera.FovDegrees, camera.YawDegrees, camera.PitchDegrees, camera.IsValid);
    }

    private void DrawRecordingControls()
    {
        if (_controller == null)
            return;

        bool recording = _controller.IsRecording;
        // The name field is locked while recording so the name on screen matches the one being
        // recorded.
        ImGui.BeginDisabled(recording);
        ImGui.SetNextItemWidth(180f);
        ImGui.InputTextWithHint("##pathname", "Default", ref _recordNameInput, 64u);
        ImGui.EndDisabled();
        ImGui.SameLine();

        // CanStartRecording is skipped while recording; its reason is fetched again below only
        // when it is needed.
        bool canStart = !recording && _controller.CanStartRecording(out _);
        if (recording)
        {
            if (ImGui.Button("Stop Recording"))
                _controller.StopRecording();
            ImGui.SameLine();
            if (ImGui.Button(_controller.IsPaused ? "Resume" : "Pause"))
                _controller.TogglePause();
        }
        else
        {
            ImGui.BeginDisabled(!canStart);
            if (ImGui.Button("Start Recording"))
                _controller.StartRecording(_recordNameInput);
            ImGui.EndDisabled();
        }

        if (recording)
        {
            // Elapsed time is shown as minutes:seconds, so 125 seconds shows as 2:05.
            TimeSpan elapsed = DateTime.UtcNow - _controller.RecordingStartedUtc;
            string state = _controller.IsPaused ? "PAUSED" : "Recording";
            ImGui.TextColored(_controller.IsPaused ? ColorSaveStatus : ColorRecording,
                $"{state} '{_controller.RecordingName}' - {_controller.RecordedPointCount:N0} pts, {(int)elapsed.TotalMinutes}:{elapsed.Seconds:D2}");
            return;
        }

        if (!canStart)
        {
            _controller.CanStartRecording(out string? reason);
            // A single space keeps the line height when no reason is given, so the layout does not
            // jump.
            ImGui.TextDisabled(reason ?? " ");
            return;
        }

        // The save-name preview is refreshed when the input changes, and at most twice a second otherwise.
        if (_recordNameInputChecked != _recordNameInput || DateTime.UtcNow - _recordNameInputTime > TimeSpan.FromMilliseconds(500))
        {
            _recordNameInputChecked = _recordNameInput;
            _recordNameInputTime = DateTime.UtcNow;
            _recordNameInputNormalized = _controller.PreviewSaveName(_recordNameInput);
        }
        // The hint appears only when the controller's preview differs from the plainly sanitized
        // input, meaning the controller changed the name beyond sanitizing.
        if (_recordNameInputNormalized != null && _recordNameInputNormalized != PathFiles.SanitizeName(_recordNameInput))
        {
            ImGui.TextColored(ColorSaveStatus, "will save as '" + _recordNameInputNormalized + "'");
            return;
        }
        ImGui.TextDisabled(" ");
    }

    /// <summary>
    /// 0 means no fading; the renderer and the controller both receive this value.
    /// </summary>
    private float PartyTrailDurationSeconds => _partyTrailFadeEnabled ? _partyTrailDurationSec : 0f;

    private void DrawPartyTab()
    {
        if (_controller == null)
            return;

        ImGui.TextWrapped("Draws a trail behind each party member so you can follow them without a recorded path. Trails are live only - nothing is saved.");
        ImGui.Separator();

        // A clicked radio button writes its index into mode; the OR keeps changed true if any
        // button was clicked.
        int mode = (int)_partyTrailMode;
        ImGui.Text("Show trails for");
        bool changed = false;
        for (int i = 0; i < PartyTrailOptions.Length; i++)
            changed |= ImGui.RadioButton(PartyTrailOptions[i], ref mode, i);
        if (changed)
        {
            // Clamped before the cast so an out-of-range index cannot become an undefined mode.
            _partyTrailMode = (PartyTrailMode)Math.Clamp(mode, 0, 3);
            _renderSettings.PartyTrailMode = (int)_partyTrailMode;
            SaveRenderSettings();
        }
        if (_partyTrailMode == PartyTrailMode.Off)
            return;

        // Reflects the renderer's Draw call earlier in the same ImGui_Render pass.
        var status = _partyTrailRenderer.GetStatus();
        if (status == PartyTrailRenderer.TrailStatus.Drawing)
            ImGui.TextDisabled($"Drawing {_partyTrailRenderer.GetSegmentCount()} trail segment(s).");
        else
            ImGui.TextDisabled(PartyTrailRenderer.Describe(status));

        ImGui.SeparatorText("Trails");
        if (ImGui.BeginTable("##partytrail", 2, ImGuiTableFlags.SizingFixedFit))
        {
            // Sized to the widest look label so this table lines up with the look table below.
            ImGui.TableSetupColumn("##label", ImGuiTableColumnFlags.WidthFixed, LabelColumnWidth());

            LabelRow("Trail color");
            // The color is copied into the settings while dragging but saved only when the picker
            // is released.
            if (ImGui.ColorEdit3("##partytrailcolor", ref _partyTrailColor, ImGuiColorEditFlags.NoInputs))
                _renderSettings.PartyTrailColor = PathStore.ToRgb(_partyTrailColor);
            if (ImGui.IsItemDeactivatedAfterEdit())
                SaveRenderSettings();

            LabelRow("Fade old trail");
            if (ImGui.ToggleSwitch("##partytrailfade", ref _partyTrailFadeEnabled))
            {
                _renderSettings.PartyTrailFadeEnabled = _partyTrailFadeEnabled;
                SaveRenderSettings();
            }

            if (_partyTrailFadeEnabled)
            {
                LabelRow("Trail duration (sec)");
                ImGui.SetNextItemWidth(120f);
                // Step 10, with the fast step of 60 when Ctrl is held; the value is clamped to
                // 1..3600 on each change.
                if (ImGui.InputInt("##partytrailduration", ref _partyTrailDurationSec, 10, 60))
                {
                    _partyTrailDurationSec = Math.Clamp(_partyTrailDurationSec, 1, MaxTrailDurationSec);
                    _partyTrailDurationEditing = true;
                }
                // Commits once the field is no longer active, for example after typing 120 and
                // clicking elsewhere; IsItemActive refers to the input above.
                if (_partyTrailDurationEditing && !ImGui.IsItemActive())
                {
                    _partyTrailDurationEditing = false;
                    _renderSettings.PartyTrailDurationSec = _partyTrailDurationSec;
                    SaveRenderSettings();
                }
                if (ImGui.IsItemHovered())
                {
                    // The fade length in this tooltip is fixed text of 30 seconds.
                    ImGui.SetTooltip("How long a stretch of trail stays before it starts to go.\n" +
                        $"Older trail fades out over the next {TrailRunStore.FadeLength:0} seconds and is removed.");
                }
            }

            if (_partyTrailMode == PartyTrailMode.HighlightLeader)
            {
                LabelRow("Others' opacity");
                // Saved only on release, while the renderer uses the live value every frame.
                ImGui.SliderFloat("##partytraildim", ref _playerTrailDimAlpha, 0.05f, 1f, "%.2f");
                if (ImGui.IsItemDeactivatedAfterEdit())
                {
                    _renderSettings.PartyTrailDimAlpha = _playerTrailDimAlpha;
                    SaveRenderSettings();
                }
            }
            ImGui.EndTable();
        }

        ImGui.SeparatorText("Look");
        // The party rows reuse the same editor with a different ID suffix and without the line
        // style row.
        DrawLookSettings("party", _partyLook, false, look => _renderSettings.SetPartyTrailLook(look));
        ImGui.Separator();
        ImGui.TextWrapped("While a member is too far away to be loaded, the game only reports their position every few seconds, so their trail is a rough line that can cut corners through walls. It gets accurate again once they are close enough to see.");
    }

    private void DrawPathWorldSettings()
    {
        if (ImGui.ToggleSwitch("##draw3d", "Draw paths in the 3D world", ref _drawPathInWorld))
        {
            _renderSettings.DrawPathInWorld = _drawPathInWorld;
            SaveRenderSettings();
        }
        if (!_drawPathInWorld)
            return;

        // The current skip takes priority; otherwise the last interruption and how long ago it
        // was, or a note that none has happened.
        if (_pathSkip != PathOverlaySkip.None)
        {
            // DrawPathsTab returns before reaching here when there is no controller.
            ImGui.TextDisabled(DescribeSkip(_pathSkip, _controller!.LastPathSkip));
        }
        else if (_lastPathStopTime > float.NegativeInfinity)
        {
            float secondsAgo = (float)ImGui.GetTime() - _lastPathStopTime;
            ImGui.TextDisabled($"Last stopped {secondsAgo:F0}s ago: {DescribeSkip(_lastPathStop, _lastPathStopReason)}");
        }
        else
        {
            ImGui.TextDisabled("Drawing. (No interruptions recorded.)");
        }

        // Shown only after more than 30 consecutive submissions without world drawing.
        if (_depthFallbackFrames > DepthFallbackWarnFrames)
            ImGui.TextDisabled("FenraVex reports no depth target - the path can't be wall-hidden.");

        DrawLookSettings("path", _pathLook, true, look => _renderSettings.SetPathLook(look));
    }

    /// <summary>
    /// look is edited in place through ref fields; apply hands it to the render settings, and
    /// Commit then saves the file.
    /// </summary>
    private void DrawLookSettings(string id, PathLookSettings look, bool showLineStyle, Action<PathLookSettings> apply)
    {
        if (!ImGui.BeginTable("##look_" + id, 2, ImGuiTableFlags.SizingFixedFit))
            return;

        ImGui.TableSetupColumn("##label", ImGuiTableColumnFlags.WidthFixed, LabelColumnWidth());

        LabelRow("Flow effect");
        // The combo writes its index straight into look.FlowEffect, which is then clamped to the
        // effect table.
        if (ImGui.Combo("##floweffect_" + id, ref look.FlowEffect, Overlays.Names, Overlays.Names.Length))
        {
            look.FlowEffect = Math.Clamp(look.FlowEffect, 0, Overlays.All.Length - 1);
            Commit();
        }

        // The flow color and opacity rows appear only while an effect is on.
        if (!Overlays.IsOff(look.FlowEffect))
        {
            LabelRow("Flow color");
            ImGui.ColorEdit3("##pulsecolor_" + id, ref look.FlowColor, ImGuiColorEditFlags.NoInputs);
            if (ImGui.IsItemDeactivatedAfterEdit())
                Commit();

            LabelRow("Flow opacity");
            ImGui.SliderFloat("##pulsealpha_" + id, ref look.FlowAlpha, 0f, 1f, "%.2f");
            if (ImGui.IsItemDeactivatedAfterEdit())
                Commit();
        }

        LabelRow("Line width");
        ImGui.SliderFloat("##linewidth_" + id, ref look.LineWidth, 0.5f, 5f, "%.2fx");
        if (ImGui.IsItemDeactivatedAfterEdit())
            Commit();

        LabelRow("Line opacity");
        ImGui.SliderFloat("##linealpha_" + id, ref look.LineAlpha, 0.15f, 1f, "%.2f");
        if (ImGui.IsItemDeactivatedAfterEdit())
            Commit();

        if (showLineStyle)
        {
            // The tube is the only 3D style; an old saved value is moved onto it.
            LabelRow("Line style");
            // Any other stored style is rewritten to the tube and saved the first time this row is
            // drawn.
            if (_pathStyle3D != PathStyleTube)
            {
                _pathStyle3D = PathStyleTube;
                _renderSettings.PathStyle3D = PathStyleTube;
                SaveRenderSettings();
            }
            ImGui.AlignTextToFramePadding();
            ImGui.Text("Tube");
        }

        // Always true after the correction above and the one in ApplyRenderSettings.
        if (_pathStyle3D == PathStyleTube)
        {
            LabelRow("Tube radius");
            ImGui.SliderFloat("##tuberadius_" + id, ref look.TubeRadius, 0.05f, 0.5f, "%.2f");
            if (ImGui.IsItemDeactivatedAfterEdit())
                Commit();

            LabelRow("Height above ground");
            ImGui.SliderFloat("##height_" + id, ref look.Height, 0f, 2f, "%.2f");
            if (ImGui.IsItemDeactivatedAfterEdit())
                Commit();

            LabelRow("Wall outline");
            if (ImGui.ToggleSwitch("##ghost_" + id, ref look.WallOutline))
                Commit();
            ImGui.SetItemTooltip("Outlines the line where walls hide it, and skips your own character.");

            if (look.WallOutline)
            {
                LabelRow("Outline thickness");
                ImGui.SliderFloat("##outlinethickness_" + id, ref look.OutlineThickness, 0.5f, 3f, "%.2fx");
                if (ImGui.IsItemDeactivatedAfterEdit())
                    Commit();
            }
        }
        ImGui.EndTable();

        // Local function that captures look and apply, so each edit both updates the settings
        // object and writes the file.
        void Commit()
        {
            apply(look);
            SaveRenderSettings();
        }
    }

    /// <summary>
    /// Recomputed on every call, over all look labels, whichever rows are actually shown.
    /// </summary>
    private static float LabelColumnWidth()
    {
        float width = 0f;
        foreach (string label in LookLabels)
            width = Math.Max(width, ImGui.CalcTextSize(label).X);
        return width;
    }

    /// <summary>
    /// Puts the label in column 0, then readies column 1 at the standard control width for the
    /// widget that follows.
    /// </summary>
    private static void LabelRow(string label)
    {
        ImGui.TableNextRow();
        ImGui.TableSetColumnIndex(0);
        ImGui.AlignTextToFramePadding();
        ImGui.Text(label);
        ImGui.TableSetColumnIndex(1);
        ImGui.SetNextItemWidth(ControlWidth);
    }

    private void DrawHotkeyRow(string label, HotkeyCapture capture, string? current, Action clear)
    {
        ImGui.TableNextRow();
        ImGui.TableSetColumnIndex(0);
        ImGui.AlignTextToFramePadding();
        ImGui.Text(label);

        ImGui.TableSetColumnIndex(1);
        ImGui.AlignTextToFramePadding();
        // The row being captured shows a prompt until OnKeyDown binds a key or Escape cancels.
        if (_hotkeyCapture == capture)
            ImGui.TextColored(ColorHint, "press a key...");
        else
            ImGui.TextDisabled(string.IsNullOrEmpty(current) ? "(none)" : current);

        ImGui.TableSetColumnIndex(2);
        // The label in the ID keeps each row's Set and Clear buttons distinct.
        if (ImGui.SmallButton("Set##" + label))
            _hotkeyCapture = capture;
        ImGui.SameLine();
        if (ImGui.SmallButton("Clear##" + label))
            clear();
    }

    /// <summary>The toolbar icon with a red dot, shown while a recording is running.</summary>
    private byte[]? BuildRecordingToolbarIcon()
    {
        // A cached result or a cached failure returns at once, so a failure is never retried.
        if (_recordingToolbarIcon != null || _recordingToolbarIconFailed)
            return _recordingToolbarIcon;

        try
        {
            // Loads the embedded toolbar icon resource into a bitmap that can be drawn on.
            using var bitmap = new Bitmap(new MemoryStream(Assembly.GetExecutingAssembly().GetResourceBytes("CalroZo.Mapster.images.ToolbarIcon.png")));
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // A 9-pixel dot placed one pixel in from the bottom-right corner; on a 32x32 icon
                // it starts at (22, 22).
                float size = 9f;
                float x = bitmap.Width - size - 1f;
                float y = bitmap.Height - size - 1f;
                using var fill = new SolidBrush(System.Drawing.Color.Red);
                using var outline = new Pen(System.Drawing.Color.White, 1f);
                graphics.FillEllipse(fill, x, y, size, size);
                graphics.DrawEllipse(outline, x, y, size, size);
            }

            using var stream = new MemoryStream();
            // Encoded again as PNG bytes for ToolbarImage.
            bitmap.Save(stream, ImageFormat.Png);
            _recordingToolbarIcon = stream.ToArray();
        }
        catch (Exception ex)
        {
            Log.Warn("Failed to build recording toolbar icon", ex);
            _recordingToolbarIconFailed = true;
        }
        return _recordingToolbarIcon;
    }

    private void UpdateSelectedObject(bool add)
    {
        if (_controller == null)
            return;
        _pluginStatus = add ? _controller.AddSelectedObject() : _controller.RemoveSelectedObject();
    }

    private void ApplyRenderSettings()
    {
        _drawPathInWorld = _renderSettings.DrawPathInWorld;
        _pathLook = _renderSettings.GetPathLook();
        _partyLook = _renderSettings.GetPartyTrailLook();
        // The tube style is forced whatever value is stored.
        _pathStyle3D = PathStyleTube;
        _tubeRingSpacing = _renderSettings.PathTubeRingSpacing;
        // Out-of-range stored values are clamped: tube sides to 3..32, trail mode to 0..3 and
        // duration to 1..3600.
        _tubeSides = Math.Clamp(_renderSettings.PathTubeSides, 3, 32);
        _partyTrailMode = (PartyTrailMode)Math.Clamp(_renderSettings.PartyTrailMode, 0, 3);
        _playerTrailDimAlpha = _renderSettings.PartyTrailDimAlpha;
        _partyTrailFadeEnabled = _renderSettings.PartyTrailFadeEnabled;
        _partyTrailDurationSec = Math.Clamp(_renderSettings.PartyTrailDurationSec, 1, MaxTrailDurationSec);
        _partyTrailColor = PathStore.ToVector(_renderSettings.PartyTrailColor);
        _drawExplorersInWorld = _renderSettings.DrawExplorersInWorld;
        _drawJournalsInWorld = _renderSettings.DrawJournalsInWorld;
    }

    /// <summary>
    /// Binds the render settings to the subscription once its key hash is known, retrying at most once a second.
    /// </summary>
    private void BindSubscriptionSettings()
    {
        if (_subscriptionHash != null || _game == null)
            return;
        // Skips when the last attempt was less than a second ago.
        if (_lastSubscriptionHashAttempt > DateTime.UtcNow - TimeSpan.FromSeconds(1))
            return;
        _lastSubscriptionHashAttempt = DateTime.UtcNow;

        string hash;
        try
        {
            // A call that throws still counts as an attempt and is retried after the throttle.
            hash = _game.GetSubscriptionKeyHash(this);
        }
        catch
        {
            return;
        }
        if (string.IsNullOrEmpty(hash))
            return;

        _subscriptionHash = hash;
        _renderSettingsPath = CharacterSettings.GetFilePath(_myPluginPath, hash);
        // With no subscription file, values carried over from the global config are used;
        // Normalize runs, the fields are reapplied and the file is saved.
        _renderSettings = CharacterSettings.Load(_renderSettingsPath) ?? CharacterSettings.FromSettings(_config);
        _renderSettings.Normalize();
        ApplyRenderSettings();
        SaveRenderSettings();
        Log.Info("Mapster subscription config bound: " + Path.GetFileName(_renderSettingsPath));
    }

    private void SaveRenderSettings()
    {
        // Before binding there is no file to write.
        if (_renderSettingsPath == null)
            return;
        try
        {
            _renderSettings.Save(_renderSettingsPath);
        }
        catch (Exception ex)
        {
            Log.Error("Error saving Mapster render settings", ex);
        }
    }

    private MapsterConfig LoadConfig()
    {
        try
        {
            // A missing file, a read or parse failure, or JSON null all give a fresh default
            // config.
            if (File.Exists(_configPath))
                return JsonConvert.DeserializeObject<MapsterConfig>(File.ReadAllText(_configPath)) ?? new MapsterConfig();
        }
        catch (Exception ex)
        {
            Log.Error("Error loading Mapster config", ex);
        }
        return new MapsterConfig();
    }

    private void SaveConfig()
    {
        try
        {
            // The whole config is rewritten as indented JSON on each hotkey change; failures are
            // only logged.
            File.WriteAllText(_configPath!, JsonConvert.SerializeObject(_config, Formatting.Indented));
        }
        catch (Exception ex)
        {
            Log.Error("Error saving Mapster config", ex);
        }
    }

    /// <summary>
    /// Overlay state shown in the Paths tab; None means the path was drawn this frame.
    /// </summary>
    private enum PathOverlaySkip
    {
        None = 0,
        Disabled = 1,
        CameraUnavailable = 2,
        NoPath = 3,
        NoViewport = 4,
        OutOfRange = 5,
    }
}
