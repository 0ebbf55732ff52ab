/*
 * Serves as the COM-visible object that the native client calls once per frame and on chat, input
 * and event hooks. Nearly every call is forwarded to a shared Program instance inside a try/catch
 * that logs the error and returns a zero or false default. Most entry points first check Refused,
 * which runs a one-time version and signature check on the loaded dndpl.dll and also reports
 * client shutdown. Initialize starts a thread that resolves the account's subscription and plugin
 * list, then a background thread that waits for login before it loads and starts plugins. Each
 * ImGui_Render pass draws settings, notices, the toolbar and plugin UI, then collects world-draw
 * data, while timings feed both metric histograms and running averages for the Performance tab.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Metrics;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using FenraVex.Common;
using FenraVex.Common.Configuration;
using FenraVex.Core;
using FenraVex.Interaction;
using FenraVex.Platform;
using FenraVex.Ui;
using FenraVex.Core.Settings;
using FenraVex.Hotkeys;
using FenraVex.Implementation;
using FenraVex.Integration;
using 죭;
using ImGuiNET;
using log4net;
using CalroZo.Sdk;
using ImGui = ImGuiNET.ImGui;
using Level = log4net.Core.Level;

namespace FenraVex.Ddo
{
  [ComVisible(true)]
  [Guid("bb52e502-d554-4cb4-a8ba-67538c1f5cd9")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(IDdoComProvider))]
  public partial class DdoComProvider : IDdoComProvider
  {
    /// <summary>
    /// Pointer value read from the provider near the end of each RenderFrame; GetWorldDrawGeometry
    /// hands it back without calling the provider again, and it stays zero while no provider
    /// exists.
    /// </summary>
    static ulong _pWorldDrawGeometry;
    /// <summary>
    /// Created lazily by EnsureLayoutLoaded once _subscription is known; while it is non-null, no
    /// later frame reloads the layout.
    /// </summary>
    private static AccountLayoutStore _layoutStore;
    /// <summary>
    /// Running averages of the world-draw GPU and CPU times passed to SetWorldDrawTiming, shown as
    /// the two bars at the top of the 3D Rendering tab.
    /// </summary>
    private static double _worldDrawGpuMs;
    private static double _worldDrawCpuMs;

    private const string DndplFileName = "dndpl.dll";

    /// <summary>
    /// DndplCheckSync serialises the first evaluation of DndplRefusal. DndplChecked then stays
    /// true, so the module scan and signature check run once per process. A null
    /// DndplRefusalMessage means the library was accepted.
    /// </summary>
    private static readonly object DndplCheckSync = new();
    private static bool DndplChecked;
    private static string DndplRefusalMessage;

    /// <summary>
    /// Shared by all instances: each constructor replaces it with a new Program. Load recreates it
    /// when it is null and clears it again if initialization throws.
    /// </summary>
    private static Program _provider;
    private static readonly ILog Logger;
    private static readonly WindowStack PluginWindows;
    private static readonly HotkeyDispatcher HotkeyHandler;
    private static readonly HotkeyUi HotkeySettings;
    /// <summary>
    /// Set by LoadPluginsThread after its plugin loop. The header, the settings tabs and both
    /// notices wait on it.
    /// </summary>
    private static bool _pluginsLoaded;
    /// <summary>
    /// Null until InitializeThread matches or creates the account entry for the current
    /// subscription key; layout loading and the settings pages wait for it.
    /// </summary>
    private static SubscriptionConfig _subscription;
    /// <summary>
    /// Per instance and set only by Load. RenderFrame skips the font and scale settings until it is
    /// true.
    /// </summary>
    private bool _loaded;

    /// <summary>
    /// Every histogram below, including the per-plugin ones made by CountersFor, is created on this
    /// single meter.
    /// </summary>
    private static readonly Meter TimingMeter = new Meter("FenraVex");
    private static readonly Histogram<double> GameLoopHistogram = TimingMeter.CreateHistogram<double>(
      "dh.gameloop.duration", "ms",
      "Wall-clock time spent inside DH's per-frame GameLoop.");
    private static readonly Histogram<double> RenderImGuiHistogram = TimingMeter.CreateHistogram<double>(
      "dh.imgui_render.duration", "ms",
      "Wall-clock time spent inside DH's per-frame ImGui_Render (plugin UI, incl. Mapster).");
    private static readonly Histogram<double> FrameIntervalHistogram = TimingMeter.CreateHistogram<double>(
      "dh.frame.interval", "ms",
      "Wall-clock period between consecutive client GameLoop calls.");
    private static readonly Histogram<double> WorldDrawGpuHistogram = TimingMeter.CreateHistogram<double>(
      "dh.worlddraw.gpu", "ms",
      "GPU time for the world-draw pass (timestamp queries; lags a few frames).");
    private static readonly Histogram<double> WorldDrawCpuHistogram = TimingMeter.CreateHistogram<double>(
      "dh.worlddraw.cpu", "ms",
      "CPU submit cost for the world-draw pass.");
    /// <summary>
    /// Per-plugin histograms keyed by display name; CountersFor fills it on first use and nothing
    /// in this class removes entries.
    /// </summary>
    private static readonly Dictionary<string, PluginCounters> PluginCounterCache = new();
    /// <summary>
    /// Zero until the first StepFrame, so that frame records no interval.
    /// </summary>
    private static long _lastLoopTimestamp;
    /// <summary>
    /// Smoothed whole-pass times for GameLoop and ImGui_Render; SnapshotPerfParts splits the render
    /// average into host and plugin shares.
    /// </summary>
    private static double _gameLoopEwmaMs;
    private static double _imGuiRenderEwmaMs;
    /// <summary>
    /// Smoothed per-plugin logic and UI times keyed by display name; SnapshotPerfParts drops names
    /// that are no longer enabled, internal plugins.
    /// </summary>
    private static readonly Dictionary<string, PluginPhaseEwma> PluginPhaseBreakdown = new();
    /// <summary>
    /// Timestamp of the last Performance tab data refresh; zero forces a refresh on the first draw.
    /// </summary>
    private static long _lastPerfSnapshot;
    /// <summary>
    /// Rows shown by the Performance tab. They are rebuilt at most every 100 ms rather than every
    /// frame, so the numbers stay readable.
    /// </summary>
    private static readonly List<PhaseStat> GameLoopParts = new();
    private static readonly List<PhaseStat> RenderParts = new();
    /// <summary>
    /// Triangle counts per plugin for the latest frame, refilled in RenderFrame from vertex counts
    /// divided by three.
    /// </summary>
    private static readonly Dictionary<string, int> WorldDrawTriangles = new();
    private static readonly List<TriangleStat> Triangles3dParts = new();
    private static readonly List<EventStats> EventParts = new();

    /// <summary>
    /// Weight of each new sample in Ewma. For example, a 10 ms average and a 20 ms sample give 10 ×
    /// 0.97 + 20 × 0.03 = 10.3 ms.
    /// </summary>
    private const double EwmaAlpha = 0.03;
    /// <summary>
    /// Built once on first use by RenderPerformanceTab, then reused.
    /// </summary>
    private static string _processLine;

    /// <summary>
    /// GPU bar scale and colour limits: the bar is full at 4 ms, turns yellow from 1 ms and red
    /// from 2.5 ms. The CPU constants that follow do the same at 1, 0.2 and 0.5 ms.
    /// </summary>
    private const double GpuScaleMs = 4;
    private const double GpuWarnMs = 1;
    private const double GpuCritMs = 2.5;
    private const double CpuScaleMs = 1;
    private const double CpuWarnMs = 0.2;
    private const double CpuCritMs = 0.5;
    /// <summary>
    /// Per-row colour limits for the Game Loop and Render tabs, applied to each row's own
    /// milliseconds, not to its share of the bar scale.
    /// </summary>
    private const double PartWarnMs = 8;
    private const double PartCritMs = 15;
    /// <summary>
    /// 1,048,576 triangles; the 3D tab divides every triangle count by this to get bar fractions.
    /// </summary>
    private const int MaxWorldDrawTriangles = 1048576;

    /// <summary>
    /// Set by the Reload Plugins button and consumed at the start of the next settings frame,
    /// before any tab is drawn.
    /// </summary>
    private static bool _reloadRequested;
    private static bool _showSettings;
    /// <summary>
    /// Slider values held while a slider is being dragged; zero means no edit is pending.
    /// </summary>
    private static int _pendingUiScale;
    private static int _pendingFontScale;

    /// <summary>
    /// Assembly version string, or "?" when the assembly has none; RenderFirstRunNotice compares it
    /// with the stored dismissed version.
    /// </summary>
    private static readonly string DhVersion =
      Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "?";
    private static readonly string PluginsFolder =
      DhPaths.GetPluginsFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

    /// <summary>
    /// Height of the last plugin card drawn, measured in RenderPluginCard; DrawDragGrip uses it as
    /// the drag distance for one reorder step.
    /// </summary>
    private static float _cardHeight = 90f;

    /// <summary>
    /// Texture handles for DdoButton. The loaded flag is set before loading is tried, so a failed
    /// load is not retried and the drawn fallback is used. The constants are the minimum width,
    /// height and end-cap width in pixels.
    /// </summary>
    private static nint _buttonNormal = IntPtr.Zero;
    private static nint _buttonRollover = IntPtr.Zero;
    private static bool _buttonTexturesLoaded;
    private const float DdoButtonMinWidth = 89f;
    private const float DdoButtonHeight = 31f;
    private const float DdoButtonCap = 6f;

    /// <summary>
    /// Texture handles for LaunchAppButton; as with the button textures, the flag blocks repeated
    /// load attempts after a failure.
    /// </summary>
    private static nint _launchTexture = IntPtr.Zero;
    private static nint _launchHoverTexture = IntPtr.Zero;
    private static nint _launchDisabledTexture = IntPtr.Zero;
    private static bool _launchTexturesLoaded;

    /// <summary>
    /// Per-instance toolbar; Dispose releases its icon texture.
    /// </summary>
    private readonly ToolbarRenderer _toolbar = new ToolbarRenderer();

    /// <summary>
    /// Logging is configured before the logger is fetched, and the assembly resolver is registered
    /// before the window stack and hotkey objects are built. The window stack's callback and the
    /// hotkey dispatcher both toggle _showSettings.
    /// </summary>
    static DdoComProvider()
    {
      LoggingSetup.Configure(Level.All);
      Logger = LogManager.GetLogger("DdoComProvider");
      LoggingSetup.SetLevel(Level.All);
      HostAssemblyResolver.Register();
      PluginWindows = new WindowStack(() => _showSettings = !_showSettings);
      HotkeyHandler = new HotkeyDispatcher(PluginWindows, new NullGameInputProbe());
      HotkeySettings = new HotkeyUi(HotkeyHandler);
    }

    /// <summary>
    /// Every new instance replaces the shared _provider, so all static code then talks to the
    /// Program made by the latest instance.
    /// </summary>
    public DdoComProvider()
    {
      _provider = Program.Create();
    }

    public bool ShowDemoWindow { get; set; }

    public bool GetShowDemoWindow()
    {
      return ShowDemoWindow;
    }

    /// <summary>
    /// Releases only the toolbar icon texture. _provider and the static button and launch textures
    /// are left as they are.
    /// </summary>
    public void Dispose()
    {
      _toolbar.ReleaseIconTexture();
    }

    /// <summary>
    /// Not gated by Refused. Any exception, including one caused by a null _provider, is logged and
    /// becomes 0.
    /// </summary>
    public ulong GetCommand()
    {
      try
      {
        return _provider.GetCommand();
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetCommand", e);
      }

      return 0ul;
    }

    /// <summary>
    /// While refused, returns false without reaching the provider.
    /// </summary>
    public bool OnChatSubmit(ulong textPointer)
    {
      if (Refused) return false;
      return SubmitChat(textPointer);
    }

    /// <summary>OnChatSubmit once the bridge library is accepted.</summary>
    internal bool SubmitChat(ulong textPointer)
    {
      try
      {
        return _provider?.OnChatSubmit(textPointer) ?? false;
      }
      catch (Exception e)
      {
        Logger.Error("Error in OnChatSubmit", e);
      }

      return false;
    }

    /// <summary>
    /// With a null provider the null-conditional yields 0 directly, without an exception.
    /// </summary>
    public ulong GetChatPrintRequest()
    {
      try
      {
        return _provider?.GetChatPrintRequest() ?? 0ul;
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetChatPrintRequest", e);
      }

      return 0ul;
    }

    public ulong GetChatSendRequest()
    {
      try
      {
        return _provider?.GetChatSendRequest() ?? 0ul;
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetChatSendRequest", e);
      }

      return 0ul;
    }

    /// <summary>
    /// Same pattern as GetCommand: no Refused gate, and any failure is logged and becomes 0.
    /// </summary>
    public ulong GetExamineRequest()
    {
      try
      {
        return _provider.GetExamineRequest();
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetExamineRequest", e);
      }

      return 0ul;
    }

    public ulong GetInput()
    {
      try
      {
        return _provider.GetInput();
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetInput", e);
      }

      return 0ul;
    }

    public ulong GetHotbarRequest()
    {
      try
      {
        return _provider.GetHotbarRequest();
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetHotbarRequest", e);
      }

      return 0ul;
    }

    /// <summary>
    /// Errors are logged and swallowed; the log message uses the name ReleaseCommand.
    /// </summary>
    public void ReleasePointer(ulong pointer)
    {
      try
      {
        _provider.ReleasePointer(pointer);
      }
      catch (Exception e)
      {
        Logger.Error("Error in ReleaseCommand", e);
      }
    }

    /// <summary>
    /// While refused, the frame is skipped entirely, so no timing is recorded.
    /// </summary>
    public void GameLoop()
    {
      if (Refused) return;
      StepFrame();
    }

    /// <summary>GameLoop once the bridge library is accepted.</summary>
    internal void StepFrame()
    {
      long start = Stopwatch.GetTimestamp();
      // The first call has no previous timestamp, so no interval is recorded for it.
      if (_lastLoopTimestamp != 0L)
        FrameIntervalHistogram.Record(Stopwatch.GetElapsedTime(_lastLoopTimestamp, start).TotalMilliseconds);
      _lastLoopTimestamp = start;
      try
      {
        _provider?.GameLoop();
      }
      catch (Exception e)
      {
        Logger.Error("Error in GameLoop", e);
      }
      finally
      {
        double elapsed = Stopwatch.GetElapsedTime(start).TotalMilliseconds;
        GameLoopHistogram.Record(elapsed);
        _gameLoopEwmaMs = Ewma(_gameLoopEwmaMs, elapsed);
      }
    }

    /// <summary>
    /// data is reinterpreted as a NativeEvent pointer, so the caller must keep that native memory
    /// valid for the whole call.
    /// </summary>
    public unsafe void OnDeliverLocal(ulong data, long objectId)
    {
      if (Refused) return;
      DeliverLocal(data, objectId);
    }

    /// <summary>OnDeliverLocal once the bridge library is accepted.</summary>
    internal unsafe void DeliverLocal(ulong data, long objectId)
    {
      try
      {
        _provider?.OnDeliverLocal((NativeEvent*)data, objectId);
      }
      catch (Exception e)
      {
        Logger.Error("Error in OnDeliverLocal", e);
      }
    }

    /// <summary>
    /// Unlike the local variant, this has no separate ungated method; the Refused check and the
    /// forwarding share one body.
    /// </summary>
    public unsafe void OnDeliverRemote(ulong data)
    {
      if (Refused) return;
      try
      {
        _provider?.OnDeliverRemote((NativeEvent*)data);
      }
      catch (Exception e)
      {
        Logger.Error("Error in OnDeliverRemote", e);
      }
    }

    public void OnUserInput(uint action, uint state, long objectId)
    {
      if (Refused) return;
      try
      {
        _provider?.OnUserInput(action, state, objectId);
      }
      catch (Exception e)
      {
        Logger.Error("Error in OnUserInput", e);
      }
    }

    public void OnUseObject(long objectId)
    {
      if (Refused) return;
      try
      {
        _provider?.OnUseObject(objectId);
      }
      catch (Exception e)
      {
        Logger.Error("Error in OnUseObject", e);
      }
    }

    public void OnReceiveInput(uint message, ulong wParam, long lParam)
    {
      if (Refused) return;
      ReceiveInput(message, wParam, lParam);
    }

    /// <summary>OnReceiveInput once the bridge library is accepted.</summary>
    internal void ReceiveInput(uint message, ulong wParam, long lParam)
    {
      try
      {
        _provider?.OnReceiveInput(message, wParam, lParam);
      }
      catch (Exception e)
      {
        Logger.Error("Error in OnReceiveInput", e);
      }
    }

    /// <summary>
    /// Does nothing until InitializeThread sets _subscription, or once a store exists. If the store
    /// constructor throws, _layoutStore stays null and the next frame tries again; if only Load
    /// throws, the store is kept and not retried.
    /// </summary>
    private static void EnsureLayoutLoaded()
    {
      if (_layoutStore != null || _subscription == null) return;
      try
      {
        // The store is keyed by subscription key under the data root's imgui folder and also
        // receives the path of imgui.ini in the current directory.
        _layoutStore = new AccountLayoutStore(
          Path.Combine(DhDataRoot.For(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)), "imgui"),
          _subscription.SubscriptionKey,
          Path.Combine(Environment.CurrentDirectory, "imgui.ini"));
        string ini = _layoutStore.Load();
        // A null or empty result leaves ImGui's current layout untouched.
        if (!string.IsNullOrEmpty(ini))
          ImGui.LoadIniSettingsFromMemory(ini);
      }
      catch (Exception e)
      {
        Logger.Error("Loading this account's ImGui layout failed; using the default layout.", e);
      }
    }

    /// <summary>
    /// Per-frame UI pass. The palette is applied before anything is drawn. Fonts and scale are
    /// applied only after Load has run, because _loaded is set only there. Plugin UI is drawn after
    /// FenraVex's own windows, and the world-draw data is collected last, after EndFrame.
    /// </summary>
    public void ImGui_Render(long context)
    {
      if (Refused) return;
      RenderFrame(context);
    }

    /// <summary>ImGui_Render once the bridge library is accepted.</summary>
    internal void RenderFrame(long context)
    {
      long start = Stopwatch.GetTimestamp();
      try
      {
        // Must come first, because every ImGui call below acts on the current context.
        ImGui.SetCurrentContext((nint)context);
        // The palette is applied every frame, even when Configuration is still null.
        StylePalette.Apply(Program.Configuration);
        FenraVexConfig config = Program.Configuration;
        if (_loaded && config != null)
        {
          FontLoader.Select(config.UiFont);
          // Percent settings become factors here; for example, 125 becomes 1.25.
          StyleScaling.Apply(config.UiScalePercent / 100f, config.FontScalePercent / 100f);
        }

        if (config != null)
        {
          ImGuiWindowInterop.SetWindowCycling(config.CtrlTabWindowCycling);
          LoggingSetup.ApplyLoggingSetting(config.LogLevel);
        }

        // Runs after the context is set, so any saved layout loads into this frame's context.
        EnsureLayoutLoaded();
        RenderSettings();
        RenderStartingNotice();
        RenderFirstRunNotice();
        RenderHeader();
        RenderPluginMainUi();
        RenderPluginAltUi();
        // Hotkeys are polled after plugin UI has been drawn, and may receive a null subscription
        // before InitializeThread finishes.
        HotkeyHandler.Poll(_subscription, Program.Configuration);
        OverlayWindows.Render(_provider, Program.Configuration);
        SaveLayoutIfDirty();
        // EndFrame runs before the geometry pointer and vertex counts are read.
        _provider?.EndFrame();
        _pWorldDrawGeometry = _provider?.GetWorldDrawGeometry() ?? 0ul;
        if (_provider != null)
        {
          // Vertex totals per plugin for this frame. Triangles use integer division, so 3001
          // vertices count as 1000 triangles.
          IReadOnlyDictionary<string, int> vertices = _provider.GetWorldDraw().GetVerticesByPlugin();
          WorldDrawTriangles.Clear();
          foreach (KeyValuePair<string, int> entry in vertices)
          {
            WorldDrawTriangles[entry.Key] = entry.Value / 3;
            RecordPluginVertices(entry.Key, entry.Value);
          }

          // Counters are cleared after being read, so the next frame starts counting from zero.
          _provider.GetWorldDraw().ResetCounters();
        }
      }
      catch (Exception e)
      {
        Logger.Error("Error in ImGui_Render", e);
      }
      finally
      {
        // Recorded in finally, so a failing render pass still feeds the histogram and the average.
        double elapsed = Stopwatch.GetElapsedTime(start).TotalMilliseconds;
        RenderImGuiHistogram.Record(elapsed);
        _imGuiRenderEwmaMs = Ewma(_imGuiRenderEwmaMs, elapsed);
      }
    }

    public ulong GetWorldDrawGeometry()
    {
      return _pWorldDrawGeometry;
    }

    /// <summary>
    /// Not gated by Refused and not wrapped in try/catch; with no provider the call does nothing.
    /// </summary>
    public void SetWorldDrawStatus(int status)
    {
      _provider?.SetWorldDrawStatus(status);
    }

    /// <summary>
    /// Updates the smoothed values used by the 3D tab and the raw histograms. The first call seeds
    /// each average directly with the sample.
    /// </summary>
    public void SetWorldDrawTiming(double gpuMs, double cpuMs)
    {
      _worldDrawGpuMs = Ewma(_worldDrawGpuMs, gpuMs);
      _worldDrawCpuMs = Ewma(_worldDrawCpuMs, cpuMs);
      RecordWorldDrawTiming(gpuMs, cpuMs);
    }

    /// <summary>
    /// Refused drops the update, so HotbarBridge keeps whatever pointer it last received.
    /// </summary>
    public void HotbarPointerUpdate(ulong pointer)
    {
      if (Refused) return;
      HotbarBridge.SetPointer((nint)pointer);
    }

    public bool GetAssetOverridesEnabled()
    {
      try
      {
        // Any exception is logged and reported as no active overrides.
        return AssetOverrideExchange.Instance.HasActiveOverrides;
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetAssetOverridesEnabled", e);
      }

      return false;
    }

    public int GetAssetOverrideGeneration()
    {
      try
      {
        return AssetOverrideExchange.Instance.Generation;
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetAssetOverrideGeneration", e);
      }

      return 0;
    }

    /// <summary>
    /// The published set's native address is passed back as an unsigned integer; a failure gives 0.
    /// </summary>
    public ulong GetOverriddenDids()
    {
      try
      {
        nint pointer = AssetOverrideExchange.Instance.PublishedSet;
        return (ulong)pointer.ToInt64();
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetOverriddenDids", e);
      }

      return 0ul;
    }

    /// <summary>
    /// Looks up one override by id and returns its native address, or 0 if the lookup throws.
    /// </summary>
    public ulong GetAssetOverrideData(uint did)
    {
      try
      {
        nint pointer = AssetOverrideExchange.Instance.GetOverride(did);
        return (ulong)pointer.ToInt64();
      }
      catch (Exception e)
      {
        Logger.Error("Error in GetAssetOverrideData", e);
      }

      return 0ul;
    }

    /// <summary>
    /// The first caller takes the lock and evaluates the check; concurrent callers wait and then
    /// read the cached result. The version rule is tested first, and the signature is checked only
    /// when the version passes. A null loaded version is still passed to RefusalFor.
    /// </summary>
    private static string DndplRefusal
    {
      get
      {
        lock (DndplCheckSync)
        {
          if (!DndplChecked)
          {
            string loaded = LoadedDndplFileVersion();
            DndplRefusalMessage = DndplRequirement.RefusalFor(loaded) ?? SignatureRefusal();
            DndplChecked = true;
            if (DndplRefusalMessage == null)
              Logger.Info($"{DndplFileName} {loaded} satisfies {DndplRequirement.Describe()}.");
            else
              Logger.Error($"{DndplFileName} {loaded ?? "(unreadable)"} rejected: {DndplRefusalMessage}");
          }

          return DndplRefusalMessage;
        }
      }
    }

    /// <summary>
    /// Checked on every gated entry point. The dndpl result is cached, but
    /// ClientShutdown.IsInProgress is asked on each call.
    /// </summary>
    private static bool Refused => DndplRefusal != null || ClientShutdown.IsInProgress();

    /// <summary>
    /// An empty string means the library was accepted; a shutdown in progress does not show up
    /// here.
    /// </summary>
    public string GetCompatibilityError()
    {
      return DndplRefusal ?? string.Empty;
    }

    /// <summary>
    /// Scans the current process's modules for a case-insensitive name match and returns the first
    /// match's file version. Returns null if the module is absent or enumeration throws.
    /// </summary>
    private static string LoadedDndplFileVersion()
    {
      try
      {
        foreach (ProcessModule module in Process.GetCurrentProcess().Modules)
        {
          if (string.Equals(module.ModuleName, DndplFileName, StringComparison.OrdinalIgnoreCase))
            return module.FileVersionInfo.FileVersion;
        }
      }
      catch (Exception e)
      {
        Logger.Error($"Could not enumerate modules to find {DndplFileName}", e);
      }

      return null;
    }

    /// <summary>
    /// Runs three checks in order (file located, signed, signer trusted) and returns the message
    /// for the first one that fails. Null means all three passed.
    /// </summary>
    private static string SignatureRefusal()
    {
      string path = DndplSignature.Locate();
      if (path == null)
        return "FenraVex could not locate dndpl.dll to verify it. Reinstall dndpl.dll from the FenraVex app.";
      if (!DndplSignature.IsSigned(path))
        return "dndpl.dll is unsigned or has been modified. Reinstall dndpl.dll from the FenraVex app.";
      if (!DndplSignature.IsTrustedSigner(DndplSignature.GetSigner(path)))
        return "dndpl.dll is not signed by FenraVex. Reinstall dndpl.dll from the FenraVex app.";
      return null;
    }

    /// <summary>
    /// Loads every plugin's assembly, enabled or not. A failure is logged and printed and the loop
    /// continues; failed state is set later, in LoadPluginsThread.
    /// </summary>
    private static void InitializeContainers()
    {
      foreach (Plugin container in PluginManager.Instance.Plugins)
      {
        string name = PluginNames.DisplayName(container.GetConfiguration());
        try
        {
          container.LoadAssembly();
        }
        catch (Exception e)
        {
          Logger.Error("Error initializing " + name, e);
          Console.WriteLine($"Error initializing {name}: {e}");
        }
      }
    }

    /// <summary>
    /// Theme problems only log a warning and still allow _loaded to be set. Any other failure
    /// clears _provider and leaves _loaded false, so RenderHeader calls Load again on the next
    /// frame.
    /// </summary>
    private void Load()
    {
      try
      {
        if (_provider == null)
          _provider = Program.Create();
        try
        {
          ThemeLoader.Apply(DhPaths.GetThemeFolder(Path.GetDirectoryName(typeof(DdoComProvider).Assembly.Location)));
        }
        catch (Exception e)
        {
          Logger.Warn("Theme overrides could not be applied; using the built-in palette.", e);
        }

        _loaded = true;
      }
      catch (Exception e)
      {
        Logger.Error("Error initializing Provider", e);
        Console.WriteLine($"Error in DdoComProvider.Load:\n{e}");
        _provider = null;
      }
    }

    /// <summary>
    /// While refused, none of the startup work runs, so no plugins are loaded.
    /// </summary>
    public void Initialize()
    {
      if (Refused) return;
      Start();
    }

    /// <summary>Initialize once the bridge library is accepted.</summary>
    internal void Start()
    {
      StartupTasks.Run();
      ClientHooks.Install();
      ClientShutdown.Watch();
      new Thread(InitializeThread).Start();
    }

    /// <summary>
    /// Polls every 50 ms, without a time limit, until the configuration exists. It then finds or
    /// creates the account entry for this subscription key. The effective plugin list is bound to
    /// containers and passed to PluginManager before the loader thread starts.
    /// </summary>
    private static void InitializeThread()
    {
      try
      {
        string subscriptionKey = Program.GetSubscriptionKey();
        Console.WriteLine("Loading plugins for subscription: " + subscriptionKey);
        Logger.Debug("InitializeThread: waiting for Program.Configuration...");
        while (Program.Configuration == null)
          Thread.Sleep(50);
        Logger.Debug("InitializeThread: Program.Configuration ready.");
        FenraVexConfig config = Program.Configuration;
        // Keys are compared exactly. A missing account is added and the configuration saved at
        // once, so later runs find it.
        _subscription = config.Accounts.FirstOrDefault(each => each.SubscriptionKey == subscriptionKey);
        if (_subscription == null)
        {
          _subscription = new SubscriptionConfig { SubscriptionKey = subscriptionKey };
          config.Accounts.Add(_subscription);
          ConfigStore.Save(config, null);
        }

        List<Plugin> containers = EffectivePlugins.For(config, subscriptionKey)
          .Select(pluginConfig =>
          {
            Plugin container = new Plugin();
            container.Bind(pluginConfig);
            return container;
          })
          .ToList();
        PluginManager.Instance.Initialize(_provider, _subscription, containers);
        Logger.Info($"DH Initialization - {containers.Count} plugins in effective list.");
        new Thread(LoadPluginsThread) { IsBackground = true }.Start();
      }
      catch (Exception e)
      {
        Logger.Error("Error during DH Initialization", e);
        Console.WriteLine($"Error during DH Initialization:\n{e}");
      }
    }

    /// <summary>
    /// If the login wait fails, the method returns with _pluginsLoaded still false and the starting
    /// notice stays on screen. Otherwise every assembly is loaded first, and then only enabled
    /// plugins that have not failed are initialized.
    /// </summary>
    private static void LoadPluginsThread()
    {
      if (!LoginGate.WaitForLogin()) return;
      try
      {
        InitializeContainers();
        foreach (Plugin container in PluginManager.Instance.Plugins
          .Where(each => each.GetConfiguration().Enabled && !each.HasFailed()))
        {
          string name = PluginNames.DisplayName(container.GetConfiguration());
          try
          {
            // Failure is taken from whether the assembly actually loaded, replacing any earlier
            // value.
            container.SetFailed(!container.IsAssemblyLoaded());
            if (!container.HasFailed())
            {
              // A managed update's install path takes precedence; otherwise the folder holding the
              // configured assembly file is used.
              string directory = container.ManagedUpdate?.InstallPath
                ?? Path.GetDirectoryName(container.GetConfiguration().AssemblyFile);
              Logger.Debug("LoadPluginsThread: calling plugin.Initialize for " + name + "...");
              _provider.InitializePlugin(container.GetPlugin(), directory);
              Logger.Debug("LoadPluginsThread: plugin.Initialize for " + name + " returned.");
              container.SetStarted(true);
              Logger.Info("Plugin " + name + " loaded and initialized.");
            }
            else
            {
              Logger.Warn("Plugin " + name + " failed to load on startup.");
              // For a plugin that failed, the assembly load is tried once more, but Initialize is
              // not called for it in this pass.
              container.LoadAssembly();
            }
          }
          catch (Exception e)
          {
            Logger.Error("Exception loading plugin " + name, e);
            container.SetFailed(true);
          }
        }

        // Set even if some plugins failed, so the UI moves past the loading notice.
        _pluginsLoaded = true;
        try
        {
          // Asset overrides are read from the configuration file's folder only after plugins are
          // set up; an empty folder name skips this step.
          string configFolder = Path.GetDirectoryName(Program.Configuration.FilePath);
          if (!string.IsNullOrEmpty(configFolder))
            AssetOverrideManager.Reload(AssetOverrideManager.GetOverridesPath(configFolder));
        }
        catch (Exception e)
        {
          Logger.Error("Error loading asset overrides", e);
        }
      }
      catch (Exception e)
      {
        Logger.Error("Error during plugin initialization", e);
        Console.WriteLine($"Error in LoadPluginsThread:\n{e}");
      }
    }

    /// <summary>
    /// Instrument names embed the slug, such as dh.&lt;slug&gt;.gameloop. Counters are created once
    /// per display name and then reused from the cache.
    /// </summary>
    private static PluginCounters CountersFor(string pluginName)
    {
      if (PluginCounterCache.TryGetValue(pluginName, out PluginCounters cached)) return cached;
      string slug = PluginInfo.Slugify(pluginName);
      var counters = new PluginCounters
      {
        GameLoop = TimingMeter.CreateHistogram<double>($"dh.{slug}.gameloop", "ms",
          $"Wall-clock time inside {pluginName}'s per-frame ClientFrameStep."),
        Render = TimingMeter.CreateHistogram<double>($"dh.{slug}.render", "ms",
          $"Wall-clock time inside {pluginName}'s per-frame ImGui_Render."),
        WorldDrawVertices = TimingMeter.CreateHistogram<int>($"dh.{slug}.gpu-vertices", "vertices",
          $"World-draw vertices {pluginName} submitted last frame.")
      };
      PluginCounterCache[pluginName] = counters;
      return counters;
    }

    /// <summary>
    /// An average of zero or below counts as unset, so the sample is used as it is. From 0, a 5 ms
    /// sample gives 5 ms, and the next 15 ms sample gives 5 × 0.97 + 15 × 0.03 = 5.3 ms.
    /// </summary>
    private static double Ewma(double previous, double sample) => previous <= 0
      ? sample
      : previous * (1 - EwmaAlpha) + sample * EwmaAlpha;

    private static void RecordWorldDrawTiming(double gpuMs, double cpuMs)
    {
      WorldDrawGpuHistogram.Record(gpuMs);
      WorldDrawCpuHistogram.Record(cpuMs);
    }

    private static void RecordPluginVertices(string name, int vertices)
    {
      CountersFor(name).WorldDrawVertices.Record(vertices);
    }

    /// <summary>
    /// logic true means a ClientFrameStep sample and false an ImGui_Render sample; each updates the
    /// matching average and histogram.
    /// </summary>
    private static void RecordPluginPhase(string name, bool logic, double ms)
    {
      if (!PluginPhaseBreakdown.TryGetValue(name, out PluginPhaseEwma parts))
      {
        parts = new PluginPhaseEwma();
        PluginPhaseBreakdown[name] = parts;
      }

      PluginCounters counters = CountersFor(name);
      if (logic)
      {
        parts.GameLoopMs = Ewma(parts.GameLoopMs, ms);
        counters.GameLoop.Record(ms);
      }
      else
      {
        parts.RenderMs = Ewma(parts.RenderMs, ms);
        counters.Render.Record(ms);
      }
    }

    /// <summary>
    /// Reports the parent of the executable's folder; if the process path has no folder, "?" is
    /// shown instead.
    /// </summary>
    private static string BuildProcessLine()
    {
      string processFolder = Path.GetDirectoryName(Environment.ProcessPath);
      string installFolder = processFolder == null ? "?" : Path.GetFullPath(Path.Combine(processFolder, ".."));
      return $"Process ID: {Environment.ProcessId} running from {installFolder}";
    }

    /// <summary>
    /// Data is refreshed at most every 100 ms, while the tables are drawn every frame from the last
    /// snapshot. The Game Loop tab scales bars to 100 ms and the Render tab to 50 ms.
    /// </summary>
    private static void RenderPerformanceTab()
    {
      if (_lastPerfSnapshot == 0L || Stopwatch.GetElapsedTime(_lastPerfSnapshot).TotalMilliseconds >= 100d)
      {
        _lastPerfSnapshot = Stopwatch.GetTimestamp();
        SnapshotPerfParts();
        EventStatistics.Fill(EventParts);
      }

      ImGui.Text(_processLine ??= BuildProcessLine());
      if (ImGui.BeginTabBar("dhPerfPhaseTabs"))
      {
        if (ImGui.BeginTabItem("Game Loop"))
        {
          RenderLoopBreakdown(GameLoopParts, 100d);
          ImGui.EndTabItem();
        }

        if (ImGui.BeginTabItem("Render"))
        {
          RenderLoopBreakdown(RenderParts, 50d);
          ImGui.EndTabItem();
        }

        if (ImGui.BeginTabItem("3D Rendering"))
        {
          Render3dBreakdown(Triangles3dParts);
          ImGui.EndTabItem();
        }

        if (ImGui.BeginTabItem("Events"))
        {
          RenderEventBreakdown(EventParts);
          ImGui.EndTabItem();
        }

        ImGui.EndTabBar();
      }
    }

    /// <summary>
    /// The Total row sums every column except Peak, which takes the largest peak. Caps are summed
    /// too, so the total bar compares all running handlers against the combined cap.
    /// </summary>
    private static void RenderEventBreakdown(List<EventStats> stats)
    {
      if (stats.Count == 0)
      {
        ImGui.TextDisabled("No plugin is registered for events.");
        return;
      }

      const ImGuiTableFlags flags = ImGuiTableFlags.SizingFixedFit | ImGuiTableFlags.NoBordersInBody;
      if (ImGui.BeginTable("dhEventBreakdown", 6, flags, new Vector2(ImGui.GetContentRegionAvail().X, 0f)))
      {
        ImGui.TableSetupColumn("Plugin", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("Total", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("Queued", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("Peak", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("Held", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("Running", ImGuiTableColumnFlags.WidthStretch);
        ImGui.TableHeadersRow();

        long dispatched = 0L;
        int queued = 0;
        int peak = 0;
        int held = 0;
        int running = 0;
        int cap = 0;
        foreach (EventStats stat in stats)
        {
          dispatched += stat.GetDispatched();
          queued += stat.GetQueued();
          peak = Math.Max(peak, stat.GetPeak());
          held += stat.GetHeld();
          running += stat.GetRunning();
          cap += stat.GetCap();
        }

        DrawEventRow("Total", dispatched, queued, peak, held, running, cap);
        // Plugin rows follow the Total row, sorted by the name EventRowName produces.
        foreach (EventStats stat in stats.OrderBy(EventRowName))
          DrawEventRow(EventRowName(stat), stat.GetDispatched(), stat.GetQueued(), stat.GetPeak(), stat.GetHeld(),
            stat.GetRunning(), stat.GetCap());

        ImGui.EndTable();
      }

      ImGui.Spacing();
      ImGui.TextDisabled("Total = events handed to the plugin. Running = handlers still in flight, against the per-plugin cap. Held = times the plugin hit the cap this session.");
    }

    /// <summary>
    /// The fraction is running divided by cap, clamped to 0..1, and 0 when the cap is 0. For
    /// example, 3 running against a cap of 12 fills a quarter of the bar.
    /// </summary>
    private static void DrawEventRow(string name, long dispatched, int queued, int peak, int held, int running, int cap)
    {
      float fraction = cap > 0 ? (float)Math.Clamp((double)running / cap, 0d, 1d) : 0f;
      ImGui.TableNextRow();
      ImGui.TableNextColumn();
      ImGui.AlignTextToFramePadding();
      ImGui.Text(name);
      ImGui.TableNextColumn();
      ImGui.Text($"{dispatched,10:N0}");
      ImGui.TableNextColumn();
      ImGui.Text($"{queued,6:N0}");
      ImGui.TableNextColumn();
      ImGui.Text($"{peak,4}");
      ImGui.TableNextColumn();
      ImGui.Text($"{held,4}");
      ImGui.TableNextColumn();
      Vector2 barStart = ImGui.GetCursorScreenPos();
      float barHeight = ImGui.GetFrameHeight();
      ImGui.PushStyleColor(ImGuiCol.PlotHistogram, LoadColor(fraction));
      // The bar is drawn at least 2% full so an idle row still shows a sliver.
      ImGui.ProgressBar(Math.Max(fraction, 0.02f), new Vector2(ImGui.GetContentRegionAvail().X, 0f), "");
      ImGui.PopStyleColor();
      ImDrawListPtr drawList = ImGui.GetWindowDrawList();
      // The running/cap text is drawn over the bar, six pixels in and centred vertically within
      // the frame height.
      drawList.AddText(new Vector2(barStart.X + 6f, barStart.Y + (barHeight - ImGui.GetTextLineHeight()) * 0.5f),
        0xFFFFFFFF, $"{running} / {cap}");
    }

    /// <summary>
    /// Matches the stats' plugin instance against the manager's plugins to get the display name.
    /// Failing that, it uses the plugin id, or "&lt;unknown&gt;" when there is no plugin.
    /// </summary>
    private static string EventRowName(EventStats stats)
    {
      string name = PluginManager.Instance.Plugins
        .FirstOrDefault(each => each.GetPlugin() == stats.GetPlugin())?.GetDisplayName();
      if (name == null)
      {
        IPlugin plugin = stats.GetPlugin();
        name = (plugin == null ? null : plugin.GetPluginId().ToString()) ?? "<unknown>";
      }

      return name;
    }

    private static void SnapshotPerfParts()
    {
      // Only enabled, non-external plugins count, which matches RecordPluginPhase skipping
      // external plugins.
      HashSet<string> currentNames = new HashSet<string>(PluginManager.Instance.Plugins
        .Where(each => each.IsEnabled() && !each.IsExternal())
        .Select(each => each.GetDisplayName()));
      if (PluginPhaseBreakdown.Count > 0)
      {
        // The stale keys are copied to a list first, because removing entries while enumerating
        // the dictionary would throw.
        foreach (string gone in PluginPhaseBreakdown.Keys.Where(each => !currentNames.Contains(each)).ToList())
          PluginPhaseBreakdown.Remove(gone);
      }

      double providerGameLoop = 0;
      double providerImGuiRender = 0;
      foreach (KeyValuePair<string, PluginPhaseEwma> tracked in PluginPhaseBreakdown)
      {
        providerGameLoop += tracked.Value.GameLoopMs;
        providerImGuiRender += tracked.Value.RenderMs;
      }

      GameLoopParts.Clear();
      // The game-loop row for FenraVex is the whole GameLoop average, because plugin
      // ClientFrameStep time is counted under render instead.
      GameLoopParts.Add(new PhaseStat("FenraVex", null, _gameLoopEwmaMs));
      RenderParts.Clear();
      // Plugin ClientFrameStep and ImGui_Render both run inside ImGui_Render (RenderPluginAltUi
      // and RenderPluginMainUi), so both plugin averages are subtracted to leave FenraVex's
      // own render cost. For example, 6 ms total minus 1.5 ms plugin logic minus 3 ms plugin UI
      // gives 1.5 ms. The result is clamped at zero because averages of different samples can sum
      // to more than the total.
      RenderParts.Add(new PhaseStat(
        "FenraVex", null, Math.Max(0, _imGuiRenderEwmaMs - providerGameLoop - providerImGuiRender)));

      // Plugin rows come after the host row and are sorted by display name.
      foreach (KeyValuePair<string, PluginPhaseEwma> plugin in PluginPhaseBreakdown.OrderBy(each => each.Key))
      {
        string slug = PluginInfo.Slugify(plugin.Key);
        GameLoopParts.Add(new PhaseStat(plugin.Key, slug, plugin.Value.GameLoopMs));
        RenderParts.Add(new PhaseStat(plugin.Key, slug, plugin.Value.RenderMs));
      }

      // Triangle rows come from the latest frame's counts, sorted by plugin name.
      Triangles3dParts.Clear();
      foreach (KeyValuePair<string, int> tris in WorldDrawTriangles.OrderBy(each => each.Key))
      {
        Triangles3dParts.Add(new TriangleStat(
          tris.Key, PluginInfo.Slugify(tris.Key), tris.Value));
      }
    }

    /// <summary>
    /// The total includes the host row. It is coloured by its share of the scale, while each part
    /// is coloured by its own milliseconds through PartColor. For example, a 30 ms total on the 100
    /// ms scale is 0.3 and shows yellow.
    /// </summary>
    private static void RenderLoopBreakdown(List<PhaseStat> parts, double scaleMaxMs)
    {
      double total = 0;
      foreach (PhaseStat part in parts) total += part.Ms;

      const ImGuiTableFlags flags = ImGuiTableFlags.SizingFixedFit | ImGuiTableFlags.NoBordersInBody;
      if (ImGui.BeginTable("dhBreakdown", 3, flags, new Vector2(ImGui.GetContentRegionAvail().X, 0)))
      {
        ImGui.TableSetupColumn("name", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("value", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("bar", ImGuiTableColumnFlags.WidthStretch);

        float totalFraction = (float)Math.Clamp(total / scaleMaxMs, 0, 1);
        DrawBreakdownRow("Total", null, total, scaleMaxMs, LoadColor(totalFraction));

        for (int i = 0; i < parts.Count; i++)
        {
          PhaseStat stat = parts[i];
          DrawBreakdownRow(stat.Name, stat.Slug, stat.Ms, scaleMaxMs, PartColor(stat.Ms));
        }

        ImGui.EndTable();
      }
    }

    /// <summary>
    /// The label shows the share of the scale, so 12.5 ms on the 50 ms scale reads 25%. The slug
    /// hint shows the metric name prefix; rows without a slug get no hint.
    /// </summary>
    private static void DrawBreakdownRow(string name, string slug, double ms, double scaleMaxMs, Vector4 color)
    {
      float fraction = (float)Math.Clamp(ms / scaleMaxMs, 0, 1);
      ImGui.TableNextRow();
      ImGui.TableNextColumn();
      ImGui.AlignTextToFramePadding();
      ImGui.Text(name);
      if (!string.IsNullOrEmpty(slug))
      {
        ImGui.SameLine();
        ImGui.TextDisabled($"dh.{slug}.*");
      }

      ImGui.TableNextColumn();
      ImGui.Text($"{ms,6:F2} ms");

      ImGui.TableNextColumn();
      Vector2 barStart = ImGui.GetCursorScreenPos();
      float barHeight = ImGui.GetFrameHeight();
      ImGui.PushStyleColor(ImGuiCol.PlotHistogram, color);
      ImGui.ProgressBar(Math.Max(fraction, 0.02f), new Vector2(ImGui.GetContentRegionAvail().X, 0), "");
      ImGui.PopStyleColor();
      ImDrawListPtr drawList = ImGui.GetWindowDrawList();
      string label = $"{fraction * 100:F0}%";
      drawList.AddText(new Vector2(barStart.X + 6, barStart.Y + (barHeight - ImGui.GetTextLineHeight()) * 0.5f),
        0xFFFFFFFF, label);
    }

    /// <summary>
    /// The GPU and CPU timing table is drawn even when no plugin submits geometry. Each triangle
    /// row is coloured by its share of the per-frame cap; for example, 262,144 triangles is 0.25
    /// and shows yellow.
    /// </summary>
    private static void Render3dBreakdown(List<TriangleStat> parts)
    {
      const ImGuiTableFlags timingFlags = ImGuiTableFlags.SizingFixedFit | ImGuiTableFlags.NoBordersInBody;
      if (ImGui.BeginTable("dh3dTiming", 3, timingFlags, new Vector2(ImGui.GetContentRegionAvail().X, 0)))
      {
        ImGui.TableSetupColumn("name", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("value", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("bar", ImGuiTableColumnFlags.WidthStretch);
        DrawTimingBar("GPU", _worldDrawGpuMs, GpuScaleMs, GpuWarnMs, GpuCritMs);
        DrawTimingBar("CPU submit", _worldDrawCpuMs, CpuScaleMs, CpuWarnMs, CpuCritMs);
        ImGui.EndTable();
      }

      ImGui.Spacing();
      if (parts.Count == 0)
      {
        ImGui.TextDisabled("No plugin is drawing 3D world geometry.");
        return;
      }

      int total = 0;
      foreach (TriangleStat part in parts) total += part.Triangles;

      const ImGuiTableFlags trisFlags = ImGuiTableFlags.SizingFixedFit | ImGuiTableFlags.NoBordersInBody;
      if (ImGui.BeginTable("dh3dBreakdown", 3, trisFlags, new Vector2(ImGui.GetContentRegionAvail().X, 0)))
      {
        ImGui.TableSetupColumn("name", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("value", ImGuiTableColumnFlags.WidthFixed);
        ImGui.TableSetupColumn("bar", ImGuiTableColumnFlags.WidthStretch);

        float totalFraction = (float)Math.Clamp(total / (double)MaxWorldDrawTriangles, 0, 1);
        Draw3dRow("Total", null, total, LoadColor(totalFraction));

        foreach (TriangleStat part in parts)
        {
          float fraction = (float)Math.Clamp(part.Triangles / (double)MaxWorldDrawTriangles, 0, 1);
          Draw3dRow(part.Name, part.Slug, part.Triangles, LoadColor(fraction));
        }

        ImGui.EndTable();
      }

      ImGui.Spacing();
      ImGui.TextDisabled($"triangles submitted this frame; bar = share of the {MaxWorldDrawTriangles:N0}-triangle per-frame cap");
    }

    /// <summary>
    /// Colour follows absolute millisecond limits and the bar length follows the scale. Unlike the
    /// other rows, no text is drawn over the bar.
    /// </summary>
    private static void DrawTimingBar(string label, double ms, double scaleMax, double warnMs, double critMs)
    {
      float fraction = (float)Math.Clamp(ms / scaleMax, 0, 1);
      Vector4 color = ms >= critMs
        ? new Vector4(0.90f, 0.25f, 0.25f, 1f)
        : ms >= warnMs
          ? new Vector4(0.90f, 0.80f, 0.15f, 1f)
          : new Vector4(0.25f, 0.80f, 0.30f, 1f);

      ImGui.TableNextRow();
      ImGui.TableNextColumn();
      ImGui.AlignTextToFramePadding();
      ImGui.Text(label);
      ImGui.TableNextColumn();
      ImGui.Text($"{ms,6:F2} ms");

      ImGui.TableNextColumn();
      ImGui.PushStyleColor(ImGuiCol.PlotHistogram, color);
      ImGui.ProgressBar(Math.Max(fraction, 0.02f), new Vector2(ImGui.GetContentRegionAvail().X, 0), "");
      ImGui.PopStyleColor();
    }

    /// <summary>
    /// The fraction is computed again here for the bar length, while the colour comes from the
    /// caller.
    /// </summary>
    private static void Draw3dRow(string name, string slug, int tris, Vector4 color)
    {
      float fraction = (float)Math.Clamp(tris / (double)MaxWorldDrawTriangles, 0, 1);
      ImGui.TableNextRow();
      ImGui.TableNextColumn();
      ImGui.AlignTextToFramePadding();
      ImGui.Text(name);
      if (!string.IsNullOrEmpty(slug))
      {
        ImGui.SameLine();
        ImGui.TextDisabled($"dh.{slug}.gpu-vertices");
      }

      ImGui.TableNextColumn();
      ImGui.Text($"{tris,8:N0} tris");

      ImGui.TableNextColumn();
      Vector2 barStart = ImGui.GetCursorScreenPos();
      float barHeight = ImGui.GetFrameHeight();
      ImGui.PushStyleColor(ImGuiCol.PlotHistogram, color);
      ImGui.ProgressBar(Math.Max(fraction, 0.02f), new Vector2(ImGui.GetContentRegionAvail().X, 0), "");
      ImGui.PopStyleColor();
      ImDrawListPtr drawList = ImGui.GetWindowDrawList();
      string label = $"{fraction * 100:F0}%";
      drawList.AddText(new Vector2(barStart.X + 6, barStart.Y + (barHeight - ImGui.GetTextLineHeight()) * 0.5f),
        0xFFFFFFFF, label);
    }

    /// <summary>
    /// Below 0.2 green, below 0.5 yellow, otherwise red.
    /// </summary>
    private static Vector4 LoadColor(float fraction)
    {
      if (fraction < 0.2f) return new Vector4(0.25f, 0.80f, 0.30f, 1f);
      return fraction < 0.5f ? new Vector4(0.90f, 0.80f, 0.15f, 1f) : new Vector4(0.90f, 0.25f, 0.25f, 1f);
    }

    /// <summary>
    /// Below 8 ms green, below 15 ms yellow, otherwise red.
    /// </summary>
    private static Vector4 PartColor(double ms)
    {
      if (ms < PartWarnMs) return new Vector4(0.25f, 0.80f, 0.30f, 1f);
      return ms < PartCritMs ? new Vector4(0.90f, 0.80f, 0.15f, 1f) : new Vector4(0.90f, 0.25f, 0.25f, 1f);
    }

    /// <summary>
    /// Stays visible until both the subscription and the plugins are ready. The window is pinned 12
    /// px in from the bottom-left corner using pivot (0, 1) and takes no input, so clicks pass
    /// through it.
    /// </summary>
    private static void RenderStartingNotice()
    {
      if (_subscription != null && _pluginsLoaded) return;
      ImGuiViewportPtr viewport = ImGui.GetMainViewport();
      ImGui.SetNextWindowPos(new Vector2(viewport.Pos.X + 12f, viewport.Pos.Y + viewport.Size.Y - 12f),
        ImGuiCond.Always, new Vector2(0f, 1f));
      ImGui.SetNextWindowBgAlpha(0.6f);
      ImGui.Begin("##DhStartingNotice",
        ImGuiWindowFlags.NoDecoration | ImGuiWindowFlags.AlwaysAutoResize | ImGuiWindowFlags.NoSavedSettings
        | ImGuiWindowFlags.NoInputs | ImGuiWindowFlags.NoFocusOnAppearing | ImGuiWindowFlags.NoDocking);
      ImGui.TextUnformatted(_subscription == null
        ? "FenraVex is starting. It finishes loading once you log in."
        : "FenraVex is loading plugins...");
      ImGui.End();
    }

    /// <summary>
    /// The window is centred through pivot 0.5 only when it appears. It names the bound
    /// toggle-settings chord, or points to the toolbar cog when no binding is set.
    /// </summary>
    private static void RenderFirstRunNotice()
    {
      // Shown once per FenraVex version: dismissing stores the current version, so the
      // notice comes back after an upgrade.
      if (_subscription == null || !_pluginsLoaded || Program.Configuration == null) return;
      if (Program.Configuration.NoticeDismissedVersion == DhVersion) return;

      ImGuiViewportPtr viewport = ImGui.GetMainViewport();
      ImGui.SetNextWindowPos(
        new Vector2(viewport.Pos.X + viewport.Size.X / 2f, viewport.Pos.Y + viewport.Size.Y / 2f),
        ImGuiCond.Appearing, new Vector2(0.5f, 0.5f));
      ImGui.Begin("##DhFirstRunNotice",
        ImGuiWindowFlags.NoTitleBar | ImGuiWindowFlags.NoCollapse | ImGuiWindowFlags.AlwaysAutoResize
        | ImGuiWindowFlags.NoSavedSettings | ImGuiWindowFlags.NoDocking);
      ImGui.Text("FenraVex " + DhVersion + " is loaded.");
      HotkeyBinding binding = Program.Configuration.FindHotkey(HotkeyAction.ToggleSettings);
      if (binding == null || !binding.IsBound)
      {
        ImGui.Text("Click the cog on the FenraVex bar to open its settings.");
      }
      else
      {
        ImGui.AlignTextToFramePadding();
        ImGui.TextUnformatted("Press");
        ImGui.SameLine();
        HotkeyMap.DrawChord(Program.Configuration, HotkeyAction.ToggleSettings);
        ImGui.SameLine();
        ImGui.AlignTextToFramePadding();
        ImGui.TextUnformatted("to show or hide FenraVex's settings.");
      }

      ImGui.Spacing();
      if (ImGui.Button("Dismiss"))
      {
        // Saving at once makes the dismissal survive restarts until DhVersion changes.
        Program.Configuration.NoticeDismissedVersion = DhVersion;
        ConfigStore.Save(Program.Configuration, null);
      }

      ImGui.End();
    }

    /// <summary>
    /// While dragging, only pending changes, and RenderFrame keeps reading the old config value. On
    /// release the value is stored and saved; for example, dragging 100 to 130 applies 130 only
    /// when the slider is let go. Reset applies the stock value at once.
    /// </summary>
    private static void PercentSlider(string label, string id, ref int pending, int current, Action<int> set,
      int min, int max, int stock)
    {
      int value = pending > 0 ? pending : current;
      if (ImGui.SliderInt(label, ref value, min, max, "%d%%", ImGuiSliderFlags.AlwaysClamp))
        pending = value;

      if (ImGui.IsItemDeactivated() && pending > 0)
      {
        set(pending);
        pending = 0;
        FenraVexConfig config = Program.Configuration;
        if (config != null)
          ConfigStore.Save(config, null);
      }

      ImGui.SameLine();
      if (ImGui.Button("Reset##" + id))
      {
        set(stock);
        pending = 0;
        FenraVexConfig config = Program.Configuration;
        if (config != null)
          ConfigStore.Save(config, null);
      }
    }

    /// <summary>
    /// Passing _showSettings by ref lets the window's close button clear it. Until the
    /// subscription, plugins and configuration are all ready, only a loading message is shown.
    /// </summary>
    private static void RenderSettings()
    {
      if (!_showSettings) return;

      ImGui.Begin("FenraVex 5 Settings", ref _showSettings, ImGuiWindowFlags.NoDocking);
      if (_subscription == null || !_pluginsLoaded || Program.Configuration == null)
      {
        ImGui.Text("Loading configuration...");
        ImGui.End();
        return;
      }

      if (_reloadRequested)
      {
        _reloadRequested = false;
        PluginManager.Instance.RefreshFromConfig();
      }

      if (ImGui.BeginTabBar("dhSettingsTabs"))
      {
        if (ImGui.BeginTabItem("Plugins"))
        {
          RenderPluginsTab();
          ImGui.EndTabItem();
        }

        if (ImGui.BeginTabItem("Settings"))
        {
          string level = LoggingSetup.NormalizeLevelName(Program.Configuration.LogLevel);
          int selected = Array.IndexOf(LoggingSetup.LevelNames, level);
          ImGui.Text("Log Level");
          if (ImGui.BeginCombo("##loglevel", LoggingSetup.LevelDisplayNames[selected]))
          {
            for (int i = 0; i < LoggingSetup.LevelNames.Length; i++)
            {
              // Picking the level that is already selected neither changes nor saves the
              // configuration.
              if (ImGui.Selectable(LoggingSetup.LevelDisplayNames[i], i == selected) && i != selected)
              {
                Program.Configuration.LogLevel = LoggingSetup.LevelNames[i];
                ConfigStore.Save(Program.Configuration, null);
              }
            }

            ImGui.EndCombo();
          }

          if (_subscription != null)
          {
            ImGui.NewLine();
            ImGui.Text("Toolbar");
            ImGui.Separator();
            bool docking = _subscription.ToolbarDockingEnabled;
            if (ImGui.ToggleSwitch("##tb_dock", "Dock to screen edges", ref docking))
            {
              _subscription.ToolbarDockingEnabled = docking;
              // Turning docking off also resets the dock edge to "None".
              if (!docking)
                _subscription.ToolbarDockEdge = "None";
              FenraVexConfig settings = Program.Configuration;
              if (settings != null)
                ConfigStore.Save(settings, null);
            }

            bool idleDim = _subscription.ToolbarIdleDim;
            if (ImGui.ToggleSwitch("##tb_dim", "Fade when idle", ref idleDim))
            {
              _subscription.ToolbarIdleDim = idleDim;
              FenraVexConfig settings = Program.Configuration;
              if (settings != null)
                ConfigStore.Save(settings, null);
            }

            FenraVexConfig config = Program.Configuration;
            if (config != null)
            {
              if (ImGui.BeginCombo("Font", config.UiFont ?? "Exo 2"))
              {
                foreach (string font in FontLoader.Names)
                {
                  if (ImGui.Selectable(font, string.Equals(font, config.UiFont, StringComparison.OrdinalIgnoreCase)))
                  {
                    config.UiFont = font;
                    ConfigStore.Save(config, null);
                  }
                }

                ImGui.EndCombo();
              }

              // Both sliders share the 75–150% range with a 100% reset, each using its own pending
              // field.
              PercentSlider("Font Size", "font_size", ref _pendingFontScale, config.FontScalePercent,
                value => config.FontScalePercent = value, 75, 150, 100);
              PercentSlider("UI Size", "ui_size", ref _pendingUiScale, config.UiScalePercent,
                value => config.UiScalePercent = value, 75, 150, 100);

              bool ctrlTab = config.CtrlTabWindowCycling;
              if (ImGui.ToggleSwitch("##ctrl_tab", "Ctrl+Tab switches between windows", ref ctrlTab))
              {
                config.CtrlTabWindowCycling = ctrlTab;
                ConfigStore.Save(config, null);
              }

              if (ImGui.IsItemHovered())
                ImGui.SetTooltip("Ctrl+Tab and Ctrl+Shift+Tab cycle through FenraVex and plugin windows.\nTurn this off if you use those keys in DDO. Applies to all running DDO clients.");
            }
          }

          AppearanceSettings.Render(Program.Configuration);
          HotkeySettings.Render(Program.Configuration);

          ImGui.NewLine();
          string folder = PluginsFolder;
          ImGui.Text("Plugins folder:");
          ImGui.SameLine();
          ImGui.SetNextItemWidth(Math.Max(80f, ImGui.GetContentRegionAvail().X - 60f));
          // The buffer is sized to the text plus one, enough for the string and its terminator in
          // a read-only field.
          ImGui.InputText("##pluginsfolder", ref folder, (uint)(folder.Length + 1),
            ImGuiInputTextFlags.ReadOnly | ImGuiInputTextFlags.AutoSelectAll);
          ImGui.SameLine();
          if (ImGui.Button("Open##pluginsfolder"))
          {
            try
            {
              // The folder is created first so the shell has something to open; any error is
              // ignored.
              Directory.CreateDirectory(PluginsFolder);
              Process.Start(new ProcessStartInfo(PluginsFolder) { UseShellExecute = true })?.Dispose();
            }
            catch
            {
            }
          }

          ImGui.EndTabItem();
        }

        if (ImGui.BeginTabItem("Performance"))
        {
          RenderPerformanceTab();
          ImGui.EndTabItem();
        }

        ImGui.EndTabBar();
      }

      ImGui.End();
    }

    private static void RenderPluginsTab()
    {
      // Centres the button: with 400 px free and a 120 px button, the cursor moves 140 px right.
      float spare = ImGui.GetContentRegionAvail().X - DdoButtonWidth("Reload Plugins");
      if (spare > 0f)
        ImGui.SetCursorPosX(ImGui.GetCursorPosX() + spare * 0.5f);
      if (DdoButton("Reload Plugins"))
        _reloadRequested = true;

      ImGui.TextDisabled("Drag a plugin's icon up or down to reorder.");
      ImGui.Separator();
      ImGui.Spacing();
      ImGui.BeginChild("##pluginlist", new Vector2(0f, 0f), ImGuiChildFlags.None,
        ImGuiWindowFlags.AlwaysVerticalScrollbar);
      List<Plugin> containers = PluginManager.Instance.OrderedPlugins.ToList();
      if (containers.Count == 0)
      {
        ImGui.TextDisabled("No plugins installed.");
      }
      else
      {
        // Reorder limits come from position: the first card cannot move up and the last cannot
        // move down.
        for (int i = 0; i < containers.Count; i++)
          RenderPluginCard(containers[i], i > 0, i < containers.Count - 1);
      }

      ImGui.EndChild();
    }

    /// <summary>
    /// Draws a 14×52 invisible grip with six dots: two columns 3 px either side of the centre and
    /// three rows 8 px apart. Dragging past the larger of 50 px and the last card height moves the
    /// plugin one slot.
    /// </summary>
    private static void DrawDragGrip(string id, Plugin container, bool canUp, bool canDown)
    {
      Vector2 origin = ImGui.GetCursorScreenPos();
      ImGui.InvisibleButton("##grip_" + id, new Vector2(14f, 52f));
      bool active = ImGui.IsItemActive();
      bool hovered = ImGui.IsItemHovered();
      if (active || hovered)
        ImGui.SetMouseCursor(ImGuiMouseCursor.Hand);

      ImDrawListPtr drawList = ImGui.GetWindowDrawList();
      uint color = active || hovered ? PackColor(0.9f, 0.9f, 0.95f, 1f) : PackColor(0.5f, 0.5f, 0.56f, 1f);
      float leftX = origin.X + 7f - 3f;
      float rightX = origin.X + 7f + 3f;
      float middleY = origin.Y + 26f;
      foreach (float y in new[] { middleY - 8f, middleY, middleY + 8f })
      {
        drawList.AddCircleFilled(new Vector2(leftX, y), 1.7f, color);
        drawList.AddCircleFilled(new Vector2(rightX, y), 1.7f, color);
      }

      if (active && ImGui.IsMouseDragging(ImGuiMouseButton.Left))
      {
        float dragY = ImGui.GetMouseDragDelta(ImGuiMouseButton.Left).Y;
        float threshold = Math.Max(50f, _cardHeight);
        // An upward move is checked first and returns at once. Resetting the drag delta means each
        // further slot needs another full threshold of movement.
        if (dragY <= -threshold && canUp)
        {
          PluginManager.Instance.MoveEarly(container);
          ImGui.ResetMouseDragDelta(ImGuiMouseButton.Left);
          return;
        }

        if (dragY >= threshold && canDown)
        {
          PluginManager.Instance.MoveLater(container);
          ImGui.ResetMouseDragDelta(ImGuiMouseButton.Left);
        }
      }
    }

    /// <summary>
    /// PushID with the plugin's raw id scopes every widget id in the card. The incompatible branch
    /// exits early but still closes the child and pops the id. The card height is measured after
    /// EndChild for DrawDragGrip.
    /// </summary>
    private static void RenderPluginCard(Plugin container, bool canUp, bool canDown)
    {
      PluginConfiguration config = container.GetConfiguration();
      string id = config.PluginIdRaw;
      string name = container.GetDisplayName();
      ImGui.PushID(id);
      float cardTop = ImGui.GetCursorScreenPos().Y;
      ImGui.BeginChild("##card_" + id, new Vector2(0f, 0f), ImGuiChildFlags.Borders | ImGuiChildFlags.AutoResizeY);

      if (config.Incompatible)
      {
        ImGui.TextColored(new Vector4(1f, 0.55f, 0.2f, 1f), "[NOT AUTHORIZED]  " + name);
        ImGui.TextDisabled(config.AssemblyFile ?? "(unknown path)");
        ImGui.PushTextWrapPos(0f);
        ImGui.TextDisabled(config.IncompatibleReason
          ?? "This plugin cannot be loaded by this version of FenraVex. Check for an update from its author.");
        ImGui.PopTextWrapPos();
        ImGui.EndChild();
        ImGui.PopID();
        return;
      }

      if (container.IsMissing())
      {
        ImGui.TextColored(new Vector4(1f, 0.4f, 0.4f, 1f), "[MISSING]  " + name);
        ImGui.TextDisabled(config.AssemblyFile ?? "(unknown path)");
        if (ImGui.SmallButton("Remove from config"))
          PluginManager.Instance.RemovePluginTry(container);
      }
      else
      {
        PluginNames.LaunchTarget launch = PluginNames.GetLaunchTarget(config);
        string launchPath = launch.GetPath();
        string launchArguments = launch.GetArguments();
        // The launch button sits at the right edge, and the cursor is restored afterwards so the
        // grip and icon start from the card's left.
        if (launchPath != null)
        {
          bool exists = File.Exists(launchPath);
          Vector2 cursor = ImGui.GetCursorPos();
          ImGui.SetCursorPosX(ImGui.GetCursorPosX() + Math.Max(0f, ImGui.GetContentRegionAvail().X - 50f));
          // A click starts the application only when the file exists, and any start failure is
          // ignored.
          if (LaunchAppButton(id, exists) && exists)
          {
            try
            {
              Process.Start(new ProcessStartInfo
              {
                FileName = launchPath,
                Arguments = launchArguments ?? "",
                UseShellExecute = true,
                WorkingDirectory = Path.GetDirectoryName(launchPath) ?? ""
              });
            }
            catch
            {
            }
          }

          if (ImGui.IsItemHovered())
          {
            if (exists)
            {
              ImGui.SetTooltip("Open external Application");
            }
            else
            {
              string shownPath = launchPath;
              try
              {
                // The missing path is shown relative to FenraVex's folder when possible. If
                // the relative path cannot be worked out, the full path is kept.
                string baseFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (!string.IsNullOrEmpty(baseFolder))
                  shownPath = Path.GetRelativePath(baseFolder, launchPath);
              }
              catch
              {
              }

              ImGui.SetTooltip("External application not found:\n" + shownPath);
            }
          }

          ImGui.SetCursorPos(cursor);
        }

        ImGui.BeginGroup();
        DrawDragGrip(id, container, canUp, canDown);
        ImGui.EndGroup();
        ImGui.SameLine(0f, 8f);

        ImGui.BeginGroup();
        container.EnsureIcon();
        Vector2 iconSize = new Vector2(36f, 36f);
        // Without an icon texture, a rounded placeholder with the name's first letter is drawn and
        // a dummy reserves the same 36×36 space.
        if (container.GetIconTexture() != IntPtr.Zero)
        {
          ImGui.Image((ImTextureRef)container.GetIconTexture(), iconSize);
        }
        else
        {
          Vector2 iconStart = ImGui.GetCursorScreenPos();
          ImDrawListPtr drawList = ImGui.GetWindowDrawList();
          drawList.AddRectFilled(iconStart, new Vector2(iconStart.X + 36f, iconStart.Y + 36f),
            PackColor(0.22f, 0.22f, 0.27f, 1f), 4f);
          string initial = string.IsNullOrEmpty(name) ? "?" : name.Substring(0, 1).ToUpperInvariant();
          Vector2 initialSize = ImGui.CalcTextSize(initial);
          drawList.AddText(
            new Vector2(iconStart.X + (36f - initialSize.X) * 0.5f, iconStart.Y + (36f - initialSize.Y) * 0.5f),
            PackColor(0.8f, 0.8f, 0.85f, 1f), initial);
          ImGui.Dummy(iconSize);
        }

        // For a plugin that failed authentication, a disabled toggle fixed to off is shown and the
        // enabled state is not changed.
        if (container.IsAuthFailed())
        {
          ImGui.BeginDisabled();
          bool off = false;
          ImGui.ToggleSwitch("##en", ref off);
          ImGui.EndDisabled();
        }
        else
        {
          bool enabled = container.IsEnabled();
          if (ImGui.ToggleSwitch("##en", ref enabled))
          {
            if (enabled)
              PluginManager.Instance.EnablePluginTry(container);
            else
              PluginManager.Instance.DisablePluginTry(container);
          }
        }

        ImGui.EndGroup();
        ImGui.SameLine(0f, 12f);

        ImGui.BeginGroup();
        ImGui.Text(name);
        if (config.Validated)
        {
          ImGui.SameLine();
          ImGui.TextColored(new Vector4(0.4f, 0.85f, 0.45f, 1f), "Verified");
        }
        else if (container.IsAuthFailed())
        {
          ImGui.SameLine();
          ImGui.TextColored(new Vector4(1f, 0.55f, 0.2f, 1f), "Auth failed");
        }

        Assembly assembly = config.Assembly;
        // Joins author and assembly version with a middle dot and skips blank parts, so one part
        // alone shows without a separator.
        string byline = string.Join("  ·  ",
          new[] { config.AuthorDisplay, assembly != null ? assembly.GetVersion() : null }
            .Where(each => !string.IsNullOrWhiteSpace(each)));
        if (!string.IsNullOrWhiteSpace(byline))
          ImGui.TextDisabled(byline);

        if (!string.IsNullOrWhiteSpace(config.Notice))
        {
          ImGui.PushTextWrapPos(0f);
          ImGui.TextColored(new Vector4(0.55f, 0.75f, 1f, 1f), config.Notice);
          ImGui.PopTextWrapPos();
        }

        string description = assembly != null ? assembly.GetDescription() : null;
        if (!string.IsNullOrWhiteSpace(description))
        {
          ImGui.PushTextWrapPos(0f);
          ImGui.TextWrapped(description);
          ImGui.PopTextWrapPos();
        }

        ImGui.Spacing();
        if (ImGui.SmallButton("Remove"))
          PluginManager.Instance.RemovePluginTry(container);

        if (container.IsAuthFailed())
          ImGui.TextColored(new Vector4(1f, 0.6f, 0.2f, 1f), "Authentication failed: DLL signature does not match .pem.");

        if (!string.IsNullOrWhiteSpace(container.GetLastError()))
          ImGui.TextColored(new Vector4(1f, 0.4f, 0.4f, 1f), "Error: " + container.GetLastError());

        ImGui.EndGroup();
      }

      ImGui.EndChild();
      // The difference between the cursor after the card and the card's top gives its full height,
      // including borders.
      _cardHeight = ImGui.GetCursorScreenPos().Y - cardTop;
      ImGui.Spacing();
      ImGui.PopID();
    }

    /// <summary>
    /// Packs 0..1 channels into ImGui's 32-bit colour with red in the low byte; for example, (1, 0,
    /// 0, 1) gives 0xFF0000FF. Each channel is truncated, not rounded.
    /// </summary>
    private static uint PackColor(float r, float g, float b, float a)
    {
      return (uint)(a * 255f) << 24 | (uint)(b * 255f) << 16 | (uint)(g * 255f) << 8 | (uint)(r * 255f);
    }

    /// <summary>
    /// The flag is set before loading, so a failed or missing resource is tried only once.
    /// </summary>
    private static void EnsureButtonTextures()
    {
      if (_buttonTexturesLoaded) return;
      _buttonTexturesLoaded = true;
      try
      {
        Assembly assembly = Assembly.GetExecutingAssembly();
        _buttonNormal = ImGui.LoadTexture(assembly.GetResourceBytes("FenraVex.images.button-normal.png"));
        _buttonRollover = ImGui.LoadTexture(assembly.GetResourceBytes("FenraVex.images.button-rollover.png"));
      }
      catch
      {
      }
    }

    /// <summary>
    /// Text width plus two end caps and 16 px padding, with 89 px as the minimum; a 100 px label
    /// gives 128 px.
    /// </summary>
    private static float DdoButtonWidth(string label)
    {
      return Math.Max(DdoButtonMinWidth, ImGui.CalcTextSize(label).X + DdoButtonCap * 2 + 16f);
    }

    /// <summary>
    /// Draws the texture in three slices: each end takes 6/89 of the texture width at fixed size,
    /// and the middle is stretched. Without textures a flat filled rectangle with a border is
    /// drawn. The widget id comes from the label.
    /// </summary>
    private static bool DdoButton(string label)
    {
      EnsureButtonTextures();
      Vector2 textSize = ImGui.CalcTextSize(label);
      float width = DdoButtonWidth(label);
      Vector2 origin = ImGui.GetCursorScreenPos();
      bool clicked = ImGui.InvisibleButton("##ddobtn_" + label, new Vector2(width, DdoButtonHeight));
      bool hovered = ImGui.IsItemHovered();
      ImDrawListPtr drawList = ImGui.GetWindowDrawList();
      nint texture = hovered && _buttonRollover != IntPtr.Zero ? _buttonRollover : _buttonNormal;
      if (texture != IntPtr.Zero)
      {
        float capUv = DdoButtonCap / DdoButtonMinWidth;
        drawList.AddImage((ImTextureRef)texture, origin,
          new Vector2(origin.X + DdoButtonCap, origin.Y + DdoButtonHeight),
          new Vector2(0f, 0f), new Vector2(capUv, 1f));
        drawList.AddImage((ImTextureRef)texture, new Vector2(origin.X + DdoButtonCap, origin.Y),
          new Vector2(origin.X + width - DdoButtonCap, origin.Y + DdoButtonHeight),
          new Vector2(capUv, 0f), new Vector2(1f - capUv, 1f));
        drawList.AddImage((ImTextureRef)texture, new Vector2(origin.X + width - DdoButtonCap, origin.Y),
          new Vector2(origin.X + width, origin.Y + DdoButtonHeight),
          new Vector2(1f - capUv, 0f), new Vector2(1f, 1f));
      }
      else
      {
        uint fill = hovered ? PackColor(0.52f, 0.14f, 0.14f, 1f) : PackColor(0.36f, 0.09f, 0.09f, 1f);
        drawList.AddRectFilled(origin, new Vector2(origin.X + width, origin.Y + DdoButtonHeight), fill, 2f);
        drawList.AddRect(origin, new Vector2(origin.X + width, origin.Y + DdoButtonHeight),
          PackColor(0.72f, 0.6f, 0.36f, 1f), 2f);
      }

      drawList.AddText(
        new Vector2(origin.X + (width - textSize.X) * 0.5f, origin.Y + (DdoButtonHeight - textSize.Y) * 0.5f),
        PackColor(0.94f, 0.88f, 0.7f, 1f), label);
      return clicked;
    }

    /// <summary>
    /// Like the button textures, this runs at most once whether or not loading succeeds.
    /// </summary>
    private static void EnsureLaunchTextures()
    {
      if (_launchTexturesLoaded) return;
      _launchTexturesLoaded = true;
      try
      {
        Assembly assembly = Assembly.GetExecutingAssembly();
        _launchTexture = ImGui.LoadTexture(assembly.GetResourceBytes("FenraVex.images.launch.png"));
        _launchHoverTexture = ImGui.LoadTexture(assembly.GetResourceBytes("FenraVex.images.launch_hover.png"));
        _launchDisabledTexture = ImGui.LoadTexture(assembly.GetResourceBytes("FenraVex.images.launch_disabled.png"));
      }
      catch
      {
      }
    }

    /// <summary>
    /// A 48×48 button. When disabled it uses the disabled texture, or the normal one at 75% alpha;
    /// with no texture at all it draws a box and an arrow. The click is returned even when
    /// disabled, so callers check availability themselves.
    /// </summary>
    private static bool LaunchAppButton(string id, bool enabled)
    {
      EnsureLaunchTextures();
      Vector2 origin = ImGui.GetCursorScreenPos();
      bool clicked = ImGui.InvisibleButton("##launch_" + id, new Vector2(48f, 48f));
      bool hovered = ImGui.IsItemHovered();
      ImDrawListPtr drawList = ImGui.GetWindowDrawList();
      nint texture;
      if (!enabled)
        texture = _launchDisabledTexture != IntPtr.Zero ? _launchDisabledTexture : _launchTexture;
      else
        texture = hovered && _launchHoverTexture != IntPtr.Zero ? _launchHoverTexture : _launchTexture;

      if (texture != IntPtr.Zero)
      {
        Vector2 end = new Vector2(origin.X + 48f, origin.Y + 48f);
        if (!enabled)
          drawList.AddImage((ImTextureRef)texture, origin, end, Vector2.Zero, Vector2.One, PackColor(1f, 1f, 1f, 0.75f));
        else
          drawList.AddImage((ImTextureRef)texture, origin, end);
        return clicked;
      }

      uint color = !enabled
        ? PackColor(0.5f, 0.5f, 0.5f, 1f)
        : hovered ? PackColor(1f, 1f, 1f, 1f) : PackColor(0.72f, 0.74f, 0.8f, 1f);
      drawList.AddRect(new Vector2(origin.X + 6f, origin.Y + 16f), new Vector2(origin.X + 30f, origin.Y + 48f - 6f),
        color, 3f);
      Vector2 arrowTip = new Vector2(origin.X + 48f - 6f, origin.Y + 6f);
      drawList.AddLine(new Vector2(origin.X + 22f, origin.Y + 26f), arrowTip, color, 2f);
      drawList.AddLine(arrowTip, new Vector2(arrowTip.X - 12f, arrowTip.Y), color, 2f);
      drawList.AddLine(arrowTip, new Vector2(arrowTip.X, arrowTip.Y + 12f), color, 2f);
      return clicked;
    }

    #region RENDER

    /// <summary>
    /// Waits for plugins to load and then runs Load on the first such frame. Icons are prepared for
    /// enabled plugins. A hidden toolbar is drawn only while the reveal hotkey is held.
    /// </summary>
    private void RenderHeader()
    {
      if (!_pluginsLoaded) return;
      if (!_loaded) Load();

      foreach (Plugin container in PluginManager.Instance.Plugins
        .Where(each => each.IsEnabled()))
        container.EnsureIcon();

      List<Plugin> loaded = PluginManager.Instance.OrderedPlugins
        .Where(each => each.IsEnabled())
        .ToList();
      if (_subscription != null && !_subscription.ToolbarVisible)
      {
        if (!ToolbarReveal.IsHeld(Program.Configuration?.Hotkeys))
          return;
      }

      _toolbar.Render(loaded, _subscription, () => _showSettings = !_showSettings,
        Program.Configuration, PluginWindows);
    }

    /// <summary>
    /// Each plugin draws inside a log context, and the window stack depth is taken before the call.
    /// Balance runs in finally, so a plugin that throws mid-window still has the stack reconciled.
    /// Only calls that do not throw are timed, and errors go to the console, not the logger.
    /// </summary>
    private void RenderPluginMainUi()
    {
      PluginWindows.BeginFrame();
      foreach (Plugin container in PluginManager.Instance.Plugins)
      {
        string name = container.GetDisplayName();
        try
        {
          if (container.GetPlugin() != null)
          {
            long renderStart = Stopwatch.GetTimestamp();
            PluginLogContext.Enter(name);
            int stackDepthBefore = PluginWindows.Depth();
            try
            {
              container.GetPlugin().ImGui_Render();
            }
            finally
            {
              PluginLogContext.Exit();
              PluginWindows.Balance(container, stackDepthBefore, PluginWindows.Depth());
            }

            if (!container.IsExternal())
              RecordPluginPhase(name, false, Stopwatch.GetElapsedTime(renderStart).TotalMilliseconds);
          }
        }
        catch (Exception e)
        {
          Console.WriteLine($"Error in RenderPluginMainUi ({name}):\n{e}");
        }
      }

      PluginWindows.EndFrame();
    }

    /// <summary>
    /// Runs each plugin's ClientFrameStep inside the render pass. Its time is recorded as the logic
    /// phase, which SnapshotPerfParts subtracts from the host's render figure.
    /// </summary>
    private void RenderPluginAltUi()
    {
      foreach (Plugin container in PluginManager.Instance.Plugins)
      {
        string name = container.GetDisplayName();
        try
        {
          if (container.GetPlugin() != null)
          {
            long renderStart = Stopwatch.GetTimestamp();
            container.GetPlugin().ClientFrameStep();
            if (!container.IsExternal())
              RecordPluginPhase(name, true, Stopwatch.GetElapsedTime(renderStart).TotalMilliseconds);
          }
        }
        catch (Exception e)
        {
          Console.WriteLine($"Error in RenderPluginAltUi ({name}):\n{e}");
        }
      }
    }

    #endregion

    /// <summary>
    /// Per-plugin histograms created once by CountersFor.
    /// </summary>
    private sealed class PluginCounters
    {
      public Histogram<double> GameLoop;
      public Histogram<double> Render;
      public Histogram<int> WorldDrawVertices;
    }

    /// <summary>
    /// A zero value means no sample yet, because Ewma treats zero as unset.
    /// </summary>
    private sealed class PluginPhaseEwma
    {
      public double GameLoopMs;
      public double RenderMs;
    }

    /// <summary>
    /// One Performance tab row; the host row has a null Slug, so no metric hint is drawn for it.
    /// </summary>
    private readonly struct PhaseStat
    {
      public readonly string Name;
      public readonly string Slug;
      public readonly double Ms;

      public PhaseStat(string name, string slug, double ms)
      {
        Name = name;
        Slug = slug;
        Ms = ms;
      }
    }

    /// <summary>
    /// One 3D tab row holding a plugin's triangle count from the latest snapshot.
    /// </summary>
    private readonly struct TriangleStat
    {
      public readonly string Name;
      public readonly string Slug;
      public readonly int Triangles;

      public TriangleStat(string name, string slug, int triangles)
      {
        Name = name;
        Slug = slug;
        Triangles = triangles;
      }
    }
  }
}
