using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CalroZo.Sdk;
using FenraVex.Common.Trust;
using FenraVex.Core.Settings;
using FenraVex.Plugins;
using ImGuiNET;
using log4net;

namespace FenraVex.Core
{
    /// <summary>Where a managed install put a plugin, when it was not installed beside its library.</summary>
    internal sealed class ManagedUpdate
    {
        public string InstallPath { get; set; }
    }

    /// <summary>
    /// One plugin of the table (PluginContainer to the host's frame code): its library loaded into its own collectible
    /// <see cref="UserAssemblyContext"/> after the trust gate and the assembly verifier have passed it, and its
    /// <see cref="IPlugin"/> instance. It is the toolbar's helper for that plugin.
    /// </summary>
    internal sealed class Plugin : IToolbarHelper
    {
        private static readonly ILog Log = LogManager.GetLogger("Plugin");
        private static readonly Lazy<IPluginTrustGate> RuntimeGate = new Lazy<IPluginTrustGate>(() =>
            PluginTrustGate.ForRuntime(Path.GetDirectoryName(typeof(Plugin).Assembly.Location)));

        public PluginConfiguration m_base;
        public IPlugin m_ins;
        public bool IsActive;
        public bool IsFailed;
        public string Error_Message;
        public string LatestVersion;
        public bool UpdateAvailable;
        public ManagedUpdate ManagedUpdate;

        private UserAssemblyContext context;
        private bool authFailed;
        private bool started;
        private IntPtr iconTexture;
        private bool iconLoaded;

        public void Bind(PluginConfiguration configuration)
        {
            m_base = configuration;
            IsActive = configuration.Enabled;
        }

        public PluginConfiguration GetConfiguration() => m_base;
        /// <summary>The instance to run; a disabled plugin's instance is not handed out.</summary>
        public IPlugin GetPlugin() => m_base != null && m_base.Enabled ? m_ins : null;
        public bool IsAssemblyLoaded() => m_ins != null;
        public bool HasFailed() => IsFailed;
        public void SetFailed(bool failed) => IsFailed = failed;
        public void SetStarted(bool value) => started = value;
        public bool IsStarted() => started;
        public bool IsEnabled() => m_base.Enabled;
        public bool IsMissing() => string.IsNullOrEmpty(m_base.AssemblyFile) || !File.Exists(m_base.AssemblyFile);
        public bool IsAuthFailed() => authFailed;
        public string GetLastError() => Error_Message;
        public string GetDisplayName() => PluginNames.DisplayName(m_base);
        public string GetDirectory() => ManagedUpdate?.InstallPath ?? Path.GetDirectoryName(m_base.AssemblyFile);
        /// <summary>A plugin that is the front of a separate application (it names one to launch).</summary>
        public bool IsExternal() => PluginNames.GetLaunchTarget(m_base).GetPath() != null;

        public string Describe() => $"{GetDisplayName()} ({m_base?.PluginIdRaw})";

        /// <summary>Loads the library when the trust gate passes it; a refusal marks the row and is not an error.</summary>
        public bool LoadAssembly()
        {
            if (m_ins != null) return true;
            if (IsMissing())
            {
                Error_Message = "The plugin's library is missing: " + m_base.AssemblyFile;
                return false;
            }

            PluginTrustVerdict verdict;
            try
            {
                verdict = RuntimeGate.Value.Evaluate(m_base.AssemblyFile, m_base.PluginIdRaw);
            }
            catch (Exception e)
            {
                verdict = PluginTrustVerdict.Refuse(e.Message, Path.GetDirectoryName(m_base.AssemblyFile));
            }

            if (!verdict.Allowed)
            {
                Refuse(verdict.Reason);
                return false;
            }

            return LoadVerified(verdict);
        }

