/*
 * Keeps the process-wide list of plugins and a derived runtime order, and drives enabling,
 * disabling, removing and reordering them. Each change is mirrored into the global plugin
 * configuration and the subscription's enabled map, then saved through ConfigStore. Initialize
 * must run first, because it sets the host and subscription config that later calls use. The list
 * and the order are swapped under one lock and are rebuilt as new lists rather than edited, so a
 * reader holding Plugins or OrderedPlugins keeps a stable snapshot. Startup, re-scan and enable
 * hand plugins to PluginUpdateWatcher for a background update check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FenraVex.Common;
using FenraVex.Core.Settings;
using log4net;

namespace FenraVex.Core
{
    internal sealed class PluginManager
    {
        private static readonly ILog Log = LogManager.GetLogger("PluginManager");
        /// <summary>
        /// Created eagerly; _host and _subscriptionConfig stay null until Initialize sets them.
        /// </summary>
        private static readonly PluginManager _Instance = new PluginManager();

        /// <summary>
        /// Guards swaps of _plugins and _runtimeOrder; the two properties read without it and rely
        /// on the lists being replaced, not edited in place.
        /// </summary>
        private readonly object _stateLock = new object();
        private List<Plugin> _plugins = new List<Plugin>();
        /// <summary>
        /// Holds the subset of _plugins that PluginCatalog does not exclude, sorted by
        /// m_base.Order; it is rebuilt after every change to the list or to an order.
        /// </summary>
        private List<Plugin> _runtimeOrder = new List<Plugin>();
        private Program _host;
        private SubscriptionConfig _subscriptionConfig;

        public static PluginManager Instance
        {
            get { return _Instance; }
        }

        public IReadOnlyList<Plugin> Plugins
        {
            get { return _plugins; }
        }

        public IReadOnlyList<Plugin> OrderedPlugins
        {
            get { return _runtimeOrder; }
        }

        public void Initialize(Program host, SubscriptionConfig subscriptionConfig, List<Plugin> discoveredPlugins)
        {
            _host = host;
            _subscriptionConfig = subscriptionConfig;

            List<Plugin> snapshot;
            lock (_stateLock)
            {
                // A null list becomes an empty one, so later lookups never meet null.
                _plugins = discoveredPlugins ?? new List<Plugin>();
                RebuildRuntimeOrder();
                snapshot = _runtimeOrder.ToList();
            }

            // Runs without being awaited, so Initialize returns before any network call;
            // CheckOnceAsync catches failures per plugin.
            Task.Run(() => PluginUpdateWatcher.CheckOnceAsync(snapshot));
        }

        public void RefreshFromConfig()
        {
            var configuration = Program.Config();
            // Nothing is re-scanned until a configuration has been loaded.
            if (configuration == null)
                return;

            // The catalog is synced with the configuration before its ordered plugin
            // configurations are read.
            PluginCatalog.SyncPluginTable(configuration);

            List<Plugin> discoveredPlugins;
            lock (_stateLock)
            {
                // Plugins are matched by PluginIdRaw, and an existing Plugin object is kept and
                // given the fresh configuration. Tracked plugins that no longer appear in the
                // configuration are not dropped here.
                foreach (var configuredPlugin in PluginCatalog.OrderedPluginConfigurations(configuration, _subscriptionConfig?.SubscriptionKey))
                {
                    var plugin = _plugins.FirstOrDefault(existing => existing.m_base.PluginIdRaw == configuredPlugin.PluginIdRaw);
                    if (plugin == null)
                    {
                        plugin = new Plugin();
                        // Builds a new list instead of calling Add, so readers of Plugins keep the
                        // previous snapshot.
                        _plugins = new List<Plugin>(_plugins) { plugin };
                        Log.Info($"Re-scan discovered new plugin {PluginText.ToCanonicalConnectionString(configuredPlugin)}.");
                    }

                    plugin.m_base = configuredPlugin;
                    // Only a plugin with no loaded instance is reset; a loaded one keeps its
                    // instance across the re-scan.
                    if (plugin.m_ins == null)
                        plugin.Reset_Plugin();
                }

                RebuildRuntimeOrder();
                discoveredPlugins = _runtimeOrder.ToList();
            }

            Log.Info($"Re-scan complete - {_plugins.Count} plugins tracked.");
            // Cached channel versions are compared against the installed ones first, and then the
            // channels are queried again.
            StartUpdateChecks(discoveredPlugins);
        }

        public void EnablePlugin(Plugin plugin)
        {
            // Returns only when the plugin is both active and loaded; an active flag with no
            // instance still goes through a full load.
            if (plugin.IsActive && plugin.m_ins != null)
                return;

            string sPluginId = plugin.m_base.PluginIdRaw;
            plugin.IsActive = true;
            plugin.m_base.Enabled = true;
            var globalPluginConfig = Program.Config().GlobalPlugins
                .FirstOrDefault(cfg => cfg.PluginIdRaw == sPluginId);
            if (globalPluginConfig != null)
                globalPluginConfig.Enabled = true;

            if (_subscriptionConfig != null)
                _subscriptionConfig.PluginEnabled[sPluginId] = true;
            // The enabled state is saved before the load is attempted; the failure branch below
            // reverts it and saves again.
            ConfigStore.Save(Program.Config(), null);

            // Any path that leaves the plugin not loaded rolls the just-set
            // enabled state back and persists it.
            bool failed;
            try
            {
                failed = !plugin.Load_Plugin();
            }
            catch (Exception ex)
            {
                Log.Warn($"Plugin {sPluginId} failed to load; rolling back.", ex);
                plugin.Error_Message = ex.Message;
                failed = true;
            }

            if (!failed)
            {
                try
                {
                    // Prefers the managed update's install path and falls back to the folder of
                    // the assembly file.
                    string installPath = plugin.ManagedUpdate?.InstallPath
                        ?? Path.GetDirectoryName(plugin.m_base.AssemblyFile);
                    _host.Initialize_Plugin(plugin.m_ins, installPath);
                }
                catch (Exception ex)
                {
                    Log.Warn($"Plugin {sPluginId} failed to initialize; rolling back.", ex);
                    failed = true;
                }
            }

            if (failed)
            {
                if (plugin.m_ins != null)
                {
                    // Stop is tried only when an instance exists, and its exceptions are swallowed
                    // so that the unload and the rollback always run.
                    try { _host.Stop_Plugin(plugin.m_ins); } catch {}
                }

                plugin.Unload_Plugin();
                plugin.Reset_Plugin();
                plugin.IsActive = false;
                // IsFailed keeps the plugin out of MovePlugin's reorder list until a later
                // successful enable clears it.
                plugin.IsFailed = true;

                if (globalPluginConfig != null)
                    globalPluginConfig.Enabled = false;
                if (_subscriptionConfig != null)
                    _subscriptionConfig.PluginEnabled[sPluginId] = false;
                ConfigStore.Save(Program.Config(), null);
            }
            else
            {
                plugin.IsFailed = false;
            }
            // Runs on success and on failure alike.
            StartUpdateChecks(new[] { plugin });
        }

        private static void StartUpdateChecks(IReadOnlyList<Plugin> plugins)
        {
            PluginUpdateWatcher.RefreshInstalledVersions(plugins);
            Task.Run(() => PluginUpdateWatcher.CheckOnceAsync(plugins));
        }

        public void DisablePlugin(Plugin plugin)
        {
            // Returns only when the plugin is inactive and unloaded; either condition alone still
            // triggers a full disable.
            if (!plugin.IsActive && plugin.m_ins == null)
                return;

            string sPluginId = plugin.m_base.PluginIdRaw;
            plugin.IsActive = false;
            plugin.m_base.Enabled = false;
            var globalPluginConfig = Program.Config().GlobalPlugins
                .FirstOrDefault(cfg => cfg.PluginIdRaw == sPluginId);
            if (globalPluginConfig != null)
                globalPluginConfig.Enabled = false;

            if (_subscriptionConfig != null)
                _subscriptionConfig.PluginEnabled[sPluginId] = false;
            // The disabled state is saved before Stop_Plugin runs, so if Stop throws, it stays
            // saved while Unload and Reset are skipped.
            ConfigStore.Save(Program.Config(), null);
            if (plugin.m_ins != null)
                _host.Stop_Plugin(plugin.m_ins);
            plugin.Unload_Plugin();
            plugin.Reset_Plugin();
        }

        public bool EnablePluginTry(Plugin plugin)
        {
            if (plugin == null)
                return false;
            try
            {
                EnablePlugin(plugin);
                // Returns IsActive rather than true, because EnablePlugin reports a failed load or
                // initialize by clearing IsActive, not by throwing.
                return plugin.IsActive;
            }
            catch (Exception ex)
            {
                Log.Error($"Enabling {plugin.m_base?.PluginIdRaw} failed.", ex);
                plugin.Error_Message = ex.Message;
                plugin.IsActive = false;
                plugin.IsFailed = true;
                return false;
            }
        }

        public bool DisablePluginTry(Plugin plugin)
        {
            if (plugin == null)
                return false;
            try
            {
                DisablePlugin(plugin);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Disabling {plugin.m_base?.PluginIdRaw} failed.", ex);
                plugin.Error_Message = ex.Message;
                return false;
            }
        }

        public bool RemovePluginTry(Plugin plugin)
        {
            if (plugin == null)
                return false;
            try
            {
                RemovePlugin(plugin);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Removing {plugin.m_base?.PluginIdRaw} failed.", ex);
                plugin.Error_Message = ex.Message;
                return false;
            }
        }

        public bool MoveEarly(Plugin plugin)
        {
            return Move(plugin, true);
        }

        public bool MoveLater(Plugin plugin)
        {
            return Move(plugin, false);
        }

        private bool Move(Plugin plugin, bool bEarly)
        {
            if (plugin == null)
                return false;
            try
            {
                MovePlugin(plugin, bEarly);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Reordering {plugin.m_base?.PluginIdRaw} failed.", ex);
                plugin.Error_Message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Calls MovePlugin directly, so exceptions reach the caller instead of being logged.
        /// </summary>
        public void MoveEarly_BETA(Plugin plugin)
        {
            MovePlugin(plugin, true);
        }

        public void MoveLater_BETA(Plugin plugin)
        {
            MovePlugin(plugin, false);
        }

        private void MovePlugin(Plugin plugin, bool bEarly)
        {
            lock (_stateLock)
            {
                // Only non-failed plugins take part, sorted again by Order, so a move skips over
                // failed ones. With A=1, B=2 (failed) and C=3, moving C earlier swaps it with A,
                // giving C=1, B=2, A=3.
                var active = _runtimeOrder
                    .Where(existing => !existing.IsFailed)
                    .OrderBy(existing => existing.m_base.Order)
                    .ToList();
                int activeIndex = active.FindIndex(existing =>
                    existing.m_base.PluginIdRaw == plugin.m_base.PluginIdRaw);
                // A plugin that is failed, excluded or unknown is left unchanged.
                if (activeIndex < 0)
                    return;

                int swapIndex = bEarly ? activeIndex - 1 : activeIndex + 1;
                // A plugin already first (early) or last (later) is not moved.
                if (swapIndex < 0 || swapIndex >= active.Count)
                    return;

                var selected = active[activeIndex].m_base;
                var neighbor = active[swapIndex].m_base;
                (selected.Order, neighbor.Order) = (neighbor.Order, selected.Order);

                // Copies each new Order to the GlobalPlugins entry with the same id, if one
                // exists.
                PersistRuntimeOrder(selected);
                PersistRuntimeOrder(neighbor);
                RebuildRuntimeOrder();
            }

            // Reached only when a swap happened, because the early returns leave the method inside
            // the lock.
            ConfigStore.Save(Program.Config(), null);
        }

        private static void PersistRuntimeOrder(PluginConfiguration plugin)
        {
            var globalPlugin = Program.Config().GlobalPlugins
                .FirstOrDefault(candidate => candidate.PluginIdRaw == plugin.PluginIdRaw);
            if (globalPlugin != null)
                globalPlugin.Order = plugin.Order;
        }

        public void RemovePlugin(Plugin plugin)
        {
            // Disabling first stops and unloads the instance and saves its disabled state before
            // its configuration entries are deleted.
            DisablePlugin(plugin);

            string sPluginId = plugin.m_base.PluginIdRaw;
            Program.Config().GlobalPlugins.RemoveAll(cfg => cfg.PluginIdRaw == sPluginId);
            // Clears the id from every account's enabled map, not just the current subscription's.
            foreach (var sc in Program.Config().Accounts)
                sc.PluginEnabled.Remove(sPluginId);
            ConfigStore.Save(Program.Config(), null);

            lock (_stateLock)
            {
                var remaining = new List<Plugin>(_plugins);
                remaining.Remove(plugin);
                _plugins = remaining;
                RebuildRuntimeOrder();
            }
        }

        private void RebuildRuntimeOrder()
        {
            // Callers must hold _stateLock. OrderBy is stable, so plugins with equal Order keep
            // their _plugins order.
            _runtimeOrder = _plugins
                .Where(plugin => !PluginCatalog.IsExcludedFromRuntimeOrder(plugin.m_base))
                .OrderBy(plugin => plugin.m_base.Order)
                .ToList();
        }
    }
}
