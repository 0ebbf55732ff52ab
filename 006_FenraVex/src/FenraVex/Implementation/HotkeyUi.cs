/*
 * Draws the hotkey table inside settings and runs the key capture used to rebind. Change stores
 * the action in rebinding; while it is set, each Render calls CaptureRebinding, which writes the
 * first bindable key pressed along with the held modifiers and saves the config. EndRebind clears
 * the capture and makes the dispatcher skip its next poll. While a capture is pending,
 * Capture.KeepAlive is called every frame.
 */
using System;
using System.Globalization;
using System.Numerics;
using FenraVex.Common;
using FenraVex.Core;
using ImGuiNET;

namespace FenraVex.Implementation
{
	/// <summary>Settings rows for the hotkeys: one row per action with Change and Clear buttons.</summary>
	internal sealed class HotkeyUi
	{
		private static readonly Vector4 HighlightColor = new Vector4(1f, 0.75f, 0.3f, 1f);

		private readonly HotkeyDispatcher dispatcher;

		/// <summary>The action whose key is being captured, if any.</summary>
		private HotkeyAction? rebinding;

		/// <summary>
		/// Frame count of the last Render, used to notice frames in which the settings were not
		/// drawn; -1 before the first Render.
		/// </summary>
		private int rebindFrame = -1;

		public HotkeyUi(HotkeyDispatcher dispatcher)
		{
			this.dispatcher = dispatcher;
		}

		private static string GetActionName(HotkeyAction action)
		{
			if (action == HotkeyAction.ToggleSettings)
			{
				return "Toggle Settings";
			}

			if (action == HotkeyAction.HideTopmostPlugin)
			{
				return "Hide topmost plugin";
			}

			if (action == HotkeyAction.ToggleAllPlugins)
			{
				return "Hide / show all plugins";
			}

			if (action == HotkeyAction.ToggleToolbar)
			{
				return "Hide / show DH bar";
			}

			if (action == HotkeyAction.ResetToolbar)
			{
				return "Reset DH bar";
			}

			return "Reset topmost plugin's UI";
		}

		public void Render(FenraVexConfig cfg)
		{
			if (cfg?.Hotkeys == null)
			{
				return;
			}

			int frame = ImGui.GetFrameCount();

			// The settings were not drawn last frame: drop a capture left pending.
			if (rebinding.HasValue && rebindFrame != frame - 1)
			{
				rebinding = null;
			}

			rebindFrame = frame;

			ImGui.NewLine();
			ImGui.Text("Hotkeys");
			ImGui.Separator();
			ImGui.TextDisabled("Shared by every client. They act only in the game window that has focus.");

			if (rebinding.HasValue)
			{
				CaptureRebinding(cfg);
			}

			// Checked again because CaptureRebinding may just have ended the capture, and
			// KeepAlive is only sent while it is still pending.
			if (rebinding.HasValue)
			{
				dispatcher.Capture.KeepAlive();
			}

			if (ImGui.BeginTable("##dh_hotkeys", 3, ImGuiTableFlags.SizingStretchProp))
			{
				foreach (HotkeyAction action in Enum.GetValues(typeof(HotkeyAction)))
				{
					HotkeyBinding h = cfg.FindHotkey(action);
					if (h == null)
					{
						continue;
					}

					ImGui.TableNextRow();
					ImGui.TableNextColumn();
					ImGui.AlignTextToFramePadding();
					ImGui.TextUnformatted(GetActionName(action));

					ImGui.TableNextColumn();
					if (rebinding == action)
					{
						ImGui.TextColored(HighlightColor, "Press a key... (Esc cancels)");
					}
					else
					{
						HotkeyMap.DrawChord(cfg, action);
					}

					if (IsBoundElsewhere(cfg, h))
					{
						ImGui.SameLine();
						ImGui.TextColored(HighlightColor, "(also bound elsewhere)");
					}

					ImGui.TableNextColumn();
					// Every row has the same button labels, so the action's integer value goes
					// after "##" to keep the ImGui ids distinct.
					string suffix = ((int)action).ToString(CultureInfo.InvariantCulture);
					if (ImGui.SmallButton("Change##hk" + suffix))
					{
						BeginRebinding(action);
					}

					ImGui.SameLine();
					// Clear is disabled for an unbound row, and for the last bound of the two
					// actions that HotkeyGuard protects.
					bool canClear = h.IsBound && HotkeyGuard.CanClear(action, cfg.Hotkeys);
					if (!canClear)
					{
						ImGui.BeginDisabled();
					}

					if (ImGui.SmallButton("Clear##hk" + suffix))
					{
						// Clearing writes key 0 with no modifiers and saves at once.
						h.Key = 0;
						h.Ctrl = h.Shift = h.Alt = false;
						ConfigStore.Save(cfg, null);
					}

					if (!canClear)
					{
						ImGui.EndDisabled();
					}

					// AllowWhenDisabled lets the tooltip appear over the greyed-out button and
					// explain why it cannot be used.
					if (!canClear && h.IsBound && ImGui.IsItemHovered(ImGuiHoveredFlags.AllowWhenDisabled))
					{
						ImGui.SetTooltip("Toggle Settings or Hide / show DH bar must stay bound,\nor there would be no way back to FenraVex.");
					}
				}

				ImGui.EndTable();
			}

			if (ImGui.Button("Reset all hotkeys to defaults"))
			{
				// Any capture in progress is ended as well, and the fresh defaults are saved right
				// away.
				cfg.Hotkeys = HotkeyDefaults.Create();
				EndRebind();
				ConfigStore.Save(cfg, null);
			}
		}

		private void CaptureRebinding(FenraVexConfig cfg)
		{
			if (ImGui.IsKeyPressed(ImGuiKey.Escape, false))
			{
				EndRebind();
				return;
			}

			// Scans key codes 512 through 631 and takes the first one KeyFilter allows; the
			// modifiers held at that moment become part of the chord, so pressing Ctrl+F5 stores
			// F5 with Ctrl set.
			for (int k = 512; k < 632; k++)
			{
				if (KeyFilter.IsBindable(k) && ImGui.IsKeyPressed((ImGuiKey)k, false))
				{
					HotkeyBinding target = cfg.FindHotkey(rebinding.Value);
					var io = ImGui.GetIO();

					target.Key = k;
					target.Ctrl = io.KeyCtrl; target.Shift = io.KeyShift; target.Alt = io.KeyAlt;

					EndRebind();
					ConfigStore.Save(cfg, null);
					return;
				}
			}
		}

		private void BeginRebinding(HotkeyAction action)
		{
			rebinding = action;
			dispatcher.Capture.KeepAlive();
		}

		private void EndRebind()
		{
			rebinding = null;
			// The dispatcher skips its next poll, so the key press that ended the capture is not
			// also handled as a hotkey.
			dispatcher.SkipNextFrame = true;
		}

		private static bool IsBoundElsewhere(FenraVexConfig cfg, HotkeyBinding binding)
		{
			if (!binding.IsBound)
			{
				return false;
			}

			foreach (HotkeyBinding other in cfg.Hotkeys)
			{
				// Only a binding for a different action with the identical chord counts; the
				// binding itself and others for the same action do not.
				if (other != binding && other.Action != binding.Action && other.SameChord(binding))
				{
					return true;
				}
			}

			return false;
		}
	}
}
