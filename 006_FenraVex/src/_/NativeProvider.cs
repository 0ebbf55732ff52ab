/*
 * Implements the game data provider that plugins talk to. A static constructor builds the request
 * dispatcher and its providers, then starts LoadData on a separate thread to resolve client
 * addresses and to load the property master, keymap, image exporter and configuration. Reads of
 * game state (character id, selection, camera, map, inventory options, hotbars, UI windows) follow
 * pointer chains from the resolved Addresses and return zero, null or an invalid value whenever
 * Addresses is still unset or a link is zero. Player actions are validated on the caller's thread,
 * packed into action structs and placed on a locked queue; the game side takes them one at a time
 * through DequeueAction, gets unmanaged copies, and must hand each pointer back to FreeQueuedItem.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using FenraVex.Common;
using FenraVex.Ddo;
using FenraVex.Ddo.Game;
using log4net;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Windows;

namespace 줅;

/// <summary>
/// The game-side half of the plugin.
///
/// Reads game state straight from client memory and queues actions for the game thread to pick up.
/// </summary>
internal partial class NativeProvider : CalroZo.Sdk.Ddo.IDdoGameDataProvider
{
    /// <summary>
    /// Bit tested in a Container_Slot value by GetItemActionDid: an equippable item whose slot
    /// value lacks this bit counts as not equipped.
    /// </summary>
    internal const long EquippedSlotFlag = 1073741824L;
    /// <summary>
    /// Action id that GetItemActionDid returns instead of an unequipped item's own action when the
    /// caller allows equipping, so a hotbar invocation of such an item queues this action with the
    /// item id attached.
    /// </summary>
    private const uint EquipItemActionDid = 1879057712u;
    /// <summary>
    /// Byte offsets from the camera object that GetCameraPointer returns. GetCameraView and
    /// CameraPitchDegrees read single floats at the angle and field-of-view offsets, and three
    /// consecutive floats (12 bytes) at the target and position offsets.
    /// </summary>
    private const int CameraFovOffset = 24;
    private const int CameraFirstPersonFovOffset = 28;
    private const int CameraYawOffset = 48;
    private const int CameraPitchOffset = 80;
    private const int CameraTargetOffset = 224;
    private const int CameraPositionOffset = 848;
    /// <summary>
    /// World units per landblock. A location's LandblockX/Y times this gives the landblock origin,
    /// and GetCameraView rounds coordinate differences by this size to pick the copy of a point
    /// nearest the character.
    /// </summary>
    private const float LandblockSize = 160f;

    private static string processFolder;
    private static string clientFolder;
    private static FileVersionInfo clientVersionInfo;
    private static nint gameWindowHandle;
    /// <summary>
    /// Guards actionQueue. Every enqueue and DequeueAction take it, and the debug line inside the
    /// lock reports the depth right after the change, so the count belongs to that enqueue. Lock
    /// and queue are the Ddo layer's (DdoClient), whose Party, Guild, Friends, Trade and Quest
    /// providers queue their actions there, so DequeueAction hands those out too.
    /// </summary>
    private static object actionQueueLock = FenraVex.Ddo.Game.DdoClient.QueueLock;
    private static Queue<global::죛.줗> actionQueue = FenraVex.Ddo.Game.DdoClient.Actions;
    /// <summary>
    /// uiQueue has its own lock, so UI events and actions never block each other; QueueUiEvent
    /// fills it and DequeueUiEvent drains it one entry per call.
    /// </summary>
    private static object uiQueueLock = new object();
    private static Queue<global::죛.죓> uiQueue = new Queue<global::죛.죓>();
    private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    private static IKeymap keymap;
    private static IImageExporter imageExporter;
    private static FenraVexConfig config;
    private static object hotKeyLock = new object();
    private static Queue<HotKeyEventArgs> hotKeyQueue = new Queue<HotKeyEventArgs>();
    /// <summary>
    /// Last id seen by CheckSelectionChanged; it starts at 0, so a first selection of any object
    /// counts as a change.
    /// </summary>
    private static ulong lastSelectedObjectId = 0ul;
    /// <summary>
    /// Window message codes that OnWindowMessage sends down the mouse path; any code not in this
    /// array goes to the three-argument 좸.줅 instead.
    /// </summary>
    private static uint[] mouseMessages = new uint[] { 514u, 520u, 517u, 513u, 519u, 516u, 515u, 521u, 518u, 512u };
    /// <summary>
    /// Created by RegisterRequestHandlers, passed to every provider built in RegisterProviders, and
    /// run once per frame by OnFrame.
    /// </summary>
    private static global::죮.FrameScheduler requestDispatcher;
    /// <summary>
    /// Last field of view that passed GetCameraView's range check; it starts at 50 and is returned
    /// whenever the current reading falls outside 1 to 179.
    /// </summary>
    private static float lastFieldOfView = 50f;
    /// <summary>
    /// Volatile so a reader on another thread sees a complete CachedCharacterName written by
    /// LoadCharacterNameAsync; the reference is replaced, never changed in place, and null means
    /// nothing is cached.
    /// </summary>
    private static volatile CachedCharacterName cachedCharacterName;

    /// <summary>
    /// The only per-instance state; the world draw members near the end of the class all delegate
    /// to this object.
    /// </summary>
    private readonly WorldDrawMeshBatcher worldDraw = new WorldDrawMeshBatcher();

    static NativeProvider()
    {
        // Order matters: RegisterRequestHandlers creates requestDispatcher, and RegisterProviders
        // passes that field to every provider, so swapping the two calls would give the providers
        // a null dispatcher.
        RegisterRequestHandlers();
        RegisterProviders();
        try
        {
            // LoadData runs on its own thread, so the static constructor returns before Addresses,
            // config and the other fields are set; the Read methods check Addresses for null and
            // return zero or null until then.
            new Thread(LoadData).Start();
        }
        catch (Exception ex)
        {
            log.Error("Error in NativeProvider ctor", ex);
            Console.WriteLine(ex.ToString());
        }
    }

    public NativeProvider()
    {
    }

    /// <summary>
    /// Set by LoadData from the client executable and the running process; it stays null until that
    /// step finishes or when it fails, and the Read methods treat null as no data. It is held by 죩, so
    /// the readers in src/_ that go through 죩.죮() see the same set.
    /// </summary>
    public static ClientAddressSet Addresses { get => ClientHub.죮(); private set => ClientHub.줅(value); }

    public static FenraVexConfig Config => config;

    /// <summary>
    /// Matches the "-a" command-line value against each configured account's SubscriptionKey and
    /// returns the first match; a missing config or account list yields null.
    /// </summary>
    public static SubscriptionConfig CurrentSubscription
    {
        get
        {
            string subscriptionKey = GetSubscriptionKeyFromCommandLine();
            return config?.Accounts?.FirstOrDefault(account => account.SubscriptionKey == subscriptionKey);
        }
    }

    public IPartyProvider Party => FenraVex.Ddo.Services.PartyProvider.Instance;

    public IGuildProvider Guild => FenraVex.Ddo.Services.GuildProvider.Instance;

    public IFriendsProvider Friends => FenraVex.Ddo.Services.FriendsProvider.Instance;

    public ITradeProvider Trade => FenraVex.Ddo.Services.TradeProvider.Instance;

    public IQuestProvider Quest => FenraVex.Ddo.Services.QuestProvider.Instance;

    /// <summary>
    /// Reads the chat text as a UTF-16 string at the given address. A zero address or empty text
    /// returns false without passing anything on; otherwise ChatDispatcher.OnSubmit decides the result.
    /// </summary>
    public bool HandleChatCommand(ulong textPointer)
    {
        if (textPointer == 0ul)
        {
            return false;
        }
        string text = Marshal.PtrToStringUni((nint)textPointer);
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        return global::죭.ChatDispatcher.OnSubmit(text);
    }

    public ulong GetNextChatMessage()
    {
        return global::죭.ChatPrintQueue.DrainOne();
    }

    public ulong GetNextPendingMessage()
    {
        return global::죭.ChatSendQueue.DrainOne();
    }

    /// <summary>
    /// Shared enqueue for actions already built elsewhere; the description only appears in the
    /// debug line, together with the new queue depth.
    /// </summary>
    internal static void QueueAction(global::죛.줗 action, string description)
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(action);
            log.Debug($"{description} enqueued: depth={actionQueue.Count}");
        }
    }

    /// <summary>
    /// Steps run in order and each depends on the ones before: client folder, property master,
    /// Addresses, 죯.줅, then version info, window handle, keymap, image exporter and config. An
    /// exception stops the remaining steps, so a failed property master load leaves keymap and
    /// config null.
    /// </summary>
    public static void LoadData()
    {
        bool hooksInstalled = false;
        try
        {
            string assemblyLocation = Assembly.GetExecutingAssembly().Location;
            Process process = Process.GetCurrentProcess();
            processFolder = process.GetProcessFolder();
            // The client folder is the parent of the process folder; GetFullPath resolves the
            // "..", so C:\Game\bin becomes C:\Game (and /game/bin becomes /game).
            clientFolder = Path.GetFullPath(Path.Combine(processFolder, ".."));
            global::죮.PropertyMasterHolder.줅(PropertyMasterFactory.GetPropertyMaster(GameId.Ddo, clientFolder));
            // A null property master is turned into an exception, so the load stops here and the
            // catch below logs a message naming the folder.
            if (global::죮.PropertyMasterHolder.줅() == null)
            {
                throw new InvalidOperationException("The property master did not load from " + clientFolder + "; FenraVex cannot run without it.");
            }
            if (global::죗.좷.axg)
            {
                global::죗.좿.죛();
            }
            Addresses = ClientAddressScanner.줅(processFolder + "\\dndclient64.exe", process);
            죯.줅();
            // hooksInstalled turns true only after 죯.줅 returns. The catch therefore calls 죯.죗 for
            // failures up to that call and skips it for failures in the later steps.
            hooksInstalled = true;
            global::죭.DhChatCommands.Ensure();
            clientVersionInfo = FileVersionInfo.GetVersionInfo(process.MainModule.FileName);
            gameWindowHandle = global::줅.ClientMemory.줅(process.Id, "Turbine Device Class");
            keymap = KeymapLoader.LoadKeymap(GameId.Ddo, true);
            imageExporter = ExporterFactory.GetImageExporter(clientFolder);
            // The config folder comes from this assembly's directory and is created before the
            // config is read from it; CreateDirectory does nothing when the folder already exists.
            string configFolder = FenraVex.Core.DhPaths.GetConfigFolder(Path.GetDirectoryName(assemblyLocation));
            Directory.CreateDirectory(configFolder);
            FenraVexConfig loadedConfig = ConfigStore.Load(configFolder);
            FenraVex.LoggingSetup.ApplyLoggingSetting(loadedConfig.LogLevel);
            // The host runs with the configuration loaded first (here or by its start-up tasks).
            FenraVex.Core.Program.Configuration ??= loadedConfig;
            // config is assigned last, after the log level and the host have taken the loaded values,
            // so Config stays null if any earlier step throws.
            config = loadedConfig;
        }
        catch (Exception ex)
        {
            log.Error("Error in NativeProvider.LoadData", ex);
            Console.WriteLine(ex.ToString());
            if (!hooksInstalled)
            {
                죯.죗();
            }
        }
    }

    /// <summary>
    /// The event provider is built from the plugin before Initialize, so the plugin receives it
    /// straight away; UnloadPlugin later calls 좼.죗 for the same plugin.
    /// </summary>
    public void InitializePlugin(IPlugin plugin, string pluginFolder)
    {
        IDdoEventProvider events = EventHub.줅(plugin);
        plugin.Initialize(this, events, pluginFolder);
    }

    /// <summary>
    /// When no color is given, 4 is passed.
    /// </summary>
    public bool Print(string text, uint? color = null)
    {
        return global::죭.ChatPrintQueue.TryEnqueue(color.GetValueOrDefault(4u), text);
    }

    /// <summary>
    /// Passes the plugin's 죺 key to ChatCommandRegistry and ChatDispatcher, then calls 좼.죗 for the plugin, the counterpart of
    /// the 좼.줅 call in InitializePlugin.
    /// </summary>
    public void UnloadPlugin(IPlugin plugin)
    {
        global::죭.ChatCommandRegistry.UnregisterByOwner(global::줅.PluginKey.줅(plugin));
        global::죭.ChatDispatcher.DropPendingFor(global::줅.PluginKey.줅(plugin));
        EventHub.죗(plugin);
    }

    /// <summary>
    /// Hashes the text form of the plugin's 죺 key together with the subscription key, giving a
    /// value per plugin; returns null when no subscription key can be found.
    /// </summary>
    public string GetSubscriptionKeyHash(IPlugin plugin)
    {
        return HashWithSubscriptionKey(global::줅.PluginKey.줅(plugin).ToString());
    }

    /// <summary>
    /// The session's key in the client's memory (죸.죗 in the client) is tried first, and the "-a"
    /// argument only when it yields null; with neither, the method returns null instead of hashing.
    /// </summary>
    internal static string HashWithSubscriptionKey(string value)
    {
        string subscriptionKey = Memory?.ReadSubscriptionKey() ?? GetSubscriptionKeyFromCommandLine();
        if (subscriptionKey == null)
        {
            return null;
        }
        return ComputeHash(subscriptionKey, value);
    }

    /// <summary>
    /// SHA-256 over the UTF-16LE bytes of key followed by value, written as 64 uppercase hex
    /// digits; key "k" and value "v" hash the four bytes of "kv".
    /// </summary>
    private static string ComputeHash(string key, string value)
    {
        byte[] hash;
        using (SHA256 sha = SHA256.Create())
        {
            hash = sha.ComputeHash(Encoding.Unicode.GetBytes(key + value));
        }
        return Convert.ToHexString(hash);
    }

    /// <summary>
    /// Returns the argument after the first "-a". The loop stops one short of the end, so an "-a"
    /// that is the last argument has no value and null is returned; { "client.exe", "-a", "ABC" }
    /// yields "ABC".
    /// </summary>
    public static string GetSubscriptionKeyFromCommandLine()
    {
        string[] args = Environment.GetCommandLineArgs();
        for (int i = 0; i < args.Length - 1; i++)
        {
            if (args[i] == "-a")
            {
                return args[i + 1];
            }
        }
        return null;
    }

    /// <summary>
    /// RefreshDice and RollDice share QueueDailyDice. A refresh is the call with roll 0, which
    /// skips the DailyDiceQueue.IsDiceTable(roll) check that RollDice applies first.
    /// </summary>
    internal static bool RefreshDice()
    {
        return QueueDailyDice(0u);
    }

    public bool RefreshDailyDice()
    {
        return RefreshDice();
    }

    internal static bool RollDice(uint roll)
    {
        if (!DailyDiceQueue.IsDiceTable(roll))
        {
            return false;
        }
        return QueueDailyDice(roll);
    }

    public bool RollDailyDice(uint roll)
    {
        return RollDice(roll);
    }

    internal static DailyDiceState GetDiceState()
    {
        return DailyDiceQueue.CurrentState();
    }

    public DailyDiceState GetDailyDice()
    {
        return GetDiceState();
    }

    /// <summary>
    /// Needs a current character: with id 0 nothing is queued. DailyDiceQueue.Enqueue builds the request from the
    /// character id and roll, and its address travels in the action's dgs field; a zero address
    /// refuses the request.
    /// </summary>
    private static bool QueueDailyDice(uint roll)
    {
        ulong characterId = DdoClient.CurrentCharacterId;
        if (characterId == 0ul)
        {
            return false;
        }
        nint request = DailyDiceQueue.Enqueue(characterId, roll);
        if (request == IntPtr.Zero)
        {
            return false;
        }
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.DailyDice, dgs = (ulong)request });
            log.Debug($"DailyDice enqueued: roll=0x{roll:X8} depth={actionQueue.Count}");
        }
        return true;
    }

    /// <summary>
    /// Builds requestDispatcher around a StopwatchClock and 죱.줅(), then registers seven handlers;
    /// RegisterProviders adds the providers to the same dispatcher afterwards.
    /// </summary>
    private static void RegisterRequestHandlers()
    {
        requestDispatcher = new global::죮.FrameScheduler(new global::줐.StopwatchClock(), global::죮.FrameDispatch.줅());
        requestDispatcher.Register(new global::죑.좬());
        requestDispatcher.Register(new global::죑.좫());
        requestDispatcher.Register(new global::죑.죈());
        requestDispatcher.Register(new global::죑.좝());
        requestDispatcher.Register(new global::죑.줄());
        requestDispatcher.Register(new global::죑.줋());
        requestDispatcher.Register(new global::죑.죸());
    }

    /// <summary>
    /// Runs once per frame in this order: the character-change check (좣.줅, which raises the login),
    /// 죑.죮, 죱.죮, 죯.죮, then the dispatcher pass and DailyDiceQueue.CollectAnswers.
    /// </summary>
    public void OnFrame()
    {
        CharacterChangeWatcher.줅();
        global::줅.ClientMemory.죮();
        global::죮.FrameDispatch.죮();
        죯.죮();
        requestDispatcher.Tick();
        DailyDiceQueue.CollectAnswers();
    }

    /// <summary>
    /// Raises 좼.죅 only when the selected id differs from the last one seen, including a change to
    /// 0; repeated calls with the same selection do nothing.
    /// </summary>
    internal static void CheckSelectionChanged()
    {
        ulong selectedId = Memory?.ReadSelectedObjectId() ?? 0ul;
        if (selectedId == lastSelectedObjectId)
        {
            return;
        }
        lastSelectedObjectId = selectedId;
        EventHub.죅(selectedId);
    }

    /// <summary>
    /// Called by the game side to take one action. While no character id is present it returns 0
    /// and leaves the queue untouched, so actions wait. The lock covers only the dequeue; the trade
    /// checks run outside it, and a dropped action is gone for good.
    /// </summary>
    public unsafe ulong DequeueAction()
    {
        if (DdoClient.CurrentCharacterId == 0ul)
        {
            return 0ul;
        }
        global::죛.줗 action;
        lock (actionQueueLock)
        {
            if (!actionQueue.TryDequeue(out action))
            {
                return 0ul;
            }
        }
        // 좡.줅 compares the action with the current trade-window state from 줓, and the action is
        // discarded on mismatch, as the log states.
        if (!TradeActionBuilder.줅(action, global::죮.GameStateHub.죭().줅()))
        {
            log.Debug($"{action.줅} dropped: the trade window opened or closed since it was queued.");
            return 0ul;
        }
        // TradeAccept gets a second check against the current offer for this character, so an
        // accept queued before the offer changed is dropped.
        if (action.줅 == IpcAction.TradeAccept && !TradeActionBuilder.줅(action, FenraVex.Ddo.Services.DdoState.Trade.Snapshot?.Version ?? 0))
        {
            log.Debug($"AcceptTrade version={action.죭} dropped: the offer changed.");
            return 0ul;
        }
        // The action is copied into newly allocated unmanaged memory and its address is returned;
        // the receiver must pass it to FreeQueuedItem, or each dequeued action leaks one
        // allocation.
        nint pointer = Marshal.AllocHGlobal(sizeof(global::죛.줗));
        Marshal.StructureToPtr(action, pointer, false);
        return (ulong)pointer;
    }

    /// <summary>
    /// Same hand-off as DequeueAction, for UI events: 0 when the queue is empty, else an address
    /// from AllocHGlobal that must be returned through FreeQueuedItem.
    /// </summary>
    public unsafe ulong DequeueUiEvent()
    {
        lock (uiQueueLock)
        {
            if (uiQueue.TryDequeue(out global::죛.죓 uiEvent))
            {
                nint pointer = Marshal.AllocHGlobal(sizeof(global::죛.죓));
                Marshal.StructureToPtr(uiEvent, pointer, true);
                return (ulong)pointer;
            }
        }
        return 0ul;
    }

    /// <summary>
    /// Releases a block from DequeueAction or DequeueUiEvent; pass each address once.
    /// </summary>
    public void FreeQueuedItem(ulong pointer)
    {
        Marshal.FreeHGlobal((nint)pointer);
    }

    /// <summary>
    /// Dispatches a game message by its opcode in div. Script and opcode 189 messages are read
    /// through other struct types over the same pointer; opcodes not listed are ignored.
    /// </summary>
    public unsafe void OnDeliver(FenraVex.Ddo.NativeEvent* message, long entityId)
    {
        if (message == null)
        {
            return;
        }
        switch (message->div)
        {
            case 77:
                global::죛.줌* script = (global::죛.줌*)message;
                // A script message whose property block has dhx 0 raises no event.
                if (script->dlp.dhx == 0u)
                {
                    return;
                }
                global::죮.NativePropertyCollection properties = new global::죮.NativePropertyCollection("Script Properties", script->dlp);
                EventHub.줅(new ScriptEventArgs(script->dlm, script->죮, script->dlo, (ulong)entityId, properties));
                return;
            case 94:
            case 95:
            case 96:
            case 97:
                EntityRegistry.죁((ulong)entityId);
                return;
            case 108:
                EntityRegistry.좷((ulong)entityId);
                EventHub.죭((ulong)entityId);
                return;
            case 115:
                EntityRegistry.죭((ulong)entityId);
                return;
            case 129:
                EntityRegistry.죮((ulong)entityId);
                return;
            case 131:
                EntityRegistry.죛((ulong)entityId);
                return;
            // Opcode 132 clears the active effects, the enhancement trees and 죻 in turn and uses no entity id.
            case 132:
                ActiveEffectStore.Clear();
                EnhancementTreeStore.ClearAll();
                죻.줅();
                return;
            case 189:
                // The first flag is true here and false in OnDeliverRemote; that flag is the only
                // difference between the two paths for opcode 189.
                죯.줅((global::죛.좰*)message, true, false);
                return;
        }
    }

    /// <summary>
    /// Opcode 39 is ignored and 189 goes to 죯.줅; every other opcode is written to the console.
    /// </summary>
    public unsafe void OnDeliverRemote(FenraVex.Ddo.NativeEvent* message)
    {
        uint opcode = message->div;
        if (opcode == 39u)
        {
            return;
        }
        if (opcode == 189u)
        {
            죯.줅((global::죛.좰*)message, false, false);
            return;
        }
        Console.WriteLine($"OnDeliverRemote 0x{message->div:X2}");
    }

    /// <summary>
    /// Each input action is raised twice: once with only the action and data, and once with the
    /// state cast to InputState as well.
    /// </summary>
    public void OnInputAction(uint action, uint state, long data)
    {
        EventHub.줅(action, (ulong)data);
        EventHub.줅(action, (InputState)state, (ulong)data);
    }

    public void OnUseObject(long objectId)
    {
        Console.WriteLine($"OnUseObject 0x{objectId:X16}");
    }

    /// <summary>
    /// Every message first goes to the two-argument 좸.줅. Mouse messages then take the mouse path,
    /// with lParam wrapped as a MSLLHOOKSTRUCT_INPROC and wParam cast to int, and return early; all
    /// others go to the three-argument 좸.줅.
    /// </summary>
    public void OnWindowMessage(uint message, ulong wParam, long lParam)
    {
        좸.줅(message, wParam);
        if (mouseMessages.Contains(message))
        {
            MSLLHOOKSTRUCT_INPROC hook = new MSLLHOOKSTRUCT_INPROC { RawLong = lParam };
            죓.줅(message, (int)wParam, hook);
            return;
        }
        좸.줅(message, wParam, lParam);
    }

    public void OnUnload()
    {
    }

    /// <summary>
    /// The eight movement flags are read and written straight through 죍, one pair of 죍 members per
    /// direction.
    /// </summary>
    public bool RunningForward
    {
        get => MovementControl.죁();
        set => MovementControl.죁(value);
    }

    public bool WalkingForward
    {
        get => MovementControl.죭();
        set => MovementControl.죭(value);
    }

    public bool RunningBackward
    {
        get => MovementControl.좷();
        set => MovementControl.좷(value);
    }

    public bool WalkingBackward
    {
        get => MovementControl.줐();
        set => MovementControl.줐(value);
    }

    public bool TurnRight
    {
        get => MovementControl.죗();
        set => MovementControl.죗(value);
    }

    public bool TurnLeft
    {
        get => MovementControl.줅();
        set => MovementControl.줅(value);
    }

    public bool StrafeRight
    {
        get => MovementControl.죛();
        set => MovementControl.죛(value);
    }

    public bool StrafeLeft
    {
        get => MovementControl.죮();
        set => MovementControl.죮(value);
    }

    public void MouseEvent(CalroZo.Sdk.Events.MouseEvent mouseEvent)
    {
        죓.줅(mouseEvent);
    }

    /// <summary>
    /// Same Command action as QueueInput, except that 죗 is 1 instead of 0.
    /// </summary>
    public void ReleaseInput(uint inputAction)
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.Command, dgt = inputAction, 죗 = 1u });
            log.Debug($"ReleaseInput enqueued: inputAction=0x{inputAction:X8} depth={actionQueue.Count}");
        }
    }

    public void SelectObject(ulong objectId)
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.Select, dgs = objectId });
            log.Debug($"SelectObject enqueued: id=0x{objectId:X16} depth={actionQueue.Count}");
        }
    }

    /// <summary>
    /// Examine and ExamineObject both return 좛.줅 for the object; GetNextExamineRequest uses the
    /// parameterless 좛.줅 overload.
    /// </summary>
    internal static int Examine(ulong objectId)
    {
        return ExamineRequests.줅(objectId);
    }

    public int ExamineObject(ulong objectId)
    {
        return ExamineRequests.줅(objectId);
    }

    public ulong GetNextExamineRequest()
    {
        return ExamineRequests.줅();
    }

    public ulong GetNextHotbarWrite()
    {
        return HotbarSlotWrites.죮();
    }

    /// <summary>
    /// Queues a Command action with the input action in dgt and 죗 = 0; ReleaseInput sends the same
    /// action with 죗 = 1.
    /// </summary>
    internal static void QueueInput(uint inputAction)
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.Command, dgt = inputAction, 죗 = 0u });
            log.Debug($"SendInput enqueued: inputAction=0x{inputAction:X8} depth={actionQueue.Count}");
        }
    }

    public void SendInput(uint inputAction)
    {
        QueueInput(inputAction);
    }

    public static void QueueUiEvent(global::죛.죓 uiEvent)
    {
        lock (uiQueueLock)
        {
            uiQueue.Enqueue(uiEvent);
        }
    }

    public static void SendHotKey(HotKeyEventArgs hotKey)
    {
        죓.줅(hotKey);
    }

    public void SendKey(HotKeyEventArgs hotKey)
    {
        SendHotKey(hotKey);
    }

    /// <summary>
    /// This overload sends control id 0; the three-argument overload passes the control id through.
    /// </summary>
    public void SendUiEvent(uint elementId, CalroZo.Sdk.Events.MouseEvent mouseEvent)
    {
        죓.줅(elementId, 0u, mouseEvent);
    }

    public void SendUiEvent(uint elementId, uint controlId, CalroZo.Sdk.Events.MouseEvent mouseEvent)
    {
        죓.줅(elementId, controlId, mouseEvent);
    }

    /// <summary>
    /// Writes the heading into the client's memory and reads the character's location back. It
    /// returns true only when the read-back heading equals the written one, so a missing character
    /// or a value that did not stick both give false.
    /// </summary>
    public bool SetCharacterHeading(Quaternion heading)
    {
        ulong? characterId = GetCurrentCharacterId();
        if (!characterId.HasValue)
        {
            return false;
        }
        Memory.WriteHeading(heading);
        Quaternion? applied = Memory.ReadLocation()?.Heading;
        return applied.HasValue && applied.GetValueOrDefault() == heading;
    }

    /// <summary>
    /// Builds a quaternion from half of the negated heading, with the cosine in X, the sine in W
    /// and Y, Z zero. Heading 0 gives (1, 0, 0, 0); heading π gives about (0, 0, 0, -1).
    /// </summary>
    public bool SetCharacterHeading(double heading)
    {
        double cos = Math.Cos(heading / -2d);
        double sin = Math.Sin(heading / -2d);
        Quaternion rotation = new Quaternion((float)cos, 0f, 0f, (float)sin);
        return SetCharacterHeading(rotation);
    }

    /// <summary>
    /// Queues a Command input with a fixed input action and 죗 = 0, the same shape of action that
    /// QueueInput builds.
    /// </summary>
    public static void QueueUseSelectedObject()
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.Command, dgt = 268435749u, 죗 = 0u });
            log.Debug($"UseSelectedObject enqueued: depth={actionQueue.Count}");
        }
    }

    public void UseSelectedObject()
    {
        QueueUseSelectedObject();
    }

    internal static void QueueUseObject(ulong objectId)
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.Use, dgs = objectId });
            log.Debug($"UseObject enqueued: id=0x{objectId:X16} depth={actionQueue.Count}");
        }
    }

    public void UseObject(ulong objectId)
    {
        QueueUseObject(objectId);
    }

    /// <summary>
    /// dgs carries the target and 죮 the action id; no item is attached, unlike QueueInvokeItem,
    /// which also fills dgu.
    /// </summary>
    internal static void QueueInvokeAction(uint actionDid, ulong targetId)
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.InvokeAction, dgs = targetId, 죮 = actionDid });
            log.Debug($"InvokeAction enqueued: did=0x{actionDid:X8} target=0x{targetId:X16} depth={actionQueue.Count}");
        }
    }

    public void InvokeAction(uint actionDid, ulong targetId)
    {
        QueueInvokeAction(actionDid, targetId);
    }

    internal static void QueueStartHeldAttack()
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.StartHeldAttack });
            log.Debug($"StartHeldAttack enqueued: depth={actionQueue.Count}");
        }
    }

    public void StartHeldAttack()
    {
        QueueStartHeldAttack();
    }

    internal static void QueueStopHeldAttack()
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.StopHeldAttack });
            log.Debug($"StopHeldAttack enqueued: depth={actionQueue.Count}");
        }
    }

    public void StopHeldAttack()
    {
        QueueStopHeldAttack();
    }

    public bool IsHeldAttack()
    {
        return RepeatAttack.죗();
    }

    /// <summary>
    /// The target defaults to the current character. The action id comes from GetItemActionDid with
    /// equipping disallowed, so an equippable item that is not equipped returns false instead of
    /// queueing.
    /// </summary>
    internal static bool QueueInvokeItem(ulong itemId, ulong? targetId = null)
    {
        ulong target = targetId ?? DdoClient.CurrentCharacterId;
        uint actionDid = GetItemActionDid(itemId, false);
        if (actionDid == 0u)
        {
            return false;
        }
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.InvokeAction, dgs = target, 죮 = actionDid, dgu = itemId });
            log.Debug($"InvokeItem enqueued: item=0x{itemId:X16} did=0x{actionDid:X8} target=0x{target:X16} depth={actionQueue.Count}");
        }
        return true;
    }

    public bool InvokeItem(ulong itemId, ulong? targetId = null)
    {
        return QueueInvokeItem(itemId, targetId);
    }

    /// <summary>
    /// Bars run 0 to 19 and slots 0 to 9. The slot is read at bar * 10 + slot, so bar 2, slot 4
    /// reads entry 24, and an empty slot (ShortcutType 0) refuses.
    /// </summary>
    internal static bool QueueInvokeHotbar(uint bar, uint slot, ulong? targetId = null)
    {
        ulong target = targetId ?? DdoClient.CurrentCharacterId;
        if (bar >= 20u || slot >= 10u)
        {
            return false;
        }
        IHotbarSlot hotbarSlot = 죻.죗()[(int)bar * 10 + (int)slot];
        if (hotbarSlot == null || hotbarSlot.ShortcutType == 0u)
        {
            return false;
        }
        // ShortcutType 18 is not invoked by id; the slot's key binding is queued as input instead.
        // Bar 0, slot 2 looks up SHORTCUT_BAR1_KEY3, and when that name is not in InputActions the
        // call refuses.
        if (hotbarSlot.ShortcutType == 18u)
        {
            if (!Enum.TryParse($"SHORTCUT_BAR{bar + 1u}_KEY{slot + 1u}", out InputActions inputAction))
            {
                log.Debug($"InvokeHotbar: bar={bar} slot={slot} is a weapon set on a bar with no slot keys; not invoking.");
                return false;
            }
            QueueInput((uint)inputAction);
            return true;
        }
        // Item slots resolve through GetItemActionDid with equipping allowed, so an unequipped
        // equippable item queues the equip action; other slots use their ReferenceDid. 죭 carries
        // the flat slot index.
        uint actionDid = hotbarSlot.ItemIid != 0ul ? GetItemActionDid(hotbarSlot.ItemIid, true) : hotbarSlot.ReferenceDid;
        if (actionDid == 0u)
        {
            return false;
        }
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗
            {
                줅 = IpcAction.InvokeSlot,
                dgs = target,
                죮 = actionDid,
                죭 = bar * 10u + slot,
                dgu = hotbarSlot.ItemIid
            });
            log.Debug($"InvokeHotbar enqueued: bar={bar} slot={slot} did=0x{actionDid:X8} item=0x{hotbarSlot.ItemIid:X16} target=0x{target:X16} depth={actionQueue.Count}");
        }
        return true;
    }

    public bool InvokeHotbar(uint bar, uint slot, ulong? targetId = null)
    {
        return QueueInvokeHotbar(bar, slot, targetId);
    }

    /// <summary>
    /// Refuses unless the item exists, its weenie properties are loaded and it is not guild XP,
    /// both loot array properties pass 죱.줅, the item is reserved for the current character, and
    /// newLooterId is in its looter list. Only then is LootReassign queued.
    /// </summary>
    internal static bool QueueLootReassignment(ulong itemId, ulong newLooterId)
    {
        IEntity item = Memory?.ReadEntity(itemId);
        if (item == null)
        {
            return false;
        }
        if (item.WeeniePropertyCollection == null || item.IsGuildXP())
        {
            log.Debug($"Loot reassignment of 0x{itemId:X16} refused: guild xp (or weenie not loaded) is not reassignable.");
            return false;
        }
        if (!TaskHelpers.줅(item, new uint[] { 268449038u, 268449037u }))
        {
            log.Debug($"Loot reassignment of 0x{itemId:X16} refused: its properties could not be re-read in time.");
            return false;
        }
        ulong characterId = DdoClient.CurrentCharacterId;
        // The reserved-for id sits inside the first array property; a missing value, or one that
        // differs from the current character, refuses. For a missing value the log prints 0.
        long? reservedFor = item.InstanceProperties?.GetArrayProperty(268449038u)?.GetInt64PropertyValue(268443373u);
        if (characterId == 0ul || !reservedFor.HasValue || reservedFor.Value != (long)characterId)
        {
            log.Debug($"Loot reassignment of 0x{itemId:X16} refused: reserved for 0x{(ulong)reservedFor.GetValueOrDefault():X16}, not the current character 0x{characterId:X16}.");
            return false;
        }
        IArrayProperty looters = item.InstanceProperties?.GetArrayProperty(268449037u);
        if (looters == null)
        {
            return false;
        }
        bool eligible = false;
        // Each looter entry is an array property whose id field is compared with newLooterId; the
        // first match ends the scan, and entries that are not array properties are skipped.
        foreach (IProperty looter in looters.Properties)
        {
            long? looterId = (looter as IArrayProperty)?.GetInt64PropertyValue(268443373u);
            if (looterId.HasValue && looterId.Value == (long)newLooterId)
            {
                eligible = true;
                break;
            }
        }
        if (!eligible)
        {
            log.Debug($"Loot reassignment of 0x{itemId:X16} refused: 0x{newLooterId:X16} is not an eligible looter.");
            return false;
        }
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.LootReassign, dgs = newLooterId, dgu = itemId });
            log.Debug($"LootReassign enqueued: item=0x{itemId:X16} newLooter=0x{newLooterId:X16} depth={actionQueue.Count}");
        }
        return true;
    }

    public bool RequestLootReassignment(ulong itemId, ulong newLooterId)
    {
        return QueueLootReassignment(itemId, newLooterId);
    }

    /// <summary>
    /// Indexes 0 to 11 are accepted; 12 or more returns false without queueing.
    /// </summary>
    internal static bool QueueDialogOption(uint index)
    {
        if (index > 11u)
        {
            return false;
        }
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(new global::죛.줗 { 줅 = IpcAction.DialogOption, 죭 = index });
            log.Debug($"DialogOption enqueued: index={index} depth={actionQueue.Count}");
        }
        return true;
    }

    public bool SelectDialogOption(uint index)
    {
        return QueueDialogOption(index);
    }

    /// <summary>
    /// Returns 0 to mean "do not invoke". For an item whose equip type byte is 1, Container_Slot
    /// must pass 죱.줅 and carry EquippedSlotFlag: 0x40000005 has the flag and falls through to the
    /// item's own action id, while 0x00000005 yields EquipItemActionDid when equipIfNeeded, else 0.
    /// A missing or zero action id also gives 0.
    /// </summary>
    private static uint GetItemActionDid(ulong itemId, bool equipIfNeeded)
    {
        IEntity item = Memory?.ReadEntity(itemId);
        if (item == null)
        {
            return 0u;
        }
        byte? equipType = item.GetByteProperty(268442108u)?.ByteValue;
        if (equipType == 1)
        {
            if (!TaskHelpers.줅(item, new uint[] { 1991u }))
            {
                log.Debug($"Item 0x{itemId:X16}: Container_Slot could not be re-read in time; not invoking.");
                return 0u;
            }
            long containerSlot = item.GetBitFieldProperty(1991u)?.RawValue ?? 0L;
            if ((containerSlot & EquippedSlotFlag) == 0L)
            {
                if (equipIfNeeded)
                {
                    return EquipItemActionDid;
                }
                log.Debug($"Item 0x{itemId:X16} is equippable but not equipped (Container_Slot=0x{containerSlot:X8}); not invoking.");
                return 0u;
            }
        }
        int? actionDid = item.GetInt32Property(268442345u)?.Int32Value;
        if (!actionDid.HasValue || actionDid.Value == 0)
        {
            return 0u;
        }
        return (uint)actionDid.Value;
    }

    /// <summary>
    /// Checks run in this order: the item exists, IpcValidation builds the move request, the stack-size
    /// property passes 죱.줅, then IpcValidation tests the quantity against the stack. A missing, zero or
    /// negative stack size counts as 1.
    /// </summary>
    internal static bool QueueMoveItem(ulong itemId, uint slot, uint quantity)
    {
        IEntity item = Memory?.ReadEntity(itemId);
        if (item == null)
        {
            return false;
        }
        if (!QuavadorDungeoneeringHelper.IpcValidation.TryCreateMoveItem(DdoClient.CurrentCharacterId, itemId, slot, quantity, out global::죛.줗 request))
        {
            return false;
        }
        if (!TaskHelpers.줅(item, new uint[] { 268435494u }))
        {
            log.Debug($"MoveItem item=0x{itemId:X16} refused: its stack size could not be re-read in time.");
            return false;
        }
        uint stackSize = (uint)Math.Max(1, item.GetInt32Property(268435494u)?.Int32Value ?? 1);
        if (!QuavadorDungeoneeringHelper.IpcValidation.IsWithin(quantity, stackSize))
        {
            log.Debug($"MoveItem item=0x{itemId:X16} refused: {quantity} asked, the stack holds {stackSize}.");
            return false;
        }
        EnqueueAction(request, $"MoveItem item=0x{itemId:X16} slot=0x{slot:X8} qty={quantity}");
        return true;
    }

    public bool MoveItem(ulong itemId, uint slot, uint quantity = 0u)
    {
        return QueueMoveItem(itemId, slot, quantity);
    }

    /// <summary>
    /// Both container and item must exist and the lock must be readable. IpcValidation then builds the store
    /// request from the lock state and may refuse it; the refusal is logged only when the item is
    /// locked.
    /// </summary>
    internal static bool QueueStoreItem(ulong containerId, ulong itemId)
    {
        IEntity item = Memory?.ReadEntity(itemId);
        if (Memory?.ReadEntity(containerId) == null || item == null)
        {
            return false;
        }
        if (!TryReadLock(item, "StoreItem", out bool locked))
        {
            return false;
        }
        if (!QuavadorDungeoneeringHelper.IpcValidation.TryCreateContainItem(containerId, itemId, locked, out global::죛.줗 request))
        {
            if (locked)
            {
                log.Debug($"StoreItem item=0x{itemId:X16} refused: the item is locked.");
            }
            return false;
        }
        EnqueueAction(request, $"StoreItem container=0x{containerId:X16} item=0x{itemId:X16}");
        return true;
    }

    public bool StoreItem(ulong containerId, ulong itemId)
    {
        return QueueStoreItem(containerId, itemId);
    }

    /// <summary>
    /// A zero container, a zero did, or a destination that IpcValidation rejects refuses at once. Otherwise
    /// the container contents give the held count for the did, IpcValidation turns the requested quantity
    /// into extractQuantity or refuses, and the request is built with that quantity.
    /// </summary>
    internal static bool QueueExtractItem(ulong containerId, uint did, uint quantity, uint destination)
    {
        if (containerId == 0ul || did == 0u || !QuavadorDungeoneeringHelper.IpcValidation.IsValidSlot(destination))
        {
            return false;
        }
        IReadOnlyList<ContainerEntry> contents = GetContainerContents(containerId);
        uint held = QuavadorDungeoneeringHelper.IpcValidation.FindValue(contents, did);
        if (!QuavadorDungeoneeringHelper.IpcValidation.TryResolve(quantity, held, out uint extractQuantity))
        {
            log.Debug($"ExtractItem container=0x{containerId:X16} did=0x{did:X8} refused: {quantity} asked, the container holds {held}.");
            return false;
        }
        if (!QuavadorDungeoneeringHelper.IpcValidation.TryCreateUnContainItem(containerId, did, extractQuantity, destination, out global::죛.줗 request))
        {
            return false;
        }
        EnqueueAction(request, $"ExtractItem container=0x{containerId:X16} did=0x{did:X8} qty={extractQuantity} dest=0x{destination:X8}");
        return true;
    }

    /// <summary>
    /// Returns null when the container is missing or its contents property fails 죱.줅 or is absent.
    /// Otherwise it returns one 줊 per entry that has both a did and a positive quantity: entries
    /// (did A, 3) and (did B, 0) yield only (A, 3).
    /// </summary>
    internal static List<ContainerEntry> GetContainerContents(ulong containerId)
    {
        IEntity container = Memory?.ReadEntity(containerId);
        if (container == null)
        {
            return null;
        }
        if (!TaskHelpers.줅(container, new uint[] { 268449078u }))
        {
            return null;
        }
        IArrayProperty contents = container.InstanceProperties?.GetArrayProperty(268449078u);
        if (contents == null)
        {
            return null;
        }
        List<ContainerEntry> entries = new List<ContainerEntry>();
        foreach (IProperty property in contents.Properties)
        {
            IArrayProperty entry = property as IArrayProperty;
            int? did = entry?.GetInt32PropertyValue(268449077u);
            int? quantity = entry?.GetInt32PropertyValue(268449080u);
            if (did.HasValue && quantity.HasValue && quantity.Value > 0)
            {
                entries.Add(new ContainerEntry((uint)did.Value, (uint)quantity.Value));
            }
        }
        return entries;
    }

    /// <summary>
    /// The default destination is passed unchanged to QueueExtractItem and checked there by IpcValidation.
    /// </summary>
    public bool ExtractItem(ulong containerId, uint did, uint quantity, uint destination = 2147483648u)
    {
        return QueueExtractItem(containerId, did, quantity, destination);
    }

    /// <summary>
    /// Needs only that the container is known; IpcValidation then builds the request or refuses.
    /// </summary>
    internal static bool QueueGatherInto(ulong containerId)
    {
        if (Memory?.ReadEntity(containerId) == null)
        {
            return false;
        }
        if (!QuavadorDungeoneeringHelper.IpcValidation.TryCreateGatherBag(containerId, out global::죛.줗 request))
        {
            return false;
        }
        EnqueueAction(request, $"GatherInto container=0x{containerId:X16}");
        return true;
    }

    public bool GatherInto(ulong containerId)
    {
        return QueueGatherInto(containerId);
    }

    internal static bool QueueSetAutoGather(ulong containerId, bool enabled)
    {
        if (Memory?.ReadEntity(containerId) == null)
        {
            return false;
        }
        if (!QuavadorDungeoneeringHelper.IpcValidation.TryCreateSetBagAutoGather(containerId, enabled, out global::죛.줗 request))
        {
            return false;
        }
        EnqueueAction(request, $"SetAutoGather container=0x{containerId:X16} on={enabled}");
        return true;
    }

    public bool SetAutoGather(ulong containerId, bool enabled)
    {
        return QueueSetAutoGather(containerId, enabled);
    }

    /// <summary>
    /// The item's owner (0 when absent) goes to IpcValidation along with the current character, and a
    /// refusal is logged as an item that is not the character's.
    /// </summary>
    internal static bool QueueSetItemSecured(ulong itemId, bool secured)
    {
        IEntity item = Memory?.ReadEntity(itemId);
        if (item == null)
        {
            return false;
        }
        if (!QuavadorDungeoneeringHelper.IpcValidation.TryCreateSetItemSecured(DdoClient.CurrentCharacterId, itemId, item.OwnerId.GetValueOrDefault(), secured, out global::죛.줗 request))
        {
            log.Debug($"SetItemSecured item=0x{itemId:X16} refused: not one of the character's items (owner 0x{item.OwnerId.GetValueOrDefault():X16}).");
            return false;
        }
        EnqueueAction(request, $"SetItemSecured item=0x{itemId:X16} on={secured}");
        return true;
    }

    public bool SetItemSecured(ulong itemId, bool secured)
    {
        return QueueSetItemSecured(itemId, secured);
    }

    /// <summary>
    /// Ownership is checked first. Unmarking uses a fixed sell state (unlocked, sellable, not
    /// equipped) without reading the item; marking reads lock, sellability and equipment through
    /// TryReadSellState, and IpcValidation may refuse with the reason from sellState.SellBlockReason.
    /// </summary>
    internal static bool QueueSetItemMarkedToSell(ulong itemId, bool marked)
    {
        IEntity item = Memory?.ReadEntity(itemId);
        if (item == null)
        {
            return false;
        }
        ulong characterId = DdoClient.CurrentCharacterId;
        ulong ownerId = item.OwnerId.GetValueOrDefault();
        if (!QuavadorDungeoneeringHelper.IpcValidation.MatchesContext(characterId, ownerId))
        {
            log.Debug($"SetItemMarkedToSell item=0x{itemId:X16} refused: not one of the character's items (owner 0x{ownerId:X16}).");
            return false;
        }
        QuavadorDungeoneeringHelper.ItemMoveability sellState = new QuavadorDungeoneeringHelper.ItemMoveability(false, true, false);
        if (marked && !TryReadSellState(item, out sellState))
        {
            return false;
        }
        if (!QuavadorDungeoneeringHelper.IpcValidation.TryCreateSetItemMarkedToSell(characterId, itemId, ownerId, marked, sellState, out global::죛.줗 request))
        {
            log.Debug($"SetItemMarkedToSell item=0x{itemId:X16} refused: {sellState.SellBlockReason}.");
            return false;
        }
        EnqueueAction(request, $"SetItemMarkedToSell item=0x{itemId:X16} on={marked}");
        return true;
    }

    public bool SetItemMarkedToSell(ulong itemId, bool marked)
    {
        return QueueSetItemMarkedToSell(itemId, marked);
    }

    /// <summary>
    /// False means the lock property failed 죱.줅 and the operation must stop; true means locked
    /// holds the result of IsLocked.
    /// </summary>
    private static bool TryReadLock(IEntity item, string operation, out bool locked)
    {
        locked = false;
        if (!TaskHelpers.줅(item, new uint[] { 268447729u }))
        {
            log.Debug($"{operation} item=0x{item.InstanceId:X16} refused: its lock could not be re-read in time.");
            return false;
        }
        locked = IsLocked(item);
        return true;
    }

    /// <summary>
    /// Locked when the bit-field form is nonzero. When it is absent or zero, the byte form decides,
    /// and with neither present the item counts as unlocked.
    /// </summary>
    private static bool IsLocked(IEntity item)
    {
        long? lockBits = item.GetBitFieldProperty(268447729u)?.RawValue;
        if (lockBits.GetValueOrDefault() == 0L)
        {
            IByteProperty lockByte = item.GetByteProperty(268447729u);
            return lockByte != null && lockByte.ByteValue != 0;
        }
        return true;
    }

    private static bool TryReadSellState(IEntity item, out QuavadorDungeoneeringHelper.ItemMoveability sellState)
    {
        sellState = default;
        if (!TaskHelpers.줅(item, new uint[] { 268447729u, 1991u }))
        {
            log.Debug($"SetItemMarkedToSell item=0x{item.InstanceId:X16} refused: its lock and slot could not be re-read in time.");
            return false;
        }
        // The cast keeps only the low 32 bits of Container_Slot before TryGetEquipment decides
        // whether the item is in an equipment slot.
        uint containerSlot = (uint)(item.GetBitFieldProperty(1991u)?.RawValue ?? 0L);
        sellState = new QuavadorDungeoneeringHelper.ItemMoveability(IsLocked(item), IsSellable(item), ContainerSlotValue.TryGetEquipment(containerSlot, out uint _));
        return true;
    }

    /// <summary>
    /// A bit-field form decides on its own, with nonzero meaning sellable. Without it, a missing
    /// byte form counts as sellable and a byte of 0 as not sellable.
    /// </summary>
    private static bool IsSellable(IEntity item)
    {
        IBitFieldProperty sellBits = item.GetBitFieldProperty(268443744u);
        if (sellBits != null)
        {
            return sellBits.RawValue != 0L;
        }
        IByteProperty sellByte = item.GetByteProperty(268443744u);
        return sellByte == null || sellByte.ByteValue != 0;
    }

    private static void EnqueueAction(global::죛.줗 action, string description)
    {
        lock (actionQueueLock)
        {
            actionQueue.Enqueue(action);
            log.Debug($"{description} enqueued: depth={actionQueue.Count}");
        }
    }

    /// <summary>
    /// Each provider takes the dispatcher in its constructor and is then registered with it; this
    /// needs requestDispatcher already set by RegisterRequestHandlers.
    /// </summary>
    private static void RegisterProviders()
    {
        ans = new global::죮.EntityRosterRequest(requestDispatcher);
        ant = new global::죮.EntitySimpleRosterRequest(requestDispatcher);
        anu = new global::죮.EntityIdsRequest(requestDispatcher);
        anv = new global::죮.EntityTargetedRequest(requestDispatcher);
        anw = new global::죮.CharacterBuildsRequest(requestDispatcher);
        anx = new global::죮.SocialEntitiesRequest(requestDispatcher);
        any = new global::죮.ServerPropertiesRequest(requestDispatcher);
        anz = new global::죮.SubscriptionPropertiesRequest(requestDispatcher);
        aoa = new global::죮.MapInfoRequest(requestDispatcher);
        requestDispatcher.Register(ans);
        requestDispatcher.Register(ant);
        requestDispatcher.Register(anu);
        requestDispatcher.Register(anv);
        requestDispatcher.Register(anw);
        requestDispatcher.Register(anx);
        requestDispatcher.Register(any);
        requestDispatcher.Register(anz);
        requestDispatcher.Register(aoa);
    }

    public IReadOnlyList<IEnhancementTree> Enhancements => EnhancementTreeStore.GetPrimaryTrees();

    public IReadOnlyList<IEnhancementTree> DestinyTrees => EnhancementTreeStore.GetTertiaryTrees();

    public IReadOnlyList<IEnhancementTree> ReaperTrees => EnhancementTreeStore.GetSecondaryTrees();

    public IReadOnlyList<ISpellbook> GetSpellbooks()
    {
        return SpellbookStore.줅();
    }

    /// <summary>
    /// Passes the root through 죑.죛, then for each offset passes the current pointer plus that
    /// offset through 죑.죛 again. With (root, 24, 296, 584) that makes four calls; a zero root, or a
    /// zero result at any stage, returns zero at once.
    /// </summary>
    private static nint FollowPointerChain(nuint root, params int[] offsets)
    {
        if (root == UIntPtr.Zero)
        {
            return IntPtr.Zero;
        }
        nint pointer = global::줅.ClientMemory.죛((nint)root);
        foreach (int offset in offsets)
        {
            if (pointer == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            pointer = global::줅.ClientMemory.죛(pointer + offset);
        }
        return pointer;
    }

    /// <summary>
    /// Follows the server chain and reads four bytes at +448 only when 죑.줅 accepts that range; no
    /// Addresses or a failed link gives null.
    /// </summary>
    public static unsafe uint? ReadServerId()
    {
        if (Addresses == null)
        {
            return null;
        }
        nint server = FollowPointerChain(Addresses.좮, 24, 296, 584);
        if (server == IntPtr.Zero || !global::줅.ClientMemory.줅(server + 448, 4L))
        {
            return null;
        }
        return *(uint*)(server + 448);
    }

    /// <summary>
    /// Hands ReadServerId to 죱.줅 as a lambda to get the task; the other Async reads built on a Read
    /// method below use the same wrapping.
    /// </summary>
    public Task<uint?> GetServerIdAsync()
    {
        return global::죮.FrameDispatch.줅<uint?>(() => ReadServerId());
    }

    public string ClientVersion => clientVersionInfo.FileVersion;

    public string ClientFolder => clientFolder;

    public IKeymap Keymap => keymap;

    public IPropertyMaster PropertyMaster => global::죮.PropertyMasterHolder.줅();

    public IImageExporter ImageExporter => imageExporter;

    public Process GameProcess => Process.GetCurrentProcess();

    /// <summary>
    /// Zero while Addresses is unset or when any link of the chain is zero; callers treat zero as
    /// no camera.
    /// </summary>
    private static nint GetCameraPointer()
    {
        if (Addresses == null)
        {
            return IntPtr.Zero;
        }
        return FollowPointerChain(Addresses.죁, 16, 0, 112);
    }

    /// <summary>
    /// Reads return -15 when the camera or its pitch field is unavailable, and writes are dropped
    /// in that case.
    /// </summary>
    public unsafe float CameraPitchDegrees
    {
        get
        {
            nint camera = GetCameraPointer();
            if (camera == IntPtr.Zero || !global::줅.ClientMemory.줅(camera + CameraPitchOffset, 4L))
            {
                return -15f;
            }
            return *(float*)(camera + CameraPitchOffset);
        }
        set
        {
            nint camera = GetCameraPointer();
            if (camera == IntPtr.Zero || !global::줅.ClientMemory.줅(camera + CameraPitchOffset, 4L))
            {
                return;
            }
            *(float*)(camera + CameraPitchOffset) = value;
        }
    }

    /// <summary>
    /// Origin = 160 × (LandblockX, LandblockY, 0), so landblock (3, 5) gives (480, 800, 0). Returns
    /// false when there is no character or no location.
    /// </summary>
    internal static bool TryGetLandblockOrigin(out Vector3 origin)
    {
        origin = default;
        ulong characterId = DdoClient.CurrentCharacterId;
        if (characterId == 0ul)
        {
            return false;
        }
        ILocation location = Memory?.FindEntity(characterId)?.Location;
        if (location == null)
        {
            return false;
        }
        origin = new Vector3(LandblockSize * location.LandblockX, LandblockSize * location.LandblockY, 0f);
        return true;
    }

    /// <summary>
    /// Adds the local position to the landblock origin: landblock (3, 5) with local (10, 20, 5)
    /// gives (490, 820, 5).
    /// </summary>
    internal static bool TryGetCharacterWorldPosition(out Vector3 position)
    {
        position = default;
        ulong characterId = DdoClient.CurrentCharacterId;
        if (characterId == 0ul)
        {
            return false;
        }
        ILocation location = Memory?.FindEntity(characterId)?.Location;
        Vector3? local = location?.Position;
        if (!local.HasValue)
        {
            return false;
        }
        position = new Vector3(LandblockSize * location.LandblockX + local.Value.X, LandblockSize * location.LandblockY + local.Value.Y, local.Value.Z);
        return true;
    }

    /// <summary>
    /// Reads 64 bytes at camera + 64 as four rows of four floats and takes the first three floats
    /// of each row as right, forward, up and position. The result counts only when each axis length
    /// is within 0.99 to 1.01 and the dot product of right and forward is within 0.01 of zero.
    /// </summary>
    internal static unsafe bool TryReadCameraMatrix(out Vector3 right, out Vector3 forward, out Vector3 up, out Vector3 position)
    {
        right = forward = up = position = default(Vector3);
        if (Addresses == null || Addresses.줐() == UIntPtr.Zero)
        {
            return false;
        }
        nint camera = global::줅.ClientMemory.죛((nint)Addresses.줐());
        if (camera == IntPtr.Zero)
        {
            return false;
        }
        nint matrix = camera + 64;
        if (!global::줅.ClientMemory.줅(matrix, 64L))
        {
            return false;
        }
        right = new Vector3(*(float*)matrix, *(float*)(matrix + 4), *(float*)(matrix + 8));
        forward = new Vector3(*(float*)(matrix + 16), *(float*)(matrix + 20), *(float*)(matrix + 24));
        up = new Vector3(*(float*)(matrix + 32), *(float*)(matrix + 36), *(float*)(matrix + 40));
        position = new Vector3(*(float*)(matrix + 48), *(float*)(matrix + 52), *(float*)(matrix + 56));
        float rightLength = right.Length();
        float forwardLength = forward.Length();
        float upLength = up.Length();
        if (rightLength < 0.99f || rightLength > 1.01f || forwardLength < 0.99f || forwardLength > 1.01f || upLength < 0.99f || upLength > 1.01f)
        {
            return false;
        }
        if (MathF.Abs(Vector3.Dot(right, forward)) > 0.01f)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Invalid when the camera or any of its five fields is unreadable. Otherwise the raw fields
    /// are read, then replaced where better data exists: angles from the matrix, field of view
    /// chosen by camera mode, and position moved into world space near the character, with the
    /// character as target.
    /// </summary>
    internal static unsafe CameraView ReadCameraView()
    {
        nint camera = GetCameraPointer();
        if (camera == IntPtr.Zero)
        {
            return CameraView.Invalid;
        }
        if (!global::줅.ClientMemory.줅(camera + CameraFovOffset, 4L)
            || !global::줅.ClientMemory.줅(camera + CameraYawOffset, 4L)
            || !global::줅.ClientMemory.줅(camera + CameraPitchOffset, 4L)
            || !global::줅.ClientMemory.줅(camera + CameraTargetOffset, 12L)
            || !global::줅.ClientMemory.줅(camera + CameraPositionOffset, 12L))
        {
            return CameraView.Invalid;
        }
        float fieldOfView = *(float*)(camera + CameraFovOffset);
        float yaw = *(float*)(camera + CameraYawOffset);
        float pitch = *(float*)(camera + CameraPitchOffset);
        Vector3 target = new Vector3(*(float*)(camera + CameraTargetOffset), *(float*)(camera + CameraTargetOffset + 4), *(float*)(camera + CameraTargetOffset + 8));
        Vector3 position = new Vector3(*(float*)(camera + CameraPositionOffset), *(float*)(camera + CameraPositionOffset + 4), *(float*)(camera + CameraPositionOffset + 8));
        if (TryReadCameraMatrix(out _, out Vector3 forward, out _, out Vector3 matrixPosition))
        {
            // Angles come from the forward axis, in degrees: forward (0, 1, 0) gives pitch 0 and
            // yaw 90, and forward (0.7071, 0, 0.7071) gives pitch 45 and yaw 0. Z is clamped so
            // that rounding cannot push Asin out of range.
            pitch = MathF.Asin(Math.Clamp(forward.Z, -1f, 1f)) * 57.295776f;
            yaw = MathF.Atan2(forward.Y, forward.X) * 57.295776f;
            if (TryGetCharacterWorldPosition(out Vector3 characterPosition) && TryGetLandblockOrigin(out Vector3 origin))
            {
                Vector3 cameraWorld = matrixPosition + origin;
                float dx = cameraWorld.X - characterPosition.X;
                float dy = cameraWorld.Y - characterPosition.Y;
                // Differences are folded into ±80 by removing whole landblocks: dx = 150 rounds
                // 150/160 to 1 and becomes -10. A camera within 1 unit of the character
                // horizontally counts as first person and uses the first-person FOV field.
                dx -= LandblockSize * MathF.Round(dx / LandblockSize);
                dy -= LandblockSize * MathF.Round(dy / LandblockSize);
                bool firstPerson = MathF.Sqrt(dx * dx + dy * dy) < 1f;
                float candidateFov = *(float*)(camera + (firstPerson ? CameraFirstPersonFovOffset : CameraFovOffset));
                if (candidateFov > 1f && candidateFov < 179f)
                {
                    fieldOfView = candidateFov;
                }
            }
        }
        // Only values strictly between 1 and 179 are kept and remembered; anything else falls back
        // to the last good value.
        if (fieldOfView > 1f && fieldOfView < 179f)
        {
            lastFieldOfView = fieldOfView;
        }
        else
        {
            fieldOfView = lastFieldOfView;
        }
        if (TryGetLandblockOrigin(out Vector3 landblockOrigin) && TryGetCharacterWorldPosition(out Vector3 characterWorld))
        {
            if (TryReadCameraMatrix(out _, out _, out _, out Vector3 cameraPosition))
            {
                position = cameraPosition + landblockOrigin;
            }
            else
            {
                position += landblockOrigin;
            }
            // Puts the camera on the landblock copy nearest the character: an X difference of 170
            // rounds to one landblock and shifts X back by 160, leaving 10.
            position.X -= LandblockSize * MathF.Round((position.X - characterWorld.X) / LandblockSize);
            position.Y -= LandblockSize * MathF.Round((position.Y - characterWorld.Y) / LandblockSize);
            target = characterWorld;
        }
        return new CameraView(position, target, fieldOfView, yaw, pitch, true);
    }

    /// <summary>The camera as the client's memory holds it (ReadCameraView in the client).</summary>
    public CameraView GetCameraView()
    {
        return Memory?.ReadCameraView() ?? CameraView.Invalid;
    }

    /// <summary>
    /// World-draw calls forward to the per-instance WorldDrawMeshBatcher; batch numbers from GetWorldDrawBatch are
    /// handed back through ReleaseWorldDrawBatch.
    /// </summary>
    public bool IsWorldDrawAvailable => worldDraw.HostReady;

    public void SubmitColoredWorldTriangles(ReadOnlySpan<WorldDrawVertex> vertices, ReadOnlySpan<int> indices, WorldDrawDepthMode depthMode = default)
    {
        worldDraw.Submit(vertices, indices, depthMode);
    }

    public void SubmitTexturedWorldTriangles(ReadOnlySpan<WorldDrawTexturedVertex> vertices, ReadOnlySpan<int> indices, nint texture, WorldDrawDepthMode depthMode = default)
    {
        worldDraw.Submit(vertices, indices, texture, depthMode);
    }

    public ulong GetWorldDrawBatch()
    {
        return worldDraw.Flush();
    }

    public void ReleaseWorldDrawBatch(int batch)
    {
        worldDraw.ApplyHostStatus(batch);
    }

    internal WorldDrawMeshBatcher WorldDraw => worldDraw;

    public IReadOnlyDictionary<int, IActiveEffect> GetActiveEffects()
    {
        return ActiveEffectStore.Snapshot();
    }

    public Task<IReadOnlyList<ICharacter>> GetAllCharactersAsync()
    {
        return anw.GetAsync();
    }

    public Task<IReadOnlyList<ulong>> GetAllEntityIdsAsync()
    {
        return anu.GetAsync();
    }

    public Task<IReadOnlyList<IDdoSocialEntity>> GetAllSocialEntitiesAsync()
    {
        return anx.GetAsync();
    }

    /// <summary>
    /// Loads every character and returns the one with a matching id, or null when none matches or
    /// the list is null.
    /// </summary>
    public async Task<ICharacter> GetCharacterBuildDataAsync(ulong characterId)
    {
        IReadOnlyList<ICharacter> characters = await anw.GetAsync();
        return characters?.FirstOrDefault(character => character.Id == characterId);
    }

    /// <summary>
    /// Tries the character cache (CharacterCacheReader) first and falls back to the entity's name; null when neither knows the id.
    /// </summary>
    public string GetCharacterNameFromId(ulong characterId)
    {
        string name = CharacterCacheReader.ReadCharacters()?.FirstOrDefault(character => character.Id == characterId)?.Name;
        if (name != null)
        {
            return name;
        }
        return Memory?.FindEntity(characterId)?.Name;
    }

    public static IEntity GetCurrentCharacter()
    {
        ulong characterId = DdoClient.CurrentCharacterId;
        if (characterId == 0ul)
        {
            return null;
        }
        return Memory?.ReadEntity(characterId);
    }

    public Task<IEntity> GetCurrentCharacterAsync()
    {
        ulong? characterId = GetCurrentCharacterId();
        if (!characterId.HasValue)
        {
            return Task.FromResult<IEntity>(null);
        }
        return GetEntityAsync(characterId.Value);
    }

    /// <summary>
    /// Reads eight bytes at Addresses.죰; zero means no character, and the action and read methods
    /// in this class treat 0 that way.
    /// </summary>
    public static unsafe ulong ReadCurrentCharacterId()
    {
        if (Addresses == null || (nint)Addresses.죰 == 0)
        {
            return 0ul;
        }
        return (ulong)(*(long*)Addresses.죰);
    }

    public ulong? GetCurrentCharacterId()
    {
        ulong characterId = DdoClient.CurrentCharacterId;
        if (characterId == 0ul)
        {
            return null;
        }
        return characterId;
    }

    /// <summary>
    /// After this, the next GetCurrentCharacterNameAsync loads the name again.
    /// </summary>
    internal static void ClearCharacterNameCache()
    {
        cachedCharacterName = null;
    }

    /// <summary>
    /// The volatile field is read once into a local, so the id check and the returned task come
    /// from the same entry even if another thread replaces it. A hit returns the stored completed
    /// task; a miss, or a different character, loads the name again.
    /// </summary>
    public Task<string> GetCurrentCharacterNameAsync()
    {
        ulong? characterId = GetCurrentCharacterId();
        if (!characterId.HasValue)
        {
            return Task.FromResult<string>(null);
        }
        CachedCharacterName cached = cachedCharacterName;
        if (cached != null && cached.CharacterId == characterId.Value)
        {
            return cached.Name;
        }
        return LoadCharacterNameAsync(characterId.Value);
    }

    /// <summary>
    /// Caches only a real name (not empty and not "&lt;Unknown&gt;"), and only when the current
    /// character is still the same after the await, so a character switch during the load cannot
    /// store the old name.
    /// </summary>
    private async Task<string> LoadCharacterNameAsync(ulong characterId)
    {
        string name = (await GetEntityAsync(characterId))?.Name;
        if (!string.IsNullOrEmpty(name) && name != "<Unknown>" && DdoClient.CurrentCharacterId == characterId)
        {
            cachedCharacterName = new CachedCharacterName(characterId, name);
        }
        return name;
    }

    public Task<uint?> GetCurrentQuestDidAsync()
    {
        return global::죮.FrameDispatch.줅<uint?>(() => Memory?.ReadMapInfo()?.CurrentQuestDid);
    }

    public Task<uint?> GetCurrentQuestObjectiveDidAsync()
    {
        return global::죮.FrameDispatch.줅<uint?>(() => Memory?.ReadMapInfo()?.CurrentChapterDid);
    }

    public IEnhancementTree GetDestinyTree(uint treeId)
    {
        return EnhancementTreeStore.GetTertiaryTree(treeId);
    }

    public IEnhancementTree GetEnhancementTree(uint treeId)
    {
        return EnhancementTreeStore.GetPrimaryTree(treeId);
    }

    public IEnhancementTree GetReaperTree(uint treeId)
    {
        return EnhancementTreeStore.GetSecondaryTree(treeId);
    }

    public Task<IReadOnlyList<IEntity>> GetEntitiesAsync()
    {
        return ans.GetAsync();
    }

    public Task<IReadOnlyList<ISimpleEntity>> GetSimpleEntitiesAsync()
    {
        return ant.GetAsync();
    }

    public Task<IEntity> GetEntityAsync(ulong entityId)
    {
        return anv.GetAsync(entityId);
    }

    /// <summary>
    /// Prefers the entity's live location (ReadLiveLocation) and falls back to Location; null when the entity is
    /// unknown.
    /// </summary>
    public ILocation GetEntityLocation(ulong entityId)
    {
        IEntity entity = Memory?.ReadEntity(entityId);
        if (entity == null)
        {
            return null;
        }
        return (entity as global::죛.GameEntity)?.ReadLiveLocation() ?? entity.Location;
    }

    public ILocation GetEntityLocationInAnotherClient(ulong entityId, ulong clientId)
    {
        return QuavadorDungeoneeringHelper.Providers.LocationTracking.GetLocation(entityId);
    }

    /// <summary>
    /// The handle is looked up lazily: while it is zero every access searches again, and once found
    /// it is kept.
    /// </summary>
    public nint GetGameWindowHandle()
    {
        return GameWindowHandle;
    }

    internal static nint GameWindowHandle
    {
        get
        {
            if (gameWindowHandle == IntPtr.Zero)
            {
                gameWindowHandle = global::줅.ClientMemory.줅(Environment.ProcessId, "Turbine Device Class");
            }
            return gameWindowHandle;
        }
    }

    public IHotbarSlot[] GetHotbarMap()
    {
        return 죻.죗();
    }

    public int? GetPrimaryHotbar()
    {
        return 죻.죮();
    }

    /// <summary>
    /// Item shortcuts default to type 2 and write no reference id, weapon set or metamagic.
    /// </summary>
    public bool SetHotbarItem(uint bar, uint slot, ulong itemId, uint shortcutType = 2u)
    {
        return QueueSetHotbarItem(bar, slot, itemId, shortcutType);
    }

    internal static bool QueueSetHotbarItem(uint bar, uint slot, ulong itemId, uint shortcutType = 2u)
    {
        return WriteHotbarSlot(bar, slot, shortcutType, 0u, itemId, 0u, 0, 0);
    }

    public bool SetHotbarShortcut(uint bar, uint slot, uint shortcutType, uint referenceDid, ushort metamagicsOn, ushort metamagicsOff)
    {
        return QueueSetHotbarShortcut(bar, slot, shortcutType, referenceDid, metamagicsOn, metamagicsOff);
    }

    /// <summary>
    /// A metamagic bit may not be both on and off: on 0x0003 with off 0x0002 overlaps in 0x0002 and
    /// is refused with a warning.
    /// </summary>
    internal static bool QueueSetHotbarShortcut(uint bar, uint slot, uint shortcutType, uint referenceDid, ushort metamagicsOn, ushort metamagicsOff)
    {
        if ((metamagicsOn & metamagicsOff) != 0)
        {
            log.Warn($"Rejected hotbar write to {bar}/{slot}: metamagic bits 0x{metamagicsOn & metamagicsOff:X4} set in both on and off.");
            return false;
        }
        return WriteHotbarSlot(bar, slot, shortcutType, referenceDid, 0ul, 0u, metamagicsOn, metamagicsOff);
    }

    public bool SetHotbarWeaponSet(uint bar, uint slot, uint weaponSet)
    {
        return QueueSetHotbarWeaponSet(bar, slot, weaponSet);
    }

    /// <summary>
    /// Weapon sets are written as shortcut type 18, the type that QueueInvokeHotbar and
    /// CopyHotbarSlot treat as a weapon set.
    /// </summary>
    internal static bool QueueSetHotbarWeaponSet(uint bar, uint slot, uint weaponSet)
    {
        return WriteHotbarSlot(bar, slot, 18u, 0u, 0ul, weaponSet, 0, 0);
    }

    public bool ClearHotbar(uint bar, uint slot)
    {
        return QueueClearHotbar(bar, slot);
    }

    /// <summary>
    /// Clearing writes a slot with every field zero, so its ShortcutType 0 then reads as empty.
    /// </summary>
    internal static bool QueueClearHotbar(uint bar, uint slot)
    {
        return WriteHotbarSlot(bar, slot, 0u, 0u, 0ul, 0u, 0, 0);
    }

    /// <summary>
    /// Copying a slot onto itself returns false. The source is replayed by kind: empty clears the
    /// target, type 18 copies the weapon set, a slot with an item copies item and type, and
    /// anything else copies reference id and metamagics.
    /// </summary>
    internal static bool CopyHotbarSlot(uint fromBar, uint fromSlot, uint toBar, uint toSlot)
    {
        if (fromBar >= 20u || fromSlot >= 10u || toBar >= 20u || toSlot >= 10u)
        {
            log.Warn($"Rejected hotbar copy {fromBar}/{fromSlot} -> {toBar}/{toSlot}: out of range.");
            return false;
        }
        if (fromBar == toBar && fromSlot == toSlot)
        {
            return false;
        }
        IHotbarSlot[] slots = 죻.죗();
        uint sourceIndex = fromBar * 10u + fromSlot;
        IHotbarSlot source = sourceIndex < slots.Length ? slots[sourceIndex] : null;
        if (source == null || source.ShortcutType == 0u)
        {
            return QueueClearHotbar(toBar, toSlot);
        }
        if (source.ShortcutType == 18u)
        {
            return QueueSetHotbarWeaponSet(toBar, toSlot, source.WeaponSet);
        }
        if (source.ItemIid != 0ul)
        {
            return QueueSetHotbarItem(toBar, toSlot, source.ItemIid, source.ShortcutType);
        }
        return QueueSetHotbarShortcut(toBar, toSlot, source.ShortcutType, source.ReferenceDid, source.MetamagicsOn, source.MetamagicsOff);
    }

    /// <summary>
    /// Copies slots 0 to 9 one at a time and returns how many writes were accepted; the log numbers
    /// bars from 1, so bars 0 and 3 appear as 1 and 4.
    /// </summary>
    internal static int CopyHotbarBar(uint fromBar, uint toBar)
    {
        if (fromBar >= 20u || toBar >= 20u)
        {
            log.Warn($"Rejected hotbar bar copy {fromBar} -> {toBar}: out of range.");
            return 0;
        }
        if (fromBar == toBar)
        {
            return 0;
        }
        int copied = 0;
        for (uint slot = 0u; slot < 10u; slot++)
        {
            if (CopyHotbarSlot(fromBar, slot, toBar, slot))
            {
                copied++;
            }
        }
        log.Info($"Queued {copied} of 10 slot writes copying bar {fromBar + 1u} to bar {toBar + 1u}.");
        return copied;
    }

    /// <summary>
    /// Every hotbar edit passes through here. The position becomes bar * 10 + slot (bar 19, slot 9
    /// is 199), and the result is whatever 좚.줅 returns for the write.
    /// </summary>
    internal static bool WriteHotbarSlot(uint bar, uint slot, uint shortcutType, uint referenceDid, ulong itemIid, uint weaponSet, ushort metamagicsOn, ushort metamagicsOff)
    {
        if (bar >= 20u || slot >= 10u)
        {
            log.Warn($"Rejected hotbar write: bar {bar} slot {slot} is out of range (bar 0-19, slot 0-9).");
            return false;
        }
        global::죛.죬 write = new global::죛.죬
        {
            dii = bar * 10u + slot,
            죗 = shortcutType,
            죮 = referenceDid,
            dij = itemIid,
            죛 = weaponSet,
            dik = metamagicsOn,
            dil = metamagicsOff
        };
        return HotbarSlotWrites.줅(write);
    }

    public Task<uint?> GetInstanceQuestDidAsync()
    {
        return global::죮.FrameDispatch.줅<uint?>(() => ReadInstanceQuestDid());
    }

    public static unsafe uint? ReadInstanceQuestDid()
    {
        if (Addresses == null)
        {
            return null;
        }
        // Follows the instance chain and reads four bytes at +152 when 죑.줅 accepts that range;
        // otherwise returns null.
        nint instance = FollowPointerChain(Addresses.죌, 64, 144);
        if (instance == IntPtr.Zero || !global::줅.ClientMemory.줅(instance + 152, 4L))
        {
            return null;
        }
        return *(uint*)(instance + 152);
    }

    public Task<IInventoryOptions> GetInventoryOptionsAsync()
    {
        return global::죮.FrameDispatch.줅<IInventoryOptions>(() => ReadInventoryOptions());
    }

    /// <summary>
    /// Needs Addresses.죑, a current character and its bag-count property; any missing piece returns
    /// null. The value at inventory + 220 and the bag count are then stored in a new 좦.
    /// </summary>
    public static unsafe IInventoryOptions ReadInventoryOptions()
    {
        if (Addresses == null || Addresses.죑 == UIntPtr.Zero)
        {
            return null;
        }
        IEntity character = GetCurrentCharacter();
        if (character == null)
        {
            return null;
        }
        int? bagCount = (character.GetProperty(268439185u) as IInt32Property)?.Int32Value;
        if (!bagCount.HasValue)
        {
            return null;
        }
        nint inventory = FollowPointerChain(Addresses.죑, 80, 200);
        if (inventory == IntPtr.Zero || !global::줅.ClientMemory.줅(inventory + 220, 4L))
        {
            return null;
        }
        global::죛.좦 options = new global::죛.좦();
        options.죗(*(uint*)(inventory + 220));
        options.줅(Convert.ToUInt32(bagCount.Value));
        return options;
    }

    public Task<IMapInfo> GetMapInfoAsync()
    {
        return aoa.GetAsync();
    }

    /// <summary>
    /// Accepts the map pointer only when 죑.줅 accepts the single byte just before it. Exceptions,
    /// including any from building MapInfo, are logged and turned into null.
    /// </summary>
    public static IMapInfo ReadMapInfo()
    {
        if (Addresses == null || Addresses.좿 == UIntPtr.Zero)
        {
            return null;
        }
        try
        {
            nint mapInfo = FollowPointerChain(Addresses.좿, 64, 256);
            if (mapInfo == IntPtr.Zero || !global::줅.ClientMemory.줅(mapInfo - 1, 1L))
            {
                return null;
            }
            return new global::죛.MapInfo(mapInfo);
        }
        catch (Exception ex)
        {
            log.Error(ex);
            return null;
        }
    }

    /// <summary>
    /// Matches social entities by the current character's id; with no character it returns null
    /// without loading the list.
    /// </summary>
    public async Task<IDdoSocialEntity> GetPlayerSocialEntityAsync()
    {
        ulong? characterId = GetCurrentCharacterId();
        if (!characterId.HasValue || characterId.Value == 0ul)
        {
            return null;
        }
        IReadOnlyList<IDdoSocialEntity> socialEntities = await anx.GetAsync();
        return socialEntities.FirstOrDefault(entity => entity.CharacterId == characterId);
    }

    public Task<IEntity> GetSelectedObjectAsync()
    {
        ulong? selectedId = GetSelectedObjectId();
        if (!selectedId.HasValue)
        {
            return Task.FromResult<IEntity>(null);
        }
        return GetEntityAsync(selectedId.Value);
    }

    /// <summary>
    /// Zero means nothing is selected, both when the chain fails and when the game holds no
    /// selection.
    /// </summary>
    public static unsafe ulong ReadSelectedObjectId()
    {
        if (Addresses == null)
        {
            return 0ul;
        }
        nint selection = FollowPointerChain(Addresses.죛, 24, 528, 24);
        if (selection == IntPtr.Zero || !global::줅.ClientMemory.줅(selection + 112, 8L))
        {
            return 0ul;
        }
        return (ulong)(*(long*)(selection + 112));
    }

    public ulong? GetSelectedObjectId()
    {
        return Memory?.ReadSelectedObjectId() ?? 0ul;
    }

    public string GetServerName()
    {
        return Memory?.ReadServerName();
    }

    public Task<IPropertyCollection> GetServerPropertiesAsync()
    {
        return any.GetAsync();
    }

    /// <summary>
    /// Reads a double directly at Addresses.죗 and gives 0 while that address is unknown.
    /// </summary>
    public static unsafe double ReadServerTimestamp()
    {
        if (Addresses == null || Addresses.죗 == UIntPtr.Zero)
        {
            return 0d;
        }
        return *(double*)Addresses.죗;
    }

    public double GetServerTimestamp()
    {
        return Memory?.ReadServerTimestamp() ?? 0d;
    }

    public async Task<IDdoSocialEntity> GetSocialEntityAsync(ulong characterId)
    {
        IReadOnlyList<IDdoSocialEntity> socialEntities = await anx.GetAsync();
        return socialEntities.FirstOrDefault(entity => entity.CharacterId == characterId);
    }

    public Task<IPropertyCollection> GetSubscriptionPropertiesAsync()
    {
        return anz.GetAsync();
    }

    public Task<RECT?> GetUiElementLocationAsync(uint elementId)
    {
        return global::죮.FrameDispatch.줅<RECT?>(() => GetUiElementRect(elementId));
    }

    /// <summary>
    /// Returns the rectangle only when the window found for the id reports that same id and has bit
    /// value 2 set in dsw, the same test that IsWindowOpen applies.
    /// </summary>
    internal static RECT? GetUiElementRect(uint elementId)
    {
        global::죭.좙? window = 죓.죛(elementId);
        if (!window.HasValue || window.Value.dsu != elementId || (window.Value.dsw & 2u) == 0u)
        {
            return null;
        }
        return window.Value.dsy;
    }

    public Task<IProperty> GetUiWindowPropertyAsync(uint windowId, uint propertyId)
    {
        return global::죮.FrameDispatch.줅<IProperty>(() => GetWindowProperties(죓.죛(windowId), windowId)?.GetProperty(propertyId));
    }

    public Task<IPropertyCollection> GetUiWindowPropertiesAsync(uint windowId)
    {
        return global::죮.FrameDispatch.줅<IPropertyCollection>(() => GetWindowProperties(죓.죛(windowId), windowId));
    }

    public Task<IProperty> GetUiControlPropertyAsync(uint windowId, uint controlId, uint propertyId)
    {
        return global::죮.FrameDispatch.줅<IProperty>(() => GetControlProperties(죓.죛(windowId), windowId, controlId)?.GetProperty(propertyId));
    }

    public Task<IPropertyCollection> GetUiControlPropertiesAsync(uint windowId, uint controlId)
    {
        return global::죮.FrameDispatch.줅<IPropertyCollection>(() => GetControlProperties(죓.죛(windowId), windowId, controlId));
    }

    /// <summary>
    /// Null when the window is not open. Otherwise the window's properties are returned under its
    /// UIElementID name, or a hex fallback such as "0x00001234 Properties", filtered to scalar
    /// values.
    /// </summary>
    internal static global::죮.NativePropertyCollection GetWindowProperties(global::죭.좙? window, uint windowId)
    {
        if (!IsWindowOpen(window, windowId))
        {
            return null;
        }
        return FilterScalarProperties(new global::죮.NativePropertyCollection(GetElementName(windowId) + " Properties", window.Value.죮));
    }

    public Task<IReadOnlyList<IPropertyCollection>> GetUiElementsPropertiesAsync(uint windowId, uint elementId)
    {
        return global::죮.FrameDispatch.줅<IReadOnlyList<IPropertyCollection>>(() => GetElementsProperties(죓.죛(windowId), windowId, elementId));
    }

    /// <summary>
    /// Returns one collection per matching element, numbered in order: the first is
    /// "&lt;window&gt;/&lt;element&gt;[0] Properties", the next [1], and each is filtered to scalar
    /// values.
    /// </summary>
    internal static List<IPropertyCollection> GetElementsProperties(global::죭.좙? window, uint windowId, uint elementId)
    {
        if (!IsWindowOpen(window, windowId))
        {
            return null;
        }
        string prefix = GetElementName(windowId) + "/" + GetElementName(elementId);
        List<IPropertyCollection> collections = new List<IPropertyCollection>();
        foreach (좫 element in 죓.죗(window.Value, elementId))
        {
            collections.Add(FilterScalarProperties(new global::죮.NativePropertyCollection($"{prefix}[{collections.Count}] Properties", element.줅().죮)));
        }
        return collections;
    }

    public Task<bool?> IsUiElementVisibleAsync(uint windowId, uint elementId)
    {
        return global::죮.FrameDispatch.줅<bool?>(() => IsElementVisible(죓.죛(windowId), windowId, elementId));
    }

    internal static global::죮.NativePropertyCollection GetControlProperties(global::죭.좙? window, uint windowId, uint controlId)
    {
        if (!IsWindowOpen(window, windowId))
        {
            return null;
        }
        좫? control = 죓.줅(window.Value, controlId);
        if (!control.HasValue)
        {
            return null;
        }
        return FilterScalarProperties(new global::죮.NativePropertyCollection(GetElementName(windowId) + "/" + GetElementName(controlId) + " Properties", control.Value.줅().죮));
    }

    /// <summary>
    /// Null when the window is closed, its visibility is unknown or the element is missing. Asking
    /// for the window's own id returns the window's visibility; an element counts as visible only
    /// when both it and the window are.
    /// </summary>
    internal static bool? IsElementVisible(global::죭.좙? window, uint windowId, uint elementId)
    {
        if (!IsWindowOpen(window, windowId))
        {
            return null;
        }
        bool? windowVisible = 죓.줅(window.Value);
        if (!windowVisible.HasValue)
        {
            return null;
        }
        if (elementId == windowId)
        {
            return windowVisible.Value;
        }
        좫? element = 죓.줅(window.Value, elementId);
        if (!element.HasValue)
        {
            return null;
        }
        return windowVisible.Value && element.Value.죗();
    }

    /// <summary>
    /// Removes each non-scalar property from the collection itself and returns that same object, so
    /// only the kinds listed in IsScalarProperty remain.
    /// </summary>
    internal static global::죮.NativePropertyCollection FilterScalarProperties(global::죮.NativePropertyCollection collection)
    {
        foreach (IProperty property in collection.Properties)
        {
            if (!IsScalarProperty(property))
            {
                collection.죗(property.PropertyId);
            }
        }
        return collection;
    }

    internal static bool IsScalarProperty(IProperty property)
    {
        return property is IByteProperty
            || property is IInt32Property
            || property is IUInt32Property
            || property is IInt64Property
            || property is IFloatProperty
            || property is IDoubleProperty
            || property is IEnumProperty
            || property is IBitFieldProperty
            || property is IColorProperty
            || property is IVectorProperty
            || property is IPositionProperty;
    }

    private static bool IsWindowOpen(global::죭.좙? window, uint windowId)
    {
        return window.HasValue && window.Value.dsu == windowId && (window.Value.dsw & 2u) != 0u;
    }

    /// <summary>
    /// Falls back to eight hex digits when the id is not a UIElementID value, e.g. 0x00001234.
    /// </summary>
    private static string GetElementName(uint elementId)
    {
        return Enum.GetName(typeof(UIElementID), elementId) ?? $"0x{elementId:X8}";
    }

    public IPropertyCollection GetWeenieProperties(uint weenieId)
    {
        return global::죮.PropertyMasterHolder.줅().GetPropertyCollection(weenieId);
    }

    /// <summary>
    /// True when the server properties lack the checked property, false when it is present, and
    /// null when no server properties are available.
    /// </summary>
    public async Task<bool?> InTownAsync()
    {
        IPropertyCollection serverProperties = await any.GetAsync();
        if (serverProperties == null)
        {
            return null;
        }
        return serverProperties.GetProperty(268442565u) == null;
    }

    /// <summary>
    /// Holds the name as an already completed task, so a cache hit returns the same Task object
    /// without allocating a new one.
    /// </summary>
    private sealed class CachedCharacterName
    {
        public CachedCharacterName(ulong characterId, string name)
        {
            CharacterId = characterId;
            Name = Task.FromResult(name);
        }

        public ulong CharacterId { get; }

        public Task<string> Name { get; }
    }
}