        /// <summary>The accepted path, from a verdict that allows the library: what the gate's checks lead to.</summary>
        internal bool LoadVerified(PluginTrustVerdict verdict)
        {
            m_base.Validated = true;
            m_base.Incompatible = false;
            authFailed = false;
            string dll = m_base.AssemblyFile;
            string folder = Path.GetDirectoryName(dll);
            try
            {
                var gate = new ManifestGate(verdict.Manifest, folder);
                if (!gate.IsResolvable(dll))
                    return Fail(Path.GetFileName(dll) + " is not in this plugin's signed bundle manifest with matching contents.");

                context = new UserAssemblyContext(folder, gate);
                Assembly assembly;
                using (var stream = new FileStream(dll, FileMode.Open, FileAccess.Read))
                {
                    if (!PluginAssemblyVerifier.IsSafe(stream, PluginAssemblyVerifier.VerificationMode.Plugin))
                        return Fail(Path.GetFileName(dll) + ": " + PluginAssemblyVerifier.SecurityViolationMessage + ".");
                    stream.Position = 0;
                    assembly = context.LoadFromStream(stream);
                }

                Type type = assembly.GetTypes().FirstOrDefault(each =>
                    typeof(IPlugin).IsAssignableFrom(each) && !each.IsAbstract && !each.IsInterface);
                if (type == null)
                    return Fail(Path.GetFileName(dll) + " holds no plugin class.");

                m_base.Assembly = assembly;
                m_base.AuthorDisplay ??= verdict.Entitlement?.AuthorName;
                m_ins = (IPlugin)Activator.CreateInstance(type);
                IsFailed = false;
                Error_Message = null;
                return true;
            }
            catch (Exception e)
            {
                Log.Error("Loading " + dll + " failed.", e);
                return Fail(e.InnerException?.Message ?? e.Message);
            }
        }

        private void Refuse(string reason)
        {
            m_base.Validated = false;
            // A library whose signature or .pem does not match is an authentication failure; every other refusal
            // (no entitlement, revoked, expired, another machine) means the plugin is not authorized here.
            bool signature = reason != null && (reason.Contains(".pem", StringComparison.OrdinalIgnoreCase)
                || reason.Contains("signature", StringComparison.OrdinalIgnoreCase));
            authFailed = signature;
            m_base.Incompatible = !signature;
            m_base.IncompatibleReason = reason;
            IsFailed = true;
            Log.Warn($"{Describe()} refused: {reason}");
        }

        private bool Fail(string message)
        {
            Error_Message = message;
            Unload_Plugin();
            return false;
        }

        public bool Load_Plugin() => LoadAssembly();

        /// <summary>Drops the instance and releases the plugin's load context.</summary>
        public void Unload_Plugin()
        {
            try { m_ins?.Dispose(); }
            catch (Exception e) { Log.Warn("Dispose of " + Describe() + " threw.", e); }
            m_ins = null;
            started = false;
            ReleaseIcon();
            context?.Unload();
            context = null;
        }

        /// <summary>Back to the unloaded state: no instance, no error, not failed.</summary>
        public void Reset_Plugin()
        {
            m_ins = null;
            started = false;
            IsFailed = false;
            Error_Message = null;
            IsActive = m_base?.Enabled ?? false;
        }

        public void EnsureIcon()
        {
            if (iconLoaded || m_ins == null) return;
            iconLoaded = true;
            try
            {
                byte[] image = m_ins.ToolbarImage;
                if (image != null && image.Length > 0)
                    iconTexture = ImGui.LoadTexture(image);
            }
            catch (Exception e)
            {
                Log.Debug("No toolbar icon for " + Describe(), e);
            }
        }

        public IntPtr GetIconTexture() => iconTexture;

        private void ReleaseIcon()
        {
            if (iconTexture != IntPtr.Zero) ImGui.ReleaseTexture(iconTexture);
            iconTexture = IntPtr.Zero;
            iconLoaded = false;
        }

        // IToolbarHelper
        public string Name => GetDisplayName();
        public bool HasUpdate => UpdateAvailable;
        public IntPtr IconTexture => iconTexture;
        public string IconText => string.IsNullOrEmpty(Name) ? "?" : Name.Substring(0, 1).ToUpperInvariant();
        public IPlugin Window => m_ins;

        public bool IsVisible
        {
            get
            {
                try { return m_ins != null && m_ins.WindowVisible; }
                catch { return false; }
            }
            set
            {
                try { if (m_ins != null) m_ins.WindowVisible = value; }
                catch (Exception e) { Log.Warn("Setting the window of " + Describe() + " threw.", e); }
            }
        }
    }
}
