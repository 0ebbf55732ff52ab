using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using CalroZo.Sdk;
using FenraVex.Common;
using FenraVex.Core.Settings;
using ImGuiNET;
using log4net;

namespace FenraVex.Core
{
    /// <summary>Names and the companion application of a plugin, read from its library's attributes.</summary>
    public static class PluginNames
    {
        public sealed class LaunchTarget
        {
            private readonly string path;
            private readonly string arguments;

            public LaunchTarget(string path, string arguments)
            {
                this.path = path;
                this.arguments = arguments;
            }

            public string GetPath() => path;
            public string GetArguments() => arguments;
        }

        /// <summary>[PluginName] of the plugin class once loaded, else the library's file name.</summary>
        public static string DisplayName(PluginConfiguration plugin)
        {
            string named = PluginType(plugin)?.GetCustomAttribute<PluginNameAttribute>()?.Name;
            if (!string.IsNullOrWhiteSpace(named)) return named;
            return string.IsNullOrEmpty(plugin?.AssemblyFile) ? plugin?.PluginIdRaw ?? "?" : Path.GetFileNameWithoutExtension(plugin.AssemblyFile);
        }

        /// <summary>The application a plugin names with [PluginStandaloneApp], relative to its folder; no path when it names none.</summary>
        public static LaunchTarget GetLaunchTarget(PluginConfiguration plugin)
        {
            PluginStandaloneAppAttribute app = PluginType(plugin)?.GetCustomAttribute<PluginStandaloneAppAttribute>();
            if (app == null || string.IsNullOrWhiteSpace(app.ExecutablePath)) return new LaunchTarget(null, null);
            return new LaunchTarget(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(plugin.AssemblyFile) ?? "", app.ExecutablePath)), app.Arguments);
        }

        private static Type PluginType(PluginConfiguration plugin)
        {
            try
            {
                return plugin?.Assembly?.GetTypes().FirstOrDefault(each => each.GetCustomAttribute<PluginIdAttribute>() != null);
            }
            catch (ReflectionTypeLoadException)
            {
                return null;
            }
        }
    }

    public static class AssemblyExtensions
    {
        /// <summary>The bytes of an embedded resource; throws when the assembly has none of that name.</summary>
        public static byte[] GetResourceBytes(this Assembly assembly, string name)
        {
            using Stream stream = assembly.GetManifestResourceStream(name) ?? throw new FileNotFoundException("No embedded resource " + name);
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        public static string GetVersion(this Assembly assembly) =>
            assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion?.Split('+')[0]
            ?? assembly.GetName().Version?.ToString();

        public static string GetDescription(this Assembly assembly) => assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;
    }

    /// <summary>Names the plugin whose code is running on this thread in every log line it causes.</summary>
    public static class PluginLogContext
    {
        public static void Enter(string pluginName) => ThreadContext.Properties["plugin"] = pluginName;
        public static void Exit() => ThreadContext.Properties.Remove("plugin");
    }
}

namespace FenraVex.Platform
{
    /// <summary>Authenticode check of the native bridge library loaded in this process (Windows only; elsewhere it is never signed).</summary>
    internal static class DndplSignature
    {
        public static string Locate()
        {
            try
            {
                return Process.GetCurrentProcess().Modules.Cast<ProcessModule>()
                    .FirstOrDefault(each => string.Equals(Path.GetFileName(each.FileName), "dndpl.dll", StringComparison.OrdinalIgnoreCase))?.FileName;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Signed, untampered, and chained to the anchored FenraVex key (WinVerifyTrust).</summary>
        public static bool IsSigned(string path) => OperatingSystem.IsWindows() && QuavadorDungeoneeringHelper.InjectedDllTrust.VerifyFile(path);

        public static string GetSigner(string path)
        {
            try
            {
                using var certificate = new X509Certificate2(X509Certificate.CreateFromSignedFile(path));
                return certificate.GetNameInfo(X509NameType.SimpleName, false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool IsTrustedSigner(string signer) => !string.IsNullOrEmpty(signer) && signer.Contains("FenraVex", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Set once the client process begins to exit; the host's entry points then do nothing.</summary>
    internal static class ClientShutdown
    {
        private static volatile bool inProgress;
        private static int watching;

        public static void Watch()
        {
            if (System.Threading.Interlocked.Exchange(ref watching, 1) != 0) return;
            AppDomain.CurrentDomain.ProcessExit += (_, _) => inProgress = true;
        }

        public static bool IsInProgress() => inProgress;
    }

    /// <summary>The pointer to the client's hotbar table, as the native bridge last reported it.</summary>
    internal static class HotbarBridge
    {
        public static nint Pointer { get; private set; }

        public static void SetPointer(nint pointer) => Pointer = pointer;
    }
}

namespace FenraVex.Ui
{
    internal static partial class StyleScaling
    {
        /// <summary>Scales the style's sizes from the first style seen (colours kept) and sets the font scale; only on change.</summary>
        public static unsafe void Apply(float ui, float font)
        {
            ImGuiStylePtr style = ImGui.GetStyle();
            if (!_captured)
            {
                _baseStyle = *style.NativePtr;
                _captured = true;
            }

            if (ui != _lastScale && ui > 0f)
            {
                ImGuiStyle scaled = _baseStyle;
                for (int i = 0; i < (int)ImGuiCol.COUNT; i++)
                    (&scaled.Colors_0)[i] = style.Colors[i];
                *style.NativePtr = scaled;
                style.ScaleAllSizes(ui);
                _lastScale = ui;
            }

            if (font != _lastFontScale && font > 0f)
            {
                ImGui.GetIO().FontGlobalScale = font;
                _lastFontScale = font;
            }
        }
    }

    /// <summary>The host's base palette, put on each ImGui context once before anything is drawn.</summary>
    internal static class StylePalette
    {
        private static IntPtr styledContext;

        public static void Apply(FenraVexConfig config)
        {
            IntPtr context = ImGui.GetCurrentContext();
            if (context == styledContext) return;
            styledContext = context;
            ImGui.StyleColorsDark();
            ImGuiStylePtr style = ImGui.GetStyle();
            style.WindowRounding = 6f;
            style.FrameRounding = 4f;
            style.GrabRounding = 4f;
        }
    }
}

namespace FenraVex.Hotkeys
{
    /// <summary>The bar-toggle chord, held down, shows a hidden toolbar for as long as it is held.</summary>
    internal static class ToolbarReveal
    {
        public static bool IsHeld(System.Collections.Generic.IReadOnlyList<HotkeyBinding> hotkeys)
        {
            HotkeyBinding binding = hotkeys?.FirstOrDefault(each => each != null && each.Action == nameof(HotkeyAction.ToggleToolbar));
            if (binding == null || !binding.IsBound) return false;
            ImGuiIOPtr io = ImGui.GetIO();
            return ImGui.IsKeyDown((ImGuiKey)binding.Key) && io.KeyCtrl == binding.Ctrl && io.KeyShift == binding.Shift && io.KeyAlt == binding.Alt;
        }
    }
}
