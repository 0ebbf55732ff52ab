using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk;
using FenraVex.Common;
using FenraVex.Implementation;
using FenraVex.Plugins;
using ImGuiNET;
using log4net;

namespace FenraVex.Plugins
{
    /// <summary>What the toolbar shows and toggles for one plugin.</summary>
    internal interface IToolbarHelper
    {
        string Name { get; }
        bool IsVisible { get; set; }
        bool HasUpdate { get; }
        IntPtr IconTexture { get; }
        string IconText { get; }
        /// <summary>The plugin whose window the button toggles; null while it is not loaded.</summary>
        IPlugin Window { get; }
    }
}

namespace FenraVex.Interaction
{
    /// <summary>
    /// The plugins' windows this frame: which plugin drew which top-level ImGui windows (from the Begin counts around
    /// each plugin's ImGui_Render), and the actions the toolbar and the hotkeys take on them and on the bar.
    /// </summary>
    internal sealed class WindowStack : HudRenderer
    {
        private static readonly ILog Log = LogManager.GetLogger("WindowStack");

        private readonly Action toggleSettings;
        private readonly WindowOwnerMap<IToolbarHelper> owners = new WindowOwnerMap<IToolbarHelper>();
        private readonly List<IToolbarHelper> drawn = new List<IToolbarHelper>();
        private List<IToolbarHelper> lastFrame = new List<IToolbarHelper>();
        private readonly List<IToolbarHelper> hiddenByToggle = new List<IToolbarHelper>();
        private bool bridgeWindows = true;
        private int ownBegins;

        public WindowStack(Action toggleSettings)
        {
            this.toggleSettings = toggleSettings;
        }

        /// <summary>True after "hide all" until the hidden plugins are shown again.</summary>
        public bool AllPluginsHidden => hiddenByToggle.Count > 0;

        public void BeginFrame()
        {
            owners.Clear();
            drawn.Clear();
        }

        public void EndFrame()
        {
            lastFrame = drawn.ToList();
        }

        /// <summary>Begin calls so far this frame, as the native bridge counts them; a running count where there is no bridge.</summary>
        public int Depth()
        {
            if (bridgeWindows)
            {
                try
                {
                    return ImGuiWindowInterop.BeginCount();
                }
                catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
                {
                    Log.Info("The native bridge does not report ImGui windows; the last plugin drawn counts as topmost.");
                    bridgeWindows = false;
                }
            }

            return ++ownBegins;
        }

        /// <summary>Records that the Begin calls between the two depths were the plugin's.</summary>
        public void Balance(IToolbarHelper plugin, int before, int after)
        {
            owners.Add(plugin, before, after);
            if (!drawn.Contains(plugin)) drawn.Add(plugin);
        }

        /// <summary>The front-most visible plugin: by the bridge's window order, else the last one drawn.</summary>
        private IToolbarHelper Topmost()
        {
            if (bridgeWindows)
            {
                try
                {
                    List<WindowOwner<IToolbarHelper>> windows = owners.Resolve(ImGuiWindowInterop.VisibleRootWindows());
                    return WindowOwnerMap<IToolbarHelper>.FindFirst(windows, each => each.IsVisible);
                }
                catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
                {
                    bridgeWindows = false;
                }
            }

            return lastFrame.LastOrDefault(each => each.IsVisible);
        }

        public void ToggleAllPlugins()
        {
            if (AllPluginsHidden)
            {
                foreach (IToolbarHelper helper in hiddenByToggle) helper.IsVisible = true;
                hiddenByToggle.Clear();
                return;
            }

            foreach (IToolbarHelper helper in lastFrame.Where(each => each.IsVisible))
            {
                helper.IsVisible = false;
                hiddenByToggle.Add(helper);
            }
        }

        /// <summary>Lets the plugin reset its own UI; when it does not, its windows are reset through the bridge.</summary>
        public void ResetUi(IToolbarHelper helper)
        {
            if (helper == null) return;
            if (PluginUiReset.TryReset(helper.Window)) return;
            if (!bridgeWindows) return;
            try
            {
                List<WindowOwner<IToolbarHelper>> windows = owners.Resolve(ImGuiWindowInterop.VisibleRootWindows());
                foreach (uint id in WindowOwnerMap<IToolbarHelper>.IdsOf(windows, helper))
                    ImGuiWindowInterop.ResetWindow(id);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                bridgeWindows = false;
            }
        }

        /// <summary>Puts the bar back at its default place, shown and undocked.</summary>
        public void ResetBar(SubscriptionConfig subscription, FenraVexConfig config)
        {
            if (subscription == null) return;
            var defaults = new SubscriptionConfig();
            subscription.ToolbarLocation = defaults.ToolbarLocation;
            subscription.ToolbarDockEdge = defaults.ToolbarDockEdge;
            subscription.ToolbarVisible = true;
            ConfigStore.Save(config, null);
        }

        public void HideBar(SubscriptionConfig subscription, FenraVexConfig config)
        {
            if (subscription == null || !CanHideBar(config)) return;
            subscription.ToolbarVisible = false;
            ConfigStore.Save(config, null);
        }

        /// <summary>The bar may be hidden only while a hotkey can bring it (or the settings) back.</summary>
        public static bool CanHideBar(FenraVexConfig config) => HotkeyGuard.AnyLifelineBound(config?.Hotkeys);

        public override void HandleHotkey(HotkeyAction action, SubscriptionConfig subscription, FenraVexConfig config)
        {
            switch (action)
            {
                case HotkeyAction.ToggleSettings:
                    toggleSettings?.Invoke();
                    break;
                case HotkeyAction.HideTopmostPlugin:
                    IToolbarHelper topmost = Topmost();
                    if (topmost != null) topmost.IsVisible = false;
                    break;
                case HotkeyAction.ToggleAllPlugins:
                    ToggleAllPlugins();
                    break;
                case HotkeyAction.ToggleToolbar:
                    if (subscription == null) break;
                    if (subscription.ToolbarVisible) HideBar(subscription, config);
                    else
                    {
                        subscription.ToolbarVisible = true;
                        ConfigStore.Save(config, null);
                    }
                    break;
                case HotkeyAction.ResetToolbar:
                    ResetBar(subscription, config);
                    break;
                case HotkeyAction.ResetTopmostPluginUi:
                    ResetUi(Topmost());
                    break;
            }
        }
    }
}
