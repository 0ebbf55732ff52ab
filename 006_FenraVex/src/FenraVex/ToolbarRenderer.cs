/*
 * Draws an ImGui toolbar once per frame with a button for each toolbar helper, plus a drag handle,
 * a settings gear, an optional overflow popup and a right-click menu. Render works out how many
 * slots fit along the viewport edge, gets a cached layout and places the window. It then draws
 * each part and measures idle time, which drives a brightness value that the next frame's colour
 * packing uses. Dragging the brand handle moves the bar, and releasing it saves the dock edge and
 * location into the config. The second namespace adds a mouse hook handler whose handlers do
 * nothing and which reports itself disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Numerics;
using System.Reflection;
using FenraVex.Common;
using FenraVex.Core;
using FenraVex.Ddo.Ui;
using FenraVex.Hotkeys;
using FenraVex.Plugins;
using FenraVex.Interaction;
using FenraVex.Ui;
using FenraVex.Native;
using ImGuiNET;
using CalroZo.Sdk;

namespace FenraVex
{
    // =============================================================
    // Toolbar presentation — rounded card docked to the main-window
    // edges, dim-when-idle, and a right-click context menu.
    // =============================================================
    internal sealed class ToolbarRenderer
    {
        /// <summary>
        /// The popup IDs start with "##", so ImGui uses them only as identifiers and never shows
        /// them as labels; the same string must be used to open, query and begin each popup.
        /// </summary>
        private const string OverflowPopupId = "##dhtb_more_popup";
        private const string MenuPopupId = "##dhtb_menu";
        /// <summary>
        /// Win32 virtual-key code passed to GetAsyncKeyState in DrawBrand, which checks the
        /// physical left-button state during a drag.
        /// </summary>
        private const int VkLButton = 1;
        private const float PanelRounding = 8f;
        private const float ButtonRounding = 5f;
        private const float BrandRounding = 6f;
        private const float IndicatorThickness = 2f;
        /// <summary>
        /// Idle brightness scales only the alpha channel (see Pack), so the dimmed bar draws at 45%
        /// of each token's opacity.
        /// </summary>
        private const float IdleBrightness = 0.45f;
        /// <summary>
        /// Idle time must exceed this many seconds before the dim target applies.
        /// </summary>
        private const float IdleDelaySeconds = 2f;
        /// <summary>
        /// Brightness moves toward its target by FadeRate per second. For example, going from 1.0
        /// to 0.45 takes 0.55 / 4 ≈ 0.14 s, which is about 0.067 per frame at 60 fps.
        /// </summary>
        private const float FadeRate = 4f;

        // ---- Caches ---------------------------------------------
        private IntPtr _iconTex = IntPtr.Zero;
        /// <summary>
        /// Set before the load is tried, so a failed load is not retried every frame; only
        /// ReleaseIconTexture clears it.
        /// </summary>
        private bool   _iconLoaded;
        private readonly GearGlyph _gearCog = new GearGlyph();
        private readonly GearGlyph _gearCore = new GearGlyph();
        /// <summary>
        /// Brightness used for the last colour pack. It starts at -1, which no real brightness
        /// equals, so the first EnsureColors call always packs.
        /// </summary>
        private float _colorBrightness = -1f;
        private float _brightness = 1f;
        /// <summary>
        /// Screen position of the window while dragging. It starts from the window origin and grows
        /// by each frame's mouse delta; Render writes the clamped position back into it.
        /// </summary>
        private Vector2 _dragOffset = Vector2.Zero;

        // ---- Packed colours -------------------------------------
        private uint _colPanelFill;
        private uint _colIconHover;
        private uint _colPanelBorder;
        private uint _colIconPressed;
        private uint _colIconBorder;
        private uint _colAccentStroke;
        private uint _colOverflowFill;
        private uint _colOverflowFillHover;
        private uint _colOverflowStroke;
        private uint _colUpdateDot;
        private uint _colUpdateDotCore;
        private uint _colOverflowGlyph;
        private uint _colArrow;
        private uint _colAccentDark;
        private uint _colAccentLight;
        private uint _colImageTint;

        // ---- Settings tokens ------------------------------------
        private static readonly Vector4 PanelFill = new Vector4(0.078f, 0.078f, 0.078f, 0.94f);
        private static readonly Vector4 PanelBorder = new Vector4(1f, 1f, 1f, 0.05f);
        private static readonly Vector4 IconHover = new Vector4(0.471f, 0.667f, 0.882f, 0.22f);
        private static readonly Vector4 IconPressed = new Vector4(0.29f, 0.565f, 0.839f, 0.14f);
        private static readonly Vector4 IconBorder = new Vector4(0.471f, 0.706f, 0.922f, 0.28f);
        private static readonly Vector4 AccentDark = new Vector4(0.129f, 0.212f, 0.318f, 0.96f);
        private static readonly Vector4 AccentLight = new Vector4(0.196f, 0.325f, 0.482f, 0.98f);
        private static readonly Vector4 AccentStroke = new Vector4(1f, 1f, 1f, 0.10f);
        private static readonly Vector4 Arrow = new Vector4(0.35f, 0.85f, 0.40f, 1.00f);
        private static readonly Vector4 OverflowFill = new Vector4(1f, 1f, 1f, 0.045f);
        private static readonly Vector4 OverflowFillHover = new Vector4(0.471f, 0.706f, 0.922f, 0.18f);
        private static readonly Vector4 OverflowStroke = new Vector4(0.549f, 0.765f, 0.961f, 0.45f);
        private static readonly Vector4 UpdateDot = new Vector4(0.373f, 0.659f, 0.910f, 0.20f);
        private static readonly Vector4 UpdateDotCore = new Vector4(0.373f, 0.659f, 0.910f, 1.00f);
        private static readonly Vector4 OverflowGlyph = new Vector4(0.812f, 0.839f, 0.886f, 1f);
        /// <summary>
        /// NoBackground because DrawChrome paints the panel itself. NoMove and NoSavedSettings
        /// because the position is set every frame from the config or the drag. The focus flags
        /// stop clicks on the bar from taking focus or raising it.
        /// </summary>
        private const ImGuiWindowFlags ToolbarFlags =
            ImGuiWindowFlags.NoTitleBar | ImGuiWindowFlags.NoResize
            | ImGuiWindowFlags.NoMove | ImGuiWindowFlags.NoScrollbar
            | ImGuiWindowFlags.NoCollapse | ImGuiWindowFlags.NoBackground
            | ImGuiWindowFlags.NoSavedSettings | ImGuiWindowFlags.NoFocusOnAppearing
            | ImGuiWindowFlags.NoBringToFrontOnFocus;

        // ---- Toolbar layout -------------------------------------
        private static string[] _buttonIds = Array.Empty<string>();
        #region Per-frame render state

        /// <summary>
        /// Layout cache keyed on edge, slot count and icon size. The -1 sentinels below never match
        /// real values, so the first GetLayout call always builds a layout.
        /// </summary>
        private ToolbarLayout _layout;
        private ToolbarEdge _layoutCacheEdge = (ToolbarEdge)(-1);
        private int _layoutCacheSlots = -1;
        private float _layoutCacheIconSize = -1f;
        /// <summary>
        /// Seconds since the bar was last active; reset to zero on any active frame.
        /// </summary>
        private float _idleSeconds;
        /// <summary>
        /// Set from this frame's hover and popup state. It keeps its previous value on frames where
        /// the window is not shown.
        /// </summary>
        private bool _active;
        /// <summary>
        /// True from the first left-drag on the brand handle until the button is released. It
        /// switches the position source in Render and counts as activity.
        /// </summary>
        private bool _dragging;
        #endregion

        #region Frame entry

        /// <summary>
        /// Called once per frame.
        ///   openSettings — invoked by the settings button and menu item.
        /// </summary>
        public void Render(IReadOnlyList<IToolbarHelper> helpers, SubscriptionConfig cfg,
            Action openSettings, FenraVexConfig hints, WindowStack actions)
        {
            // Both the helper list and the config are read on every path below, so without them
            // nothing is drawn and brightness is not updated.
            if (helpers == null || cfg == null) return;
            // Both calls cache their results. The texture loads once, and colours are repacked
            // only when brightness changed at the end of an earlier frame.
            EnsureTextureLoaded();
            EnsureColors();

            // An unrecognised or empty edge string gives None, which means a floating bar.
            ToolbarEdge edge = ParseEdge(cfg.ToolbarDockEdge);
            ImGuiViewportPtr vp = ImGui.GetMainViewport();
            // Falls back to 36 when no hints config is given; ClampIconSize then limits it against
            // the viewport size.
            float iconSize = ToolbarLayout.ClampIconSize(
                hints?.ScaledToolbarIconSize ?? 36f, vp.Size);
            // What actually fits in the bar right now; pins beyond it
            // move into the overflow popup.
            int mainAvail = ToolbarLayout.SlotsThatFit(
                edge == ToolbarEdge.Left || edge == ToolbarEdge.Right
                    ? vp.Size.Y : vp.Size.X, iconSize);
            // With an overflow, the last available slot is kept for the ">>" button. For example,
            // 10 helpers and 6 fitting slots give mainCount 5 and slots 6, and the popup lists
            // helpers 5–9. With 6 helpers and 6 slots there is no overflow, so mainCount and slots
            // are both 6. If nothing fits, one slot holds only the overflow button.
            int total = helpers.Count;
            bool overflows = helpers.Count > mainAvail;
            int mainCount = overflows
                ? (mainAvail > 0 ? mainAvail - 1 : 0) : total;
            int slots = overflows ? mainCount + 1 : mainCount;
            ToolbarLayout layout = GetLayout(edge, slots, iconSize);

            // Position pass: while dragging, follow the accumulated
            // drag offset; otherwise place at the stored dock edge
            // and location.
            Vector2 windowPos;
            // PositionAlongEdge with None positions the bar freely. Its result is written back to
            // _dragOffset, so the accumulated offset stays at the value that function returns
            // rather than drifting past it.
            if (_dragging)
            {
                windowPos = ToolbarPlacement.PositionAlongEdge(
                    ToolbarEdge.None, layout.Size, _dragOffset,
                    vp.Pos, vp.Size);
                _dragOffset = windowPos;
            }
            else
            {
                // The stored location is an integer point saved when a drag ends;
                // PositionAlongEdge fits it to the chosen edge and the current viewport.
                var origin = new Vector2(cfg.ToolbarLocation.X, cfg.ToolbarLocation.Y);
                windowPos = ToolbarPlacement.PositionAlongEdge(edge, layout.Size, origin, vp.Pos, vp.Size);
            }
            // ImGuiCond.Always overrides the window's own position and size every frame, so the
            // layout and placement code fully decide where the bar is.
            ImGui.SetNextWindowPos(windowPos, ImGuiCond.Always);
            ImGui.SetNextWindowSize(layout.Size, ImGuiCond.Always);
            // Zero padding lets the layout's slot rectangles line up with the window origin. The
            // finally block pops it even if drawing throws.
            ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, Vector2.Zero);
            try
            {
                bool open = true;
                // End must be called whether Begin returned true or not, so it sits in a finally
                // block outside the shown check.
                bool shown = ImGui.Begin("Toolbar##DhPluginToolbar", ref open, ToolbarFlags);
                try
                {
                    // Drawing order matters for hit-testing. The brand handle is submitted before
                    // the gear and the helper slots, so those later buttons can overlap it.
                    if (shown)
                    {
                        var dl = ImGui.GetWindowDrawList();
                        Vector2 origin = ImGui.GetWindowPos();
                        DrawChrome(dl, origin, layout);
                        DrawBrand(dl, origin, layout, cfg, vp.Pos, vp.Size);
                        DrawSettingsGear(dl, origin, layout, openSettings,
                            Implementation.HotkeyMap.DescribeOrEmpty(hints, HotkeyAction.ToggleSettings));
                        DrawSeparator(dl, origin, layout.Separator);
                        // Only the helpers before mainCount get slots; the others are reached
                        // through the overflow popup.
                        for (int i = 0; i < mainCount; i++)
                            DrawHelper(dl, origin, layout, i, helpers[i]);
                        // When nothing overflows, or the window is hidden, an overflow popup left
                        // open from an earlier frame is closed here, because DrawOverflow will not
                        // be called to draw it.
                        if (overflows)
                            DrawOverflow(dl, origin, layout, helpers, mainCount);
                        else
                            CloseOverflowPopup();

                        // A right-button release anywhere over the bar or its child windows opens
                        // the context menu. DrawContextMenu then draws it in this and later frames
                        // while it stays open.
                        if (ImGui.IsWindowHovered(ImGuiHoveredFlags.RootAndChildWindows)
                            && ImGui.IsMouseReleased(ImGuiMouseButton.Right))
                            ImGui.OpenPopup(MenuPopupId);
                        DrawContextMenu(helpers, cfg, hints, actions, openSettings);

                        // The bar counts as active while dragging, while a
                        // popup is open, or while the pointer is over it.
                        _active = _dragging || ImGui.IsPopupOpen(OverflowPopupId)
                            || ImGui.IsPopupOpen(MenuPopupId)
                            || ImGui.IsWindowHovered(ImGuiHoveredFlags.RootAndChildWindows
                                | ImGuiHoveredFlags.AllowWhenBlockedByActiveItem);
                    }
                    else
                    {
                        CloseOverflowPopup();
                    }
                }
                finally { ImGui.End(); }
            }
            finally { ImGui.PopStyleVar(); }

            // Brightness recovers while the bar is active and dims after
            // two idle seconds when idle dimming is enabled.
            float dt = ImGui.GetIO().DeltaTime;
            // Any active frame restarts the idle timer, so dimming needs more than two seconds
            // without hover, drag or an open popup.
            if (_active)
            {
                _idleSeconds = 0f;
            }
            else
            {
                _idleSeconds += dt;
            }
            // The target is full brightness unless idle dimming is on and the delay has passed.
            // Stepping by FadeRate * dt and clamping to the target with Min or Max keeps the value
            // from overshooting.
            float target = 1f;
            if (cfg.ToolbarIdleDim && _idleSeconds > IdleDelaySeconds)
                target = IdleBrightness;
            if (_brightness < target)
                _brightness = MathF.Min(target, _brightness + FadeRate * dt);
            else if (_brightness > target)
                _brightness = MathF.Max(target, _brightness - FadeRate * dt);
        }
        #endregion

        #region Methods

        /// <summary>Releases the cached brand-icon GPU texture.</summary>
        public void ReleaseIconTexture()
        {
            // Resetting _iconLoaded below makes the next Render reload the texture.
            if (_iconTex != IntPtr.Zero)
            {
                ImGui.ReleaseTexture(_iconTex);
                _iconTex = IntPtr.Zero;
            }
            _iconLoaded = false;
        }

        private void EnsureTextureLoaded()
        {
            if (_iconLoaded) return;
            _iconLoaded = true;
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                // Reads the brand PNG embedded in the assembly. Any exception leaves the texture
                // as zero, and DrawBrand then skips the image.
                _iconTex = ImGui.LoadTexture(asm.GetResourceBytes("FenraVex.images.MainIcon.png"));
            }
            catch
            {
                _iconTex = IntPtr.Zero;
            }
        }

        private void EnsureColors()
        {
            // Uses exact float equality. Brightness stops changing once clamped to its target, so
            // repacking happens only while fading.
            if (_colorBrightness == _brightness) return;
            _colorBrightness = _brightness;
            _colPanelFill = Pack(PanelFill);
            _colIconHover = Pack(IconHover);
            _colPanelBorder = Pack(PanelBorder);
            _colIconPressed = Pack(IconPressed);
            _colIconBorder = Pack(IconBorder);
            _colAccentStroke = Pack(AccentStroke);
            _colOverflowFill = Pack(OverflowFill);
            _colOverflowFillHover = Pack(OverflowFillHover);
            _colOverflowStroke = Pack(OverflowStroke);
            _colUpdateDot = Pack(UpdateDot);
            _colUpdateDotCore = Pack(UpdateDotCore);
            _colArrow = Pack(Arrow);
            _colOverflowGlyph = Pack(OverflowGlyph);
            _colAccentDark = Pack(AccentDark);
            _colAccentLight = Pack(AccentLight);
            // Fully opaque white, which draws images with their own colours; Pack still scales its
            // alpha by brightness.
            _colImageTint = Pack(new Vector4(1f, 1f, 1f, 1f));
        }

        private ToolbarLayout GetLayout(ToolbarEdge edge, int slots, float iconSize)
        {
            // Float equality on icon size is exact, so any change in the scaled size rebuilds the
            // layout.
            if (_layout != null && edge == _layoutCacheEdge
                && slots == _layoutCacheSlots && iconSize == _layoutCacheIconSize)
                return _layout;
            _layoutCacheEdge = edge;
            _layoutCacheSlots = slots;
            _layoutCacheIconSize = iconSize;
            _layout = new ToolbarLayout(edge, slots, iconSize);
            return _layout;
        }

        private static string ButtonId(int index)
        {
            // Labels are cached in a static array shared by all instances, which avoids building a
            // string per slot each frame. The array grows to index + 8. For example, a first call
            // with index 0 creates "##dhtb_0" to "##dhtb_7", and index 10 then grows the array to
            // 18 entries.
            if (index >= _buttonIds.Length)
            {
                string[] grown = new string[index + 8];
                Array.Copy(_buttonIds, grown, _buttonIds.Length);
                for (int i = _buttonIds.Length; i < grown.Length; i++)
                    grown[i] = "##dhtb_" + i.ToString(CultureInfo.InvariantCulture);
                _buttonIds = grown;
            }
            return _buttonIds[index];
        }

        /// <summary>
        /// Case-insensitive match against the names written back by edge.ToString() at the end of a
        /// drag; "None" and any other value give a floating bar.
        /// </summary>
        private static ToolbarEdge ParseEdge(string value)
        {
            if (string.Equals(value, "Top", StringComparison.OrdinalIgnoreCase)) return ToolbarEdge.Top;
            if (string.Equals(value, "Bottom", StringComparison.OrdinalIgnoreCase)) return ToolbarEdge.Bottom;
            if (string.Equals(value, "Left", StringComparison.OrdinalIgnoreCase)) return ToolbarEdge.Left;
            if (string.Equals(value, "Right", StringComparison.OrdinalIgnoreCase)) return ToolbarEdge.Right;
            return ToolbarEdge.None;
        }

        /// <summary>
        /// Fills the panel, outlines it with the icon-hover colour, then draws a one-pixel line
        /// just inside the top edge, inset 8 px on each side, using the panel-border colour.
        /// </summary>
        private void DrawChrome(ImDrawListPtr dl, Vector2 origin, ToolbarLayout layout)
        {
            Vector2 min = origin;
            Vector2 max = origin + layout.Size;
            ImDrawFlags corners = CornersFor(layout.Edge);
            dl.AddRectFilled(min, max, _colPanelFill, PanelRounding, corners);
            dl.AddRect(min, max, _colIconHover, PanelRounding, corners, 1f);
            var highlightStart = new Vector2(min.X + 8f, min.Y + 1f);
            var highlightEnd = new Vector2(max.X - 8f, min.Y + 1f);
            dl.AddLine(highlightStart, highlightEnd, _colPanelBorder, 1f);
        }

        // The docked side stays square; the other corners are rounded.
        private static ImDrawFlags CornersFor(ToolbarEdge edge)
        {
            if (edge == ToolbarEdge.Top) return ImDrawFlags.RoundCornersBottom;
            if (edge == ToolbarEdge.Bottom) return ImDrawFlags.RoundCornersTop;
            if (edge == ToolbarEdge.Left) return ImDrawFlags.RoundCornersRight;
            if (edge == ToolbarEdge.Right) return ImDrawFlags.RoundCornersLeft;
            return ImDrawFlags.RoundCornersAll;
        }

        /// <summary>
        /// Invisible button over the brand rectangle that acts as the drag handle and shows the
        /// brand icon.
        /// </summary>
        private void DrawBrand(ImDrawListPtr dl, Vector2 origin, ToolbarLayout layout,
            SubscriptionConfig cfg, Vector2 viewportPos, Vector2 viewportSize)
        {
            ToolbarRect rect = layout.MenuButton.Offset(origin);
            ImGui.SetCursorScreenPos(rect.Min);
            // Lets items submitted later in the frame over the same area, such as the settings
            // gear, still take hover and clicks.
            ImGui.SetNextItemAllowOverlap();
            ImGui.InvisibleButton("##dhtb_brand", rect.Size);
            bool held = ImGui.IsItemActive();
            if (held || ImGui.IsItemHovered())
                ImGui.SetMouseCursor(ImGuiMouseCursor.ResizeAll);
            if (ImGui.IsItemHovered() && !held)
                ImGui.SetTooltip("Drag to move the toolbar");

            // GetAsyncKeyState sets bit 0x8000 while the key is physically down, so this tracks
            // the real left button rather than ImGui's item state alone.
            bool buttonDown = (held || _dragging)
                && (NativeMethods.GetAsyncKeyState(VkLButton) & 0x8000) != 0;
            // The drag starts only after ImGui's drag threshold is passed. On that first frame the
            // offset is set to the current window origin, so the bar does not jump; later frames
            // add the mouse delta.
            if (held & buttonDown && ImGui.IsMouseDragging(ImGuiMouseButton.Left))
            {
                if (!_dragging)
                {
                    _dragging = true;
                    _dragOffset = origin;
                }
                _dragOffset += ImGui.GetIO().MouseDelta;
            }
            else if (_dragging)
            {
                // The drag ends when the handle is no longer held or the physical button is up.
                if (!held || !buttonDown)
                {
                    // Released: dock or float, then store the location.
                    _dragging = false;
                    ToolbarEdge edge = ToolbarEdge.None;
                    if (cfg.ToolbarDockingEnabled)
                        edge = ToolbarPlacement.ClosestEdge(_dragOffset, layout.Size, viewportPos, viewportSize, 24f);
                    // A new layout for the chosen edge supplies the docked size, because
                    // orientation can change the bar's extent before it is placed.
                    var docked = new ToolbarLayout(edge, layout.SlotCount, layout.IconSize);
                    Vector2 pos = ToolbarPlacement.PositionAlongEdge(edge, docked.Size, _dragOffset, viewportPos, viewportSize);
                    // Saves the edge as its enum name, which ParseEdge reads back, and the
                    // position truncated to integers. Later frames place the bar from these
                    // values.
                    cfg.ToolbarDockEdge = edge.ToString();
                    cfg.ToolbarLocation = new Point((int)pos.X, (int)pos.Y);
                    // The config is written to disk only when the global configuration exists;
                    // otherwise the new location stays in memory.
                    FenraVexConfig config = FenraVex.Core.Program.Configuration;
                    if (config != null)
                        ConfigStore.Save(config, null);
                }
            }

            dl.AddRectFilled(rect.Min, rect.Max, _colIconPressed, BrandRounding);
            dl.AddRect(rect.Min, rect.Max, _colIconBorder, BrandRounding);
            if (_iconTex == IntPtr.Zero) return;
            var inset = new Vector2(3f, 3f);
            dl.AddImage((ImTextureRef)_iconTex, rect.Min + inset, rect.Max - inset,
                Vector2.Zero, Vector2.One, _colImageTint);
        }

        private void DrawSeparator(ImDrawListPtr dl, Vector2 origin, (Vector2, Vector2) line)
        {
            dl.AddLine(origin + line.Item1, origin + line.Item2, _colAccentStroke, 1f);
        }

        private void DrawHelper(ImDrawListPtr dl, Vector2 origin, ToolbarLayout layout,
            int index, IToolbarHelper helper)
        {
            // Slot rectangles are relative to the window; Offset moves them to screen space so
            // they match the cursor and mouse positions.
            ToolbarRect rect = layout.Slot(index).Offset(origin);
            ImGui.SetCursorScreenPos(rect.Min);
            ImGui.InvisibleButton(ButtonId(index), rect.Size);
            bool hovered = ImGui.IsItemHovered();
            bool clicked = ImGui.IsItemClicked(ImGuiMouseButton.Left);
            bool visible = helper.IsVisible;
            // A click inside the update badge of a helper with an update opens the app and is
            // cancelled, so visibility does not toggle. Clicks elsewhere in the slot toggle as
            // usual.
            if (clicked && helper.HasUpdate)
            {
                // A click on the update badge opens the main app instead.
                if (Contains(layout.SlotBadge(index).Offset(origin), ImGui.GetMousePos()))
                {
                    PluginUpdateWatcher.LaunchFenraVexApp();
                    clicked = false;
                }
            }
            // The visible value captured before the toggle still drives the fill and indicator
            // below, so the new state shows from the next frame.
            if (clicked)
                helper.IsVisible = !visible;

            // Shown helpers use the translucent blue fill and hidden ones the faint white fill;
            // hover draws its fill and stroke on top.
            if (visible)
                dl.AddRectFilled(rect.Min, rect.Max, _colUpdateDot, ButtonRounding);
            else
                dl.AddRectFilled(rect.Min, rect.Max, _colOverflowFill, ButtonRounding);
            if (hovered)
            {
                dl.AddRectFilled(rect.Min, rect.Max, _colOverflowFillHover, ButtonRounding);
                dl.AddRect(rect.Min, rect.Max, _colOverflowStroke, ButtonRounding);
                ImGui.SetMouseCursor(ImGuiMouseCursor.Hand);
                if (ImGui.BeginTooltip())
                {
                    ImGui.TextUnformatted(helper.Name);
                    if (helper.HasUpdate)
                        ImGui.TextUnformatted("Update available — click to open FenraVex");
                    ImGui.EndTooltip();
                }
            }
            DrawHelperIcon(dl, rect, helper);
            if (visible)
                DrawActiveIndicator(dl, rect, layout.Vertical);
            // The arrow is drawn last, so it sits over the icon in the badge rectangle.
            if (helper.HasUpdate)
                DrawUpdateArrow(dl, layout.SlotBadge(index).Offset(origin));
        }

        /// <summary>
        /// Inclusive on all four sides, so a point on the border counts as inside.
        /// </summary>
        private static bool Contains(ToolbarRect rect, Vector2 point)
        {
            return point.X >= rect.Min.X && point.X <= rect.Max.X
                && point.Y >= rect.Min.Y && point.Y <= rect.Max.Y;
        }

        /// <summary>
        /// Up-arrow built from fractions of the badge size: a head triangle from 18% to 58% of the
        /// height, and a stem from 52% to 86% of the height spanning 36–64% of the width.
        /// </summary>
        private void DrawUpdateArrow(ImDrawListPtr dl, ToolbarRect rect)
        {
            float w = rect.Size.X;
            float h = rect.Size.Y;
            var tip = new Vector2(rect.Min.X + w * 0.5f, rect.Min.Y + h * 0.18f);
            var headLeft = new Vector2(rect.Min.X + w * 0.12f, rect.Min.Y + h * 0.58f);
            var headRight = new Vector2(rect.Min.X + w * 0.88f, rect.Min.Y + h * 0.58f);
            var stemTopLeft = new Vector2(rect.Min.X + w * 0.36f, rect.Min.Y + h * 0.52f);
            var stemTopRight = new Vector2(rect.Min.X + w * 0.64f, rect.Min.Y + h * 0.52f);
            var stemBottomLeft = new Vector2(rect.Min.X + w * 0.36f, rect.Min.Y + h * 0.86f);
            var stemBottomRight = new Vector2(rect.Min.X + w * 0.64f, rect.Min.Y + h * 0.86f);
            // The stem rectangle is filled as two triangles that share the top-left to
            // bottom-right diagonal.
            dl.AddTriangleFilled(tip, headLeft, headRight, _colArrow);
            dl.AddTriangleFilled(stemTopLeft, stemTopRight, stemBottomRight, _colArrow);
            dl.AddTriangleFilled(stemTopLeft, stemBottomRight, stemBottomLeft, _colArrow);
        }

        private void DrawOverflow(ImDrawListPtr dl, Vector2 origin, ToolbarLayout layout,
            IReadOnlyList<IToolbarHelper> helpers, int firstHidden)
        {
            // The overflow button always takes the last layout slot, which Render reserved by
            // adding one slot when helpers overflow.
            ToolbarRect rect = layout.Slot(layout.SlotCount - 1).Offset(origin);
            ImGui.SetCursorScreenPos(rect.Min);
            ImGui.InvisibleButton("##dhtb_more", rect.Size);
            bool hovered = ImGui.IsItemHovered();
            if (ImGui.IsItemClicked(ImGuiMouseButton.Left))
                ImGui.OpenPopup(OverflowPopupId);
            if (hovered)
            {
                dl.AddRectFilled(rect.Min, rect.Max, _colOverflowFillHover, ButtonRounding);
                dl.AddRect(rect.Min, rect.Max, _colOverflowStroke, ButtonRounding);
                ImGui.SetMouseCursor(ImGuiMouseCursor.Hand);
                // Counts the helpers not shown in the bar. For example, 10 helpers with
                // firstHidden 5 give "5 more".
                ImGui.SetTooltip($"{helpers.Count - firstHidden} more");
            }
            else
            {
                dl.AddRectFilled(rect.Min, rect.Max, _colOverflowFill, ButtonRounding);
            }
            // Centred by measuring the text and offsetting by half the leftover space.
            string glyph = ">>";
            Vector2 textSize = ImGui.CalcTextSize(glyph);
            dl.AddText(rect.Min + (rect.Size - textSize) * 0.5f, _colOverflowGlyph, glyph);

            // Each entry shows a check mark when its helper is visible, and clicking it flips
            // visibility.
            if (ImGui.BeginPopup(OverflowPopupId))
            {
                for (int i = firstHidden; i < helpers.Count; i++)
                {
                    IToolbarHelper helper = helpers[i];
                    bool visible = helper.IsVisible;
                    if (ImGui.MenuItem(helper.Name, string.Empty, visible))
                        helper.IsVisible = !visible;
                }
                ImGui.EndPopup();
            }
        }

        /// <summary>
        /// CloseCurrentPopup only affects the popup currently begun, so the popup has to be begun
        /// just to close it. The IsPopupOpen check avoids that work on most frames.
        /// </summary>
        private void CloseOverflowPopup()
        {
            if (!ImGui.IsPopupOpen(OverflowPopupId)) return;
            if (ImGui.BeginPopup(OverflowPopupId))
            {
                ImGui.CloseCurrentPopup();
                ImGui.EndPopup();
            }
        }

        private void DrawHelperIcon(ImDrawListPtr dl, ToolbarRect rect, IToolbarHelper helper)
        {
            var inset = new Vector2(3f, 3f);
            // A helper's texture takes priority, inset 3 px like the brand image; without one, its
            // icon text is centred in the slot.
            if (helper.IconTexture != IntPtr.Zero)
            {
                dl.AddImage((ImTextureRef)helper.IconTexture, rect.Min + inset, rect.Max - inset,
                    Vector2.Zero, Vector2.One, _colImageTint);
                return;
            }
            string text = helper.IconText;
            Vector2 textSize = ImGui.CalcTextSize(text);
            Vector2 pos = rect.Min + (rect.Size - textSize) * 0.5f;
            dl.AddText(pos, _colOverflowGlyph, text);
        }

        /// <summary>
        /// Draws a 2 px accent strip inset 5 px from both ends: along the slot's right edge on a
        /// vertical bar, or along its bottom edge on a horizontal one.
        /// </summary>
        private void DrawActiveIndicator(ImDrawListPtr dl, ToolbarRect rect, bool vertical)
        {
            Vector2 min, max;
            if (vertical)
            {
                min = new Vector2(rect.Max.X - IndicatorThickness, rect.Min.Y + 5f);
                max = new Vector2(rect.Max.X, rect.Max.Y - 5f);
            }
            else
            {
                min = new Vector2(rect.Min.X + 5f, rect.Max.Y - IndicatorThickness);
                max = new Vector2(rect.Max.X - 5f, rect.Max.Y);
            }
            dl.AddRectFilled(min, max, _colUpdateDotCore, 1f);
        }

        private void DrawSettingsGear(ImDrawListPtr dl, Vector2 origin, ToolbarLayout layout,
            Action openSettings, string hotkey)
        {
            // The gear sits in the layout's menu badge rectangle and is sized from that
            // rectangle's width.
            ToolbarRect rect = layout.MenuBadge.Offset(origin);
            ImGui.SetCursorScreenPos(rect.Min);
            ImGui.InvisibleButton("##dhtb_settings", rect.Size);
            bool hovered = ImGui.IsItemHovered();
            if (ImGui.IsItemClicked(ImGuiMouseButton.Left) && openSettings != null)
                openSettings.Invoke();

            Vector2 center = (rect.Min + rect.Max) * 0.5f;
            float radius = rect.Size.X * 0.5f;
            // A full-screen clip rectangle stops the window's clip from cutting off the circle and
            // the gear teeth; it is popped right after drawing.
            dl.PushClipRectFullScreen();
            uint fill = hovered ? _colAccentLight : _colAccentDark;
            dl.AddCircleFilled(center, radius, fill, 24);
            dl.AddCircle(center, radius, hovered ? _colOverflowStroke : _colIconBorder, 24, 1f);
            uint glyph = hovered ? _colUpdateDotCore : _colOverflowGlyph;
            // Two gears are offset from the centre: a larger six-tooth cog lower left and a
            // smaller five-tooth one upper right. Their holes are painted in the badge fill, so
            // they look cut out.
            Vector2 cogCenter = center + new Vector2(-radius * 0.22f, radius * 0.2f);
            Vector2 coreCenter = center + new Vector2(radius * 0.38f, -radius * 0.34f);
            // Update rebuilds the tooth points only when radius or tooth count changes, so an
            // unchanged badge size costs nothing per frame.
            _gearCog.Update(radius * 0.4f, 6);
            _gearCore.Update(radius * 0.26f, 5);
            _gearCog.Draw(dl, cogCenter, glyph, fill);
            _gearCore.Draw(dl, coreCenter, glyph, fill);
            dl.PopClipRect();
            if (hovered)
            {
                ImGui.SetMouseCursor(ImGuiMouseCursor.Hand);
                // The hotkey text comes from DescribeOrEmpty, so an empty string means no binding,
                // and the parentheses are left out.
                ImGui.SetTooltip(hotkey.Length > 0
                    ? "FenraVex settings  (" + hotkey + ")"
                    : "FenraVex settings");
            }
        }

        private static void DrawContextMenu(IReadOnlyList<IToolbarHelper> helpers,
            SubscriptionConfig cfg, FenraVexConfig hints, WindowStack actions,
            Action openSettings)
        {
            // Without a WindowStack none of the actions can run, so the menu is not drawn at all.
            if (actions == null || !ImGui.BeginPopup(MenuPopupId)) return;

            // The label follows the current hide-all state, and the shortcut column shows the
            // bound hotkey, if any.
            if (ImGui.MenuItem(actions.AllPluginsHidden ? "Show hidden plugins" : "Hide all plugins",
                    Implementation.HotkeyMap.DescribeOrEmpty(hints, HotkeyAction.ToggleAllPlugins), false, true))
                actions.ToggleAllPlugins();

            if (ImGui.BeginMenu("Plugins"))
            {
                foreach (IToolbarHelper helper in helpers)
                {
                    // Only helpers with a window get a submenu, because "Reset UI" acts on that
                    // window.
                    if (helper.Window != null && ImGui.BeginMenu(helper.Name))
                    {
                        if (ImGui.MenuItem(helper.IsVisible ? "Hide" : "Show", string.Empty, false, true))
                            helper.IsVisible = !helper.IsVisible;
                        if (ImGui.MenuItem("Reset UI", string.Empty, false, true))
                            actions.ResetUi(helper);
                        ImGui.EndMenu();
                    }
                }
                ImGui.EndMenu();
            }
            ImGui.Separator();

            if (ImGui.MenuItem("Reset bar", Implementation.HotkeyMap.DescribeOrEmpty(hints, HotkeyAction.ResetToolbar), false, true))
                actions.ResetBar(cfg, hints);

            // "Hide bar" is disabled when WindowStack.CanHideBar says so. The tooltip stays
            // reachable on the disabled item through AllowWhenDisabled.
            bool canHide = WindowStack.CanHideBar(hints);
            if (ImGui.MenuItem("Hide bar", Implementation.HotkeyMap.DescribeOrEmpty(hints, HotkeyAction.ToggleToolbar), false, canHide))
                actions.HideBar(cfg, hints);
            if (!canHide && ImGui.IsItemHovered(ImGuiHoveredFlags.AllowWhenDisabled))
                ImGui.SetTooltip("Bind Toggle Settings or Hide / show DH bar first,\nor there would be no way to bring the bar back.");

            if (ImGui.MenuItem("Settings...", Implementation.HotkeyMap.DescribeOrEmpty(hints, HotkeyAction.ToggleSettings), false, true)
                && openSettings != null)
                openSettings.Invoke();

            ImGui.EndPopup();
        }

        private static Vector2 Direction(float angle)
        {
            return new Vector2(MathF.Cos(angle), MathF.Sin(angle));
        }

        // Packs an RGBA colour, scaling alpha by the current brightness.
        private uint Pack(Vector4 color)
        {
            // Packs into 32 bits with alpha in the top byte and red in the lowest, the layout
            // ImGui's draw lists use; values are truncated. For example, a panel-fill alpha of
            // 0.94 at brightness 0.45 gives 0.423 × 255 → 107.
            return (uint)(color.W * _brightness * 255f) << 24
                | (uint)(color.Z * 255f) << 16
                | (uint)(color.Y * 255f) << 8
                | (uint)(color.X * 255f);
        }

        #endregion

        #region Nested types

        // Gear glyph: a filled disc with trapezoid teeth and a centre hole.
        private sealed class GearGlyph
        {
            /// <summary>
            /// Cached shape parameters. The -1 sentinels force the first Update call to build the
            /// points.
            /// </summary>
            private float _radius = -1f;
            private int _teeth = -1;
            private float _holeRadius;
            private Vector2[] _points = Array.Empty<Vector2>();

            /// <summary>
            /// Builds four points per tooth, relative to the centre, so Draw can shift them to any
            /// position without recomputing.
            /// </summary>
            public void Update(float radius, int teeth)
            {
                if (radius == _radius && teeth == _teeth) return;
                _radius = radius;
                _teeth = teeth;
                // The hole radius is 36% of the body radius but at least 1 px, so small gears keep
                // a visible hole.
                _holeRadius = MathF.Max(1f, radius * 0.36f);
                if (_points.Length != teeth * 4)
                    _points = new Vector2[teeth * 4];
                // Angle between teeth is 2π / teeth. Each tooth's base spans a quarter step on
                // each side (15° for six teeth), and its tip narrows to 78% of that, giving a
                // trapezoid.
                float step = 6.2831855f / teeth;
                float half = step * 0.25f;
                // Teeth reach past the body by 45% of the radius, at least 1.5 px, and start
                // inside it at 85% of the radius so they overlap the disc without a gap. For
                // example, radius 8 gives teeth from 6.8 to 11.6 and a hole radius of 2.88.
                float outer = radius + MathF.Max(1.5f, radius * 0.45f);
                float inner = radius * 0.85f;
                for (int i = 0; i < teeth; i++)
                {
                    float angle = i * step;
                    int p = i * 4;
                    // Points go inner-left, inner-right, outer-right, outer-left, an order that
                    // AddQuadFilled draws as a convex trapezoid.
                    _points[p] = Direction(angle - half) * inner;
                    _points[p + 1] = Direction(angle + half) * inner;
                    _points[p + 2] = Direction(angle + half * 0.78f) * outer;
                    _points[p + 3] = Direction(angle - half * 0.78f) * outer;
                }
            }

            /// <summary>
            /// Draws the body disc, then each tooth quad, then the hole in holeColor over the
            /// centre; Update must have run first, or the radius and points are still unset.
            /// </summary>
            public void Draw(ImDrawListPtr dl, Vector2 center, uint color, uint holeColor)
            {
                dl.AddCircleFilled(center, _radius, color, 16);
                for (int p = 0; p < _points.Length; p += 4)
                {
                    dl.AddQuadFilled(center + _points[p], center + _points[p + 1],
                        center + _points[p + 2], center + _points[p + 3], color);
                }
                dl.AddCircleFilled(center, _holeRadius, holeColor, 12);
            }
        }

        #endregion
    }
}

namespace FenraVex.Hooks
{
    using FenraVex.Core;
    using CalroZo.Sdk.Windows;

    /// <summary>
    /// Mouse hook handler that ignores every message.
    /// </summary>
    internal class NullMouseHookHandler : FenraVex.IMouseHookHandler
    {
        /// <summary>
        /// Both mouse callbacks are empty, so messages pass through with no effect here.
        /// </summary>
        public void OnMouseMessage(ref HookMessage msg, uint wParam, POINT pt)
        {
        }

        public void OnLowLevelMouse(MSLLHOOKSTRUCT_INPROC data)
        {
        }

        /// <summary>
        /// A new point with fixed coordinates is returned on each access.
        /// </summary>
        public POINT HotSpot => new POINT(5, -1);

        /// <summary>
        /// Always false, so this handler reports itself disabled.
        /// </summary>
        public bool IsEnabled => false;
    }
}
