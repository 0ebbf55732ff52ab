/*
 * The plugin's ImGui surface as AAF drives it: the settings window (UIRenderer) and, on the leader,
 * one hireling bar per follower with its name, vitals and the hotbar chosen in the trigger editor.
 * Clicking a slot plays it on that follower. Also the texture caches for the follower icons and
 * the small helpers the window calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Reflection;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using ImGuiNET;

namespace AutoFollow.UI
{
    internal static class PluginWindow
    {
        /// <summary>The follower bars are the plugin's toolbars; they need a character and the provider.</summary>
        public static void RenderToolbar()
        {
            var game = AAF.Game();
            if (game != null)
                UIRenderer.RenderHirelingBars(game);
        }

        public static void RenderWindow()
        {
            var game = AAF.Game();
            if (game != null)
                UIRenderer.Render(game);
        }

        public static void Close()
        {
            if (AAF.Instance != null)
                AAF.Instance.WindowVisible = false;
            UIRenderer.OpenTriggerEditor(0);
            UIRenderer.PendingKeyCapture = null;
            UIRenderer.CapturingHotkey = HotkeyAction.None;
        }
    }

    internal static class HirelingBars
    {
        private const float SlotSize = 36f;
        private static bool texturesTried;

        public static void Render(ulong characterId)
        {
            var leader = AAF.Character;
            if (leader == null || !leader.ShowFollowerHotbars)
                return;
            var followers = FollowerData.Characters().Where(b => b.IsValid() && b.LeaderId() == characterId).ToList();
            if (followers.Count == 0)
                return;
            LoadTextures();
            var icons = FollowerData.HotbarData();
            foreach (var follower in followers)
                RenderBar(characterId, leader, follower, icons.FirstOrDefault(s => s.CharacterId == follower.Id()));
        }

        private static void LoadTextures()
        {
            if (texturesTried)
                return;
            texturesTried = true;
            try
            {
                UiTextures.Load();
            }
            catch (Exception ex)
            {
                AAF.Log.Warn($"Hireling bar images could not be loaded: {ex.Message}");
            }
        }

        private static void RenderBar(ulong characterId, LeaderSettings leader, FollowerBeacon follower, HotbarIconSet icons)
        {
            ulong id = follower.Id();
            var entry = leader.Followers?.FirstOrDefault(f => f.CharacterId == id);
            var rendered = entry?.Hotbars?.FirstOrDefault(h => h.Render);
            var location = BarLocationConfig.GetBarLocation(characterId, id);
            ImGui.SetNextWindowPos(new Vector2(location.Location.X, location.Location.Y), ImGuiCond.FirstUseEver);
            if (ImGui.Begin($"##hireling_{id:X16}", ImGuiWindowFlags.NoTitleBar | ImGuiWindowFlags.AlwaysAutoResize | ImGuiWindowFlags.NoScrollbar))
            {
                // A bar without a rendered hotbar always shows the name and vitals, as it has nothing else.
                if (leader.ShowNameAndVitals || rendered == null)
                {
                    ImGui.Text(follower.Name() ?? $"0x{id:X16}");
                    Vital(follower.HitPoints(), follower.MaxHitPoints(), new Vector4(0.8f, 0.15f, 0.15f, 1f));
                    Vital(follower.SpellPoints(), follower.MaxSpellPoints(), new Vector4(0.2f, 0.35f, 0.9f, 1f));
                }
                if (rendered != null)
                {
                    HotbarIcons bar = null;
                    icons?.Bars?.TryGetValue(rendered.Index, out bar);
                    for (int slot = 0; slot < 10; slot++)
                    {
                        if (slot > 0)
                            ImGui.SameLine();
                        HotbarIcon icon = null;
                        bar?.Slots?.TryGetValue(slot, out icon);
                        nint texture = icon?.Png != null ? IconTextures.Get(icon) : UiTextures.HotbarEmpty;
                        bool clicked = texture != nint.Zero
                            ? ImGui.ImageButton($"##s{id:X16}_{slot}", texture, new Vector2(SlotSize, SlotSize))
                            : ImGui.Button($"{(slot + 1) % 10}##s{id:X16}_{slot}", new Vector2(SlotSize, SlotSize));
                        if (clicked)
                            FollowerBroadcast.SendTo(id, FollowerCommand.UseShortcut, (ulong)rendered.Index, (ulong)slot, 0);
                        var state = follower.Hotbar.IsEmpty ? default : follower.Hotbar[rendered.Index].Slots[slot];
                        var remaining = CooldownTracker.Remaining(id, rendered.Index, slot, state.CooldownEnd);
                        if (ImGui.IsItemHovered())
                            ImGui.SetTooltip(remaining > TimeSpan.Zero ? $"{icon?.Name} ({remaining.TotalSeconds:F0} s)" : icon?.Name ?? $"Slot {slot + 1}");
                    }
                }
                ImGui.SameLine();
                if (ImGui.SmallButton($"*##gear_{id:X16}"))
                    UIRenderer.OpenTriggerEditor(id);
                var pos = ImGui.GetWindowPos();
                if (ImGui.IsWindowFocused() && ImGui.IsMouseReleased(ImGuiMouseButton.Left)
                    && ((int)pos.X != location.Location.X || (int)pos.Y != location.Location.Y))
                    BarLocationConfig.SaveBarLocation(characterId, id, new Point((int)pos.X, (int)pos.Y), location.IsHorizontal);
            }
            ImGui.End();
        }

        private static void Vital(int current, int max, Vector4 color)
        {
            ImGui.PushStyleColor(ImGuiCol.PlotHistogram, color);
            ImGui.ProgressBar(max > 0 ? Math.Clamp((float)current / max, 0f, 1f) : 0f, new Vector2(SlotSize * 10f, 8f), "");
            ImGui.PopStyleColor();
        }
    }

    /// <summary>Per-slot cooldown ends seen on follower bars.</summary>
    internal static class CooldownTracker
    {
        private static readonly Dictionary<(ulong, int, int), DateTime> ends = new();

        public static TimeSpan Remaining(ulong followerId, int bar, int slot, DateTime end)
        {
            var key = (followerId, bar, slot);
            if (end > DateTime.MinValue)
                ends[key] = end;
            return ends.TryGetValue(key, out var known) ? known - DateTime.UtcNow : TimeSpan.Zero;
        }

        public static void Reset() => ends.Clear();
    }

    /// <summary>ImGui textures for the follower hotbar icons and the bar background.</summary>
    internal static class IconTextures
    {
        private static readonly Dictionary<HotbarIcon, nint> textures = new(ReferenceEqualityComparer.Instance);
        private static nint barBackground;

        public static nint Get(HotbarIcon icon)
        {
            if (icon?.Png == null)
                return nint.Zero;
            if (!textures.TryGetValue(icon, out var texture))
                textures[icon] = texture = ImGui.LoadTexture(icon.Png);
            return texture;
        }

        public static nint BarBackground()
        {
            if (barBackground == nint.Zero)
                barBackground = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.hotbar_empty.png"));
            return barBackground;
        }

        public static void Clear()
        {
            foreach (var texture in textures.Values)
                ImGui.ReleaseTexture(texture);
            textures.Clear();
        }
    }

    /// <summary>What the followers publish: their beacons and their hotbar icon sets.</summary>
    internal static class FollowerData
    {
        private static List<HotbarIconSet> hotbars = new();

        public static List<FollowerBeacon> Characters() => FollowerStateMmf.ReadFollowerBeacons();

        public static List<HotbarIconSet> HotbarData() => hotbars = FollowerStateMmf.ReadAllFresh() ?? hotbars;
    }

    internal static class TriggerSync
    {
        /// <summary>Makes the router play the triggers as they are now saved.</summary>
        public static void Publish() => ShortcutOutputRouter.Rebuild();
    }

    internal static class GameOptions
    {
        /// <summary>The host hands no game options to plugins, so the option is never reported off.</summary>
        public static bool IsClickAndHoldAttackOff() => false;
    }

    internal static class Animation
    {
        public static void Shutdown() => UiTextures.Unload();
    }

    internal static class HotbarManager
    {
        public static void StopMonitoring() => IconTextures.Clear();
    }
}
