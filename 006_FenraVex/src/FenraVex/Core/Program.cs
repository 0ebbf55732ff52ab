using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using FenraVex.Common;
using FenraVex.Messaging;
using log4net;
using 죭;

namespace FenraVex.Core
{
    /// <summary>
    /// The host as the frame code and the plugin manager see it: its configuration, the chat queues and commands it
    /// serves to the client, and the start and stop of plugins on top of the game data provider. The game side
    /// (DdoClientHost over NativeProvider: its action/UI/examine/hotbar queues and its message and input handling)
    /// derives from it and overrides the virtual members; without one those answer "nothing queued".
    /// </summary>
    internal class Program
    {
        private static readonly ILog Log = LogManager.GetLogger("Program");

        /// <summary>
        /// Creates the host the client's bridge talks to: the game side over NativeProvider, which also
        /// reads the client's memory. A stand-in of the client sets another.
        /// </summary>
        public static Func<Program> Factory { get; set; } = () =>
        {
            var provider = new 줅.NativeProvider();
            return new FenraVex.Ddo.Game.DdoClientHost(provider, provider);
        };

        public static FenraVexConfig Configuration { get; set; }

        public static FenraVexConfig Config() => Configuration;

        public IDdoGameDataProvider GameData { get; }

        public Program(IDdoGameDataProvider gameData)
        {
            GameData = gameData;
        }

        /// <summary>The host the bridge's provider object created last.</summary>
        public static Program Current { get; private set; }

        public static Program Create() => Current = Factory();

        /// <summary>Reads the configuration from the host's config folder, creating it when absent.</summary>
        public static FenraVexConfig LoadConfiguration(string hostDirectory)
        {
            string folder = DhPaths.GetConfigFolder(hostDirectory);
            Directory.CreateDirectory(folder);
            FenraVexConfig config = ConfigStore.Load(folder);
            Configuration = config;
            return config;
        }

        /// <summary>The account key the client was started with (its "-a key" argument); empty when it has none.</summary>
        public static string GetSubscriptionKey()
        {
            string[] args = Environment.GetCommandLineArgs();
            int index = Array.FindIndex(args, each => each == "-a");
            return index >= 0 && index + 1 < args.Length ? args[index + 1] : string.Empty;
        }

        /// <summary>Hands the plugin the game data and its event provider from the event hub, whose worker runs the provider's jobs.</summary>
        public void InitializePlugin(IPlugin plugin, string installPath)
        {
            plugin.Initialize(GameData, 줅.EventHub.줅(plugin), installPath);
        }

        public void Initialize_Plugin(IPlugin plugin, string installPath) => InitializePlugin(plugin, installPath);

        /// <summary>Stops a plugin: its chat commands and queued command runs go, then its event provider.</summary>
        public void Stop_Plugin(IPlugin plugin)
        {
            Guid owner = plugin.GetPluginId();
            ChatCommandRegistry.UnregisterByOwner(owner);
            ChatDispatcher.DropPendingFor(owner);
            줅.EventHub.죗(plugin);
        }

        /// <summary>A chat line the user typed (UTF-16, NUL-terminated); true when a registered command took it.</summary>
        public bool OnChatSubmit(ulong textPointer)
        {
            if (textPointer == 0) return false;
            return ChatDispatcher.OnSubmit(Marshal.PtrToStringUni((IntPtr)(long)textPointer));
        }

        public ulong GetChatPrintRequest() => ChatPrintQueue.DrainOne();
        public ulong GetChatSendRequest() => ChatSendQueue.DrainOne();

        /// <summary>Gives back a buffer one of the Get* queues handed out.</summary>
        public virtual void ReleasePointer(ulong pointer)
        {
            if (pointer != 0) Marshal.FreeHGlobal((IntPtr)(long)pointer);
        }

        public virtual ulong GetCommand() => 0;
        public virtual ulong GetExamineRequest() => 0;
        public virtual ulong GetInput() => 0;
        public virtual ulong GetHotbarRequest() => 0;
        public virtual void GameLoop() { }
        public virtual void EndFrame() { }
        public virtual unsafe void OnDeliverLocal(FenraVex.Ddo.NativeEvent* message, long objectId) => Deliver(message);
        public virtual unsafe void OnDeliverRemote(FenraVex.Ddo.NativeEvent* message) => Deliver(message);

        /// <summary>A game message (opcode 189): its bytes go to the message dispatcher. Other opcodes are not read here.</summary>
        private static unsafe void Deliver(FenraVex.Ddo.NativeEvent* message)
        {
            if (message == null || message->div != 189) return;
            global::죛.좰* gameMessage = (global::죛.좰*)message;
            GameMessageDispatcher.Shared.Deliver(new ReadOnlySpan<byte>(gameMessage->data, (int)gameMessage->length));
        }
        public virtual void OnUserInput(uint action, uint state, long objectId) { }
        public virtual void OnUseObject(long objectId) { }
        public virtual void OnReceiveInput(uint message, ulong wParam, long lParam) { }
        public virtual ulong GetWorldDrawGeometry() => 0;
        public virtual void SetWorldDrawStatus(int status) { }
        public virtual WorldDrawCounters GetWorldDraw() => WorldDrawCounters.None;
    }

    /// <summary>World-draw vertices each plugin submitted this frame.</summary>
    internal class WorldDrawCounters
    {
        public static readonly WorldDrawCounters None = new WorldDrawCounters();
        private readonly Dictionary<string, int> vertices = new Dictionary<string, int>();

        public IReadOnlyDictionary<string, int> GetVerticesByPlugin() => vertices;

        public void Add(string plugin, int count) => vertices[plugin] = vertices.GetValueOrDefault(plugin) + count;

        public void ResetCounters() => vertices.Clear();
    }
}

namespace 죛
{
    /// <summary>A game message as the client's bridge hands it over: the NativeEvent header (opcode 189), then the message's length and bytes.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct 좰
    {
        public uint div;
        public uint length;
        public byte* data;
    }
}
