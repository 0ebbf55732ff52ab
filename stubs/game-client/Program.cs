/*
 * Stand-in for the game client and its native bridge (the client can't be had here). It does the bridge's part and
 * no more: creates the host's DdoComProvider, calls Initialize, GameLoop (on a game-loop thread of its own, as the
 * client) and ImGui_Render with a headless ImGui context it owns, hands it typed chat lines (OnChatSubmit) and key
 * chords (to ImGui, and as the client window's key messages through OnReceiveInput), drains the Get* queues and gives
 * every buffer back with ReleasePointer, printing what it got, decoded. The host's game side is its own (DdoClientHost over NativeProvider); in place of the game's
 * memory it reads a world file and a memory file (FileWorld.cs, ../game-client-memory). The first calls go through
 * the public entry points and show the bridge-library refusal and each plugin's trust refusal; the run then begins
 * behind those checks, at the code the accepted path runs. Each --message (hex bytes: uint group, uint id, body) is
 * handed to the host's OnDeliverLocal path as an opcode-189 game message at its frame; each --symbol sets a client
 * symbol in the memory at its frame (a party invitation arriving: 268438136=<inviter id>). An object of the world
 * file that appears or goes at a frame is handed to OnDeliverLocal as the client's create (94) or remove (108)
 * event with its id. The program runs from a folder inside the client's installation, as the client does: at start it
 * writes the hand-made game folder (../gamefolder) into the folder above its own, where the host looks for the
 * client's archives, and that folder stands as the user's documents folder, which holds the client's key bindings.
 *
 * Usage: GameClientStandIn [--world FILE] [--memory FILE] [--plugins DIR] [--frames N] [--say "LINE"]... [--key CHORD@FRAME]...
 *                          [--message HEX@FRAME]... [--symbol ID=VALUE@FRAME]... [--update-channel URL --latest VERSION]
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
            var symbols = new List<(uint Id, long Value, int Frame)>();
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
                    case "--symbol":
                        string[] symbol = value.Split('=', '@');
                        symbols.Add((uint.Parse(symbol[0]), long.Parse(symbol[1]), symbol.Length > 2 ? int.Parse(symbol[2]) : 1));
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

            string installation = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, ".."));
            GameFolderStub.GameFolder.Write(installation);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", installation);
            Console.WriteLine("[client] installed at " + installation);

            using HttpListener channel = updateChannel == null ? null : ServeUpdates(updateChannel, latest);
            // The client's memory as the host reads it: the world, and the character, party, social, headers, trade.
            var world = FileWorld.Load(worldFile, memoryFile);
            FenraVex.Core.Program.Factory = () => new FenraVex.Ddo.Game.DdoClientHost(new 줅.NativeProvider(), world);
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
            // The client's game loop runs on its own thread, about 60 times a second, apart from the render frames below:
            // the host's requests are answered there, while a plugin frame may wait for one.
            bool running = true;
            var gameLoop = new Thread(() =>
            {
                while (Volatile.Read(ref running))
                {
                    provider.StepFrame();
                    Thread.Sleep(16);
                }
            }) { IsBackground = true, Name = "client game loop" };
            gameLoop.Start();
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
                var chords = keys.Where(each => each.Frame == frame).Select(each => each.Chord).ToList();
                foreach (string chord in chords) SendKeys(provider, chord, true);
                Frame(() => provider.RenderFrame((long)context), "frame " + frame, chords);
                foreach (string chord in chords) SendKeys(provider, chord, false);
                if (frame == world.LoginFrame + 2)
                    foreach (string line in say) Submit(provider, line);
                foreach (var message in messages.Where(each => each.Frame == frame))
                    Deliver(provider, message.Hex);
                foreach (var (opcode, id) in world.ChangesAt(frame))
                    Notify(provider, opcode, id);
                foreach (var symbol in symbols.Where(each => each.Frame == frame))
                {
                    world.SetSymbol(symbol.Id, symbol.Value);
                    Console.WriteLine($"[memory] symbol {symbol.Id} = 0x{symbol.Value:X}");
                }

                Thread.Sleep(50);
                Drain(provider);
            }

            foreach (Plugin plugin in PluginManager.Instance.Plugins)
                Console.WriteLine($"[plugin] {plugin.GetDisplayName()}: enabled={plugin.IsEnabled()} running={plugin.GetPlugin() != null} visible={plugin.IsVisible} update={(plugin.UpdateAvailable ? plugin.LatestVersion : "none")}");
            Console.WriteLine("[bridge] config: " + FenraVex.Core.Program.Configuration?.FilePath);
            Volatile.Write(ref running, false);
            gameLoop.Join();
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

        /// <summary>The chord's keys as the client window's key messages (WM_KEYDOWN, or WM_KEYUP in reverse order).</summary>
        private static void SendKeys(DdoComProvider provider, string chord, bool down)
        {
            var codes = chord.Split('+').Select(VirtualKey).ToList();
            if (!down) codes.Reverse();
            foreach (int code in codes)
            {
                provider.ReceiveInput(down ? 0x100u : 0x101u, (ulong)code, down ? 1L : 0xC0000001L);
                Console.WriteLine($"[bridge] OnReceiveInput {(down ? "WM_KEYDOWN" : "WM_KEYUP")} 0x{code:X2}");
            }
        }

        /// <summary>The Windows virtual-key code of an ImGuiKey name (letters, digits, F-keys and a few others).</summary>
        private static int VirtualKey(string key) => key switch
        {
            "Ctrl" => 0x11,
            "Shift" => 0x10,
            "Alt" => 0x12,
            "GraveAccent" => 0xC0,
            "Escape" => 0x1B,
            "Space" => 0x20,
            "Enter" => 0x0D,
            "Tab" => 0x09,
            _ when key.Length == 1 && char.IsLetter(key[0]) => char.ToUpperInvariant(key[0]),
            _ when key.Length == 2 && key[0] == '_' && char.IsDigit(key[1]) => key[1],
            _ when key.StartsWith("F") && int.TryParse(key[1..], out int f) => 0x6F + f,
            _ => throw new ArgumentException("no virtual key for " + key),
        };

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

        /// <summary>A client event about an object (94 created, 108 removed) as the bridge hands it over: the opcode, and the object's id beside it.</summary>
        private static unsafe void Notify(DdoComProvider provider, uint opcode, ulong id)
        {
            var native = new NativeEvent { div = opcode };
            provider.DeliverLocal((ulong)&native, (long)id);
            Console.WriteLine($"[bridge] OnDeliverLocal opcode {opcode} ({(opcode == 94 ? "object created" : "object removed")}) 0x{id:X16}");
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

            foreach (var (name, get, decode) in new (string, Func<ulong>, Func<IntPtr, string>)[]
                     {
                         ("command", provider.GetCommand, Command), ("examine", provider.GetExamineRequest, at => $"object 0x{Marshal.ReadInt64(at):X16}"),
                         ("input", provider.GetInput, Input), ("hotbar", provider.GetHotbarRequest, HotbarWrite)
                     })
            {
                while ((item = get()) != 0)
                {
                    Console.WriteLine($"[{name}] {decode((IntPtr)(long)item)}");
                    provider.ReleasePointer(item);
                }
            }
        }

        /// <summary>An action as the bridge reads it: its kind and the fields it carries (those that are set).</summary>
        private static string Command(IntPtr at)
        {
            var action = Marshal.PtrToStructure<죛.줗>(at);
            var fields = new List<string> { action.Action.ToString() };
            if (action.dgs != 0) fields.Add($"id=0x{action.dgs:X16}");
            if (action.dgu != 0) fields.Add($"item=0x{action.dgu:X16}");
            if (action.dgt != 0) fields.Add($"input=0x{action.dgt:X8}");
            if (action.죮 != 0) fields.Add($"did=0x{action.죮:X8}");
            if (action.죭 != 0) fields.Add($"index={action.죭}");
            if (action.죛 != 0) fields.Add($"option={action.죛}");
            if (action.죁 != 0) fields.Add($"container={action.죁}");
            if (action.죗 != 0) fields.Add("release");
            return string.Join(" ", fields);
        }

        private static string Input(IntPtr at)
        {
            var input = Marshal.PtrToStructure<죛.죓>(at);
            return input.Kind switch
            {
                죛.UiInputKind.Key => $"key 0x{input.Key:X2} scan=0x{input.ScanCode:X2} modifiers={input.Modifiers} down={input.KeyDown} up={input.KeyUp}",
                죛.UiInputKind.Element => $"ui element 0x{input.ElementId:X8} control 0x{input.ControlId:X8} {input.EventType} at ({input.X},{input.Y})",
                _ => $"mouse {input.EventType} at ({input.X},{input.Y}) wheel={input.WheelDistance}",
            };
        }

        private static string HotbarWrite(IntPtr at)
        {
            var write = Marshal.PtrToStructure<죛.죬>(at);
            return $"bar {write.dii / 10} slot {write.dii % 10}: type {write.죗} did=0x{write.죮:X8} item=0x{write.dij:X16} weapon set {write.죛} metamagics +0x{write.dik:X4} -0x{write.dil:X4}";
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
