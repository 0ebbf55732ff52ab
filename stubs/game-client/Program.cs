/*
 * Stand-in for the game client and its native bridge (the client can't be had here). It does the bridge's part and
 * no more: creates the host's DdoComProvider, calls Initialize, GameLoop and ImGui_Render with a headless ImGui
 * context it owns, hands it typed chat lines (OnChatSubmit) and key chords, drains the Get* queues and gives every
 * buffer back with ReleasePointer, printing what it got. In place of the game's memory it supplies a small world read
 * from a file (FileWorld.cs), and the memory the host's Ddo layer reads from another (../game-client-memory). The first
 * calls go through the public entry points and show the bridge-library refusal and each plugin's trust refusal; the
 * run then begins behind those checks, at the code the accepted path runs. Each --message (hex bytes: uint group,
 * uint id, body) is handed to the host's OnDeliverLocal path as an opcode-189 game message at its frame.
 *
 * Usage: GameClientStandIn [--world FILE] [--memory FILE] [--plugins DIR] [--frames N] [--say "LINE"]... [--key CHORD@FRAME]...
 *                          [--message HEX@FRAME]... [--update-channel URL --latest VERSION]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using FenraVex.Common.Trust;
using FenraVex.Core;
using FenraVex.Ddo;
using ImGuiNET;

namespace GameClientStandIn
{
    internal static class StandIn
    {
        private static int Main(string[] args)
        {
            string worldFile = Path.Combine(AppContext.BaseDirectory, "world.json");
            string memoryFile = Path.Combine(AppContext.BaseDirectory, "memory.json");
            string plugins = null, updateChannel = null, latest = "1.0";
            int frames = 12;
            var say = new List<string>();
            var keys = new List<(string Chord, int Frame)>();
            var messages = new List<(string Hex, int Frame)>();
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--world": worldFile = value; i++; break;
                    case "--memory": memoryFile = value; i++; break;
                    case "--plugins": plugins = Path.GetFullPath(value); i++; break;
                    case "--frames": frames = int.Parse(value); i++; break;
                    case "--say": say.Add(value); i++; break;
                    case "--key":
                        string[] parts = value.Split('@');
                        keys.Add((parts[0], parts.Length > 1 ? int.Parse(parts[1]) : 1));
                        i++;
                        break;
                    case "--message":
                        string[] message = value.Split('@');
                        messages.Add((message[0], message.Length > 1 ? int.Parse(message[1]) : 1));
                        i++;
                        break;
                    case "--update-channel": updateChannel = value; i++; break;
                    case "--latest": latest = value; i++; break;
                    case "-a": i++; break;
                    default:
                        Console.Error.WriteLine("unknown argument " + args[i]);
                        return 2;
                }
            }

            using HttpListener channel = updateChannel == null ? null : ServeUpdates(updateChannel, latest);
            var world = FileWorld.Load(worldFile);
            // The client's memory as the host's Ddo layer reads it (party, social, entity headers, trade).
            var memory = new GameClientMemory.ClientMemoryFile(memoryFile) { LoggedIn = () => world.LoggedIn };
            FenraVex.Core.Program.Factory = () => new FenraVex.Ddo.Game.DdoClientHost(world, memory);
            if (plugins != null) PluginCatalog.PluginsFolder = plugins;
            // This stand-in is the bridge's drain shim for the chat queues.
            줅.PresentHook.DrainShimAddress = 1;

            IntPtr context = ImGui.CreateContext();
            ImGuiIOPtr io = ImGui.GetIO();
            io.DisplaySize = new Vector2(1600, 900);
            io.DeltaTime = 1f / 60f;
            // The host keeps each account's window layout itself (SaveLayoutIfDirty); no imgui.ini here.
            unsafe { io.NativePtr->IniFilename = null; }
            // ImGui.NET 1.91 locks the font atlas during a frame, so the host's fonts are loaded before the first one.
            FenraVex.Ui.FontLoader.Select(null);
            BuildFonts(io);

            var provider = new DdoComProvider();
            Console.WriteLine("[bridge] DdoComProvider created");

            // Through the public entry points: the bridge library is checked and refused here.
            provider.Initialize();
            Frame(() => provider.ImGui_Render((long)context), "refused frame");
            Console.WriteLine("[bridge] GetCompatibilityError: " + provider.GetCompatibilityError());

            // Behind the bridge check.
            provider.Start();
            WaitFor(() => PluginManager.Instance.Plugins.Count > 0 || plugins == null, 5000);
            for (int frame = 1; frame <= frames; frame++)
            {
                if (frame == world.LoginFrame)
                {
                    // The character logs in: the host loads its plugins then; their trust checks come first.
                    VerifyPlugins();
                    world.Frame = frame;
                    WaitFor(() => PluginManager.Instance.Plugins.All(each => each.HasFailed() || !each.IsEnabled() || each.IsStarted()), 5000);
                }

                world.Frame = frame;
                provider.StepFrame();
                var chords = keys.Where(each => each.Frame == frame).Select(each => each.Chord).ToList();
                Frame(() => provider.RenderFrame((long)context), "frame " + frame, chords);
                if (frame == world.LoginFrame + 2)
                    foreach (string line in say) Submit(provider, line);
                foreach (var message in messages.Where(each => each.Frame == frame))
                    Deliver(provider, message.Hex);

                Thread.Sleep(50);
                Drain(provider);
            }

            foreach (Plugin plugin in PluginManager.Instance.Plugins)
                Console.WriteLine($"[plugin] {plugin.GetDisplayName()}: enabled={plugin.IsEnabled()} running={plugin.GetPlugin() != null} visible={plugin.IsVisible} update={(plugin.UpdateAvailable ? plugin.LatestVersion : "none")}");
            Console.WriteLine("[bridge] config: " + FenraVex.Core.Program.Configuration?.FilePath);
            provider.Dispose();
            ImGui.DestroyContext(context);
            return 0;
        }

        /// <summary>Each plugin through its trust gate (the refusal is shown), then loaded behind it.</summary>
        private static void VerifyPlugins()
        {
            foreach (Plugin plugin in PluginManager.Instance.Plugins.ToList())
            {
                bool loaded = plugin.LoadAssembly();
                var row = plugin.GetConfiguration();
                Console.WriteLine($"[plugin] {plugin.GetDisplayName()}: trust gate {(loaded ? "accepted" : "refused")}"
                    + (row.Incompatible ? " [NOT AUTHORIZED] " : plugin.IsAuthFailed() ? " Auth failed " : " ") + (row.IncompatibleReason ?? ""));
                if (loaded) continue;
                // Behind the plugin's trust check: the verdict it would give, with the folder's files as its manifest.
                string folder = Path.GetDirectoryName(row.AssemblyFile);
                bool accepted = plugin.LoadVerified(PluginTrustVerdict.Allow(null, folder, ManifestOf(folder)));
                Console.WriteLine($"[plugin] {plugin.GetDisplayName()}: loaded behind the check: {accepted} {plugin.GetLastError()}");
            }
        }

        /// <summary>The renderer's part: the font atlas texture (no GPU here, so only its pixels are built).</summary>
        private static void BuildFonts(ImGuiIOPtr io)
        {
            io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
            io.Fonts.SetTexID(new IntPtr(1));
        }

        private static void Frame(Action render, string label, IReadOnlyList<string> chords = null)
        {
            ImGuiIOPtr io = ImGui.GetIO();
            if (!io.Fonts.IsBuilt()) BuildFonts(io);
            foreach (string chord in chords ?? Array.Empty<string>()) Press(io, chord, true);
            ImGui.NewFrame();
            render();
            ImGui.Render();
            ImDrawDataPtr data = ImGui.GetDrawData();
            Console.WriteLine($"[bridge] {label}: {data.CmdListsCount} draw lists, {data.TotalVtxCount} vertices");
            foreach (string chord in chords ?? Array.Empty<string>()) Press(io, chord, false);
        }

        /// <summary>A chord such as "Ctrl+Shift+GraveAccent" (ImGuiKey names).</summary>
        private static void Press(ImGuiIOPtr io, string chord, bool down)
        {
            foreach (string part in chord.Split('+'))
            {
                ImGuiKey key = part switch
                {
                    "Ctrl" => ImGuiKey.ModCtrl,
                    "Shift" => ImGuiKey.ModShift,
                    "Alt" => ImGuiKey.ModAlt,
                    _ => Enum.Parse<ImGuiKey>(part)
                };
                io.AddKeyEvent(key, down);
            }

            if (down) Console.WriteLine("[bridge] key " + chord);
        }

        private static void Submit(DdoComProvider provider, string line)
        {
            IntPtr text = Marshal.StringToHGlobalUni(line);
            try
            {
                bool consumed = provider.SubmitChat((ulong)text);
                Console.WriteLine($"[bridge] OnChatSubmit \"{line}\": {(consumed ? "taken by a command" : "passed to the game")}");
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }

            Thread.Sleep(300);
        }

        /// <summary>A game message as the bridge hands it over: opcode 189 with the message's length and bytes.</summary>
        private static unsafe void Deliver(DdoComProvider provider, string hex)
        {
            byte[] bytes = Convert.FromHexString(hex);
            IntPtr data = Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
            IntPtr native = Marshal.AllocHGlobal(sizeof(죛.좰));
            try
            {
                Marshal.Copy(bytes, 0, data, bytes.Length);
                *(죛.좰*)native = new 죛.좰 { div = 189, length = (uint)bytes.Length, data = (byte*)data };
                var log = new List<FenraVex.MessageLogEntry>();
                FenraVex.MessageLog.CopyTo(log);
                long before = log.LastOrDefault()?.Sequence ?? -1;
                provider.DeliverLocal((ulong)native, 0);
                FenraVex.MessageLog.CopyTo(log);
                FenraVex.MessageLogEntry last = log.LastOrDefault(each => each.Sequence > before);
                Console.WriteLine($"[bridge] OnDeliverLocal {hex}: " + (last == null ? "not dispatched (no header, or a group or id out of range)" : $"message {last.Group}/{last.Id}: {last.Text}"));
            }
            finally
            {
                Marshal.FreeHGlobal(native);
                Marshal.FreeHGlobal(data);
            }
        }

        /// <summary>Empties every queue the bridge polls, printing each item and giving its buffer back.</summary>
        private static void Drain(DdoComProvider provider)
        {
            ulong item;
            while ((item = provider.GetChatPrintRequest()) != 0)
            {
                uint channel = (uint)Marshal.ReadInt32((IntPtr)(long)item);
                int length = Marshal.ReadInt32((IntPtr)(long)item, 4);
                Console.WriteLine($"[chat {channel}] {Marshal.PtrToStringUni((IntPtr)(long)item + 8, length)}");
                provider.ReleasePointer(item);
            }

            while ((item = provider.GetChatSendRequest()) != 0)
            {
                int length = Marshal.ReadInt32((IntPtr)(long)item);
                Console.WriteLine($"[send] {Marshal.PtrToStringUni((IntPtr)(long)item + 4, length)}");
                provider.ReleasePointer(item);
            }

            foreach (var (name, get) in new (string, Func<ulong>)[]
                     {
                         ("command", provider.GetCommand), ("examine", provider.GetExamineRequest),
                         ("input", provider.GetInput), ("hotbar", provider.GetHotbarRequest)
                     })
            {
                while ((item = get()) != 0)
                {
                    Console.WriteLine($"[{name}] 0x{Marshal.ReadInt64((IntPtr)(long)item):X16}");
                    provider.ReleasePointer(item);
                }
            }
        }

        private static BundleManifest ManifestOf(string folder) => new BundleManifest
        {
            FormatVersion = 1,
            PluginName = Path.GetFileName(folder),
            Entries = Directory.GetFiles(folder, "*.dll").Select(file => new BundleManifestEntry
            {
                Path = Path.GetFileName(file),
                Sha256 = Convert.ToHexString(SHA256.HashData(File.ReadAllBytes(file))).ToLowerInvariant()
            }).ToList()
        };

        /// <summary>The plugins' update channel on this machine: every GET answers the latest version.</summary>
        private static HttpListener ServeUpdates(string prefix, string latest)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext request = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes("{\"CurrentVersion\":\"" + latest + "\"}");
                        request.Response.ContentType = "application/json";
                        request.Response.OutputStream.Write(body, 0, body.Length);
                        request.Response.Close();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("[channel] plugin updates served at " + prefix + " (latest " + latest + ")");
            return listener;
        }

        private static void WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.UtcNow < end) Thread.Sleep(20);
        }
    }
}
