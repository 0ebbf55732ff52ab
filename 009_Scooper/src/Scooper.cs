/*
 * The plugin the host loads: Initialize keeps the providers and the folder that holds the
 * per-character settings and passes the game events the engine reads into its queues and status;
 * each frame steps the loot engine, and each render draws the pickup-range overlay and the
 * dashboard.
 */
using System.Diagnostics;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using log4net;
using Scooper.Configuration;
using Scooper.Core;
using Scooper.Frame.Threads;
using Scooper.PickupRange;
using Scooping;

namespace Scooper;

[PluginId("5b7f3c1e-2d4a-4f0b-9a63-7c1e8d2f4a90")]
[PluginName("Scooper")]
public sealed class Scooper : IPlugin
{
    internal static readonly ILog Log = LogManager.GetLogger(typeof(Scooper));
    internal static IDdoGameDataProvider? GameData { get; private set; }
    internal static ScoopStatus Status { get; } = new();
    internal static CharacterConfig? CurrentProfile { get; set; }
    /// <summary>The folder holding ScooperConfigs/ and the legacy Scooper.json.</summary>
    internal static string ProfileStore { get; private set; } = string.Empty;

    /// <summary>One clock for the process, so the engine's static timers stay monotonic across instances.</summary>
    private static readonly Stopwatch Clock = Stopwatch.StartNew();
    private static long ticks;

    /// <summary>A blank 1×1 PNG stands in for the toolbar icon.</summary>
    public byte[] ToolbarImage { get; } = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
    public bool WindowVisible { get; set; } = true;

    public void Initialize(IDdoGameDataProvider gameDataProvider, IDdoEventProvider eventProvider, string pluginFolder)
    {
        GameData = gameDataProvider;
        ProfileStore = pluginFolder;
        eventProvider.OnObjectDestroy.AddHandler(id => Queue(EngineEvents.RemovedObjects, id));
        eventProvider.OnObjectUpdate.AddHandler(id => Queue(EngineEvents.MovedObjects, id));
        eventProvider.OnExamineObject.AddHandler((id, _) => Queue(EngineEvents.ExamineResponses, id));
        eventProvider.OnChestOpen.AddHandler(id => Set(() => Status.OpenChestId = id));
        eventProvider.OnChestClosed.AddHandler(_ => Set(() => Status.OpenChestId = null));
        eventProvider.OnRewardOpened.AddHandler(id => Set(() => Status.OtherContainerId = id));
        eventProvider.OnRewardClosed.AddHandler(_ => Set(() => Status.OtherContainerId = null));
        eventProvider.OnDialogScreen.AddHandler(_ => Set(() => EngineEvents.DialogOpen = true));
        eventProvider.OnDialogEnd.AddHandler(() => Set(() => EngineEvents.DialogOpen = false));
    }

    private static Task Queue(System.Collections.Concurrent.ConcurrentQueue<ulong> queue, ulong id)
    {
        queue.Enqueue(id);
        return Task.CompletedTask;
    }

    private static Task Set(Action change)
    {
        change();
        return Task.CompletedTask;
    }

    public void ClientFrameStep() => ScoopEngine.Tick(new FrameContext(Clock.Elapsed.TotalMilliseconds, ++ticks));

    public void ImGui_Render()
    {
        PickupRangeRenderer.Render(GameData);
        if (WindowVisible)
            WindowVisible = Dashboard.Render(GameData);
    }

    public void Dispose()
    {
        ScoopEngine.EngineReset();
        GameData = null;
    }

    /// <summary>
    /// The character's ScooperConfigs file, migrated by Load; when there is no file, the legacy
    /// Scooper.json entry or else the built-in rules are saved there first and loaded back.
    /// </summary>
    internal static CharacterConfig? LoadProfile(ulong characterId, string directory)
    {
        CharacterConfig? config = CharacterConfig.Load(characterId, directory);
        string path = Path.Combine(directory ?? string.Empty, "ScooperConfigs", $"0x{characterId:X16}.json");
        // An unreadable file is left as it is, and the character has no profile until it is mended.
        if (config != null || characterId == 0 || string.IsNullOrEmpty(directory) || File.Exists(path))
            return config;
        config = ScooperJsonReader.Load(characterId, directory) ?? new CharacterConfig { Rules = RuleFactory.CreateDefaultRules() };
        config.Id = characterId;
        int order = config.Rules.Count;
        config.Rules.AddRange((config.CustomTargets ?? []).Select(t => RuleFactory.CreateCustom(t.Name, t.WeenieId, order++)).OfType<Rule>());
        config.SaveAs(path);
        return CharacterConfig.Load(characterId, directory);
    }
}
