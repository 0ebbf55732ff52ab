using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using FenraVex.Common;
using FenraVex.Common.Configuration;
using FenraVex.Core.Settings;

namespace FenraVex.Core
{
    /// <summary>Folders the host reads beside its own library.</summary>
    public static class DhPaths
    {
        public static string GetPluginsFolder(string hostDirectory) => Path.Combine(DhDataRoot.For(hostDirectory), "plugins");

        public static string GetThemeFolder(string hostDirectory) => DhDataRoot.For(hostDirectory);

        public static string GetConfigFolder(string hostDirectory) => DhDataRoot.For(hostDirectory);
    }

    /// <summary>
    /// The plugin table: <see cref="FenraVexConfig.GlobalPlugins"/> kept in step with the plugins folder (one folder per
    /// plugin, its library marked with [PluginId]), and the per-account view of it.
    /// </summary>
    public static class PluginCatalog
    {
        /// <summary>Assemblies a plugin always gets from the host, so plugin and host share their types.</summary>
        public static readonly HashSet<string> HostProvidedAssemblies = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "CalroZo.Sdk", "FenraVex", "FenraVex.Common", "ImGui.NET", "log4net", "Newtonsoft.Json"
        };

        public static string PluginsFolder { get; set; } =
            DhPaths.GetPluginsFolder(Path.GetDirectoryName(typeof(PluginCatalog).Assembly.Location));

        /// <summary>Adds a row for each plugin library found in the plugins folder; rows of vanished files stay (shown as missing).</summary>
        public static void SyncPluginTable(FenraVexConfig config)
        {
            if (!Directory.Exists(PluginsFolder)) return;
            foreach (string folder in Directory.GetDirectories(PluginsFolder).OrderBy(each => each, StringComparer.Ordinal))
            {
                foreach (string dll in Directory.GetFiles(folder, "*.dll").OrderBy(each => each, StringComparer.Ordinal))
                {
                    string id = PluginAssemblyVerifier.GetPluginId(dll);
                    if (string.IsNullOrEmpty(id)) continue;
                    PluginConfiguration row = config.GlobalPlugins.FirstOrDefault(each => each.PluginIdRaw == id);
                    if (row == null)
                        config.GlobalPlugins.Add(new PluginConfiguration
                        {
                            PluginIdRaw = id,
                            AssemblyFile = dll,
                            Enabled = true,
                            Order = config.GlobalPlugins.Count == 0 ? 0 : config.GlobalPlugins.Max(each => each.Order) + 1
                        });
                    else
                        row.AssemblyFile = dll;
                }
            }
        }

        /// <summary>Copies of the table's rows in order, each enabled as the account says (the table's flag when it says nothing).</summary>
        public static List<PluginConfiguration> OrderedPluginConfigurations(FenraVexConfig config, string subscriptionKey)
        {
            SubscriptionConfig account = config.Accounts.FirstOrDefault(each => each.SubscriptionKey == subscriptionKey);
            return config.GlobalPlugins
                .Where(each => !IsExcludedFromRuntimeOrder(each))
                .OrderBy(each => each.Order)
                .Select(each =>
                {
                    var copy = (PluginConfiguration)each.Clone();
                    if (account != null && account.PluginEnabled.TryGetValue(each.PluginIdRaw, out bool enabled))
                        copy.Enabled = enabled;
                    return copy;
                })
                .ToList();
        }

        public static bool IsExcludedFromRuntimeOrder(PluginConfiguration plugin) => string.IsNullOrEmpty(plugin?.PluginIdRaw);
    }

    public static class EffectivePlugins
    {
        /// <summary>The account's plugin list after the table has been synced with the plugins folder.</summary>
        public static List<PluginConfiguration> For(FenraVexConfig config, string subscriptionKey)
        {
            PluginCatalog.SyncPluginTable(config);
            ConfigStore.Save(config, null);
            return PluginCatalog.OrderedPluginConfigurations(config, subscriptionKey);
        }
    }

    public static class PluginText
    {
        public static string ToCanonicalConnectionString(PluginConfiguration plugin) =>
            $"Id={plugin.PluginIdRaw};File={plugin.AssemblyFile};Order={plugin.Order};Enabled={plugin.Enabled}";
    }

    /// <summary>The ImGui window layout (imgui.ini text) of one account, kept in its own file.</summary>
    public sealed class AccountLayoutStore
    {
        private readonly string path;
        private readonly string sharedIniPath;

        public AccountLayoutStore(string folder, string subscriptionKey, string sharedIniPath)
        {
            string name = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(subscriptionKey ?? ""))).Substring(0, 16);
            path = Path.Combine(folder, name + ".ini");
            this.sharedIniPath = sharedIniPath;
        }

        /// <summary>The account's layout; before it has one, the client's shared imgui.ini; null when neither exists.</summary>
        public string Load()
        {
            if (File.Exists(path)) return File.ReadAllText(path);
            return sharedIniPath != null && File.Exists(sharedIniPath) ? File.ReadAllText(sharedIniPath) : null;
        }

        public void Save(string ini)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, ini ?? "");
        }
    }
}
