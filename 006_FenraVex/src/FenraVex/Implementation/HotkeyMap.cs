using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text;
using FenraVex.Common;
using ImGuiNET;

namespace FenraVex.Implementation
{
	/// <summary>
	/// Names for the chord a binding maps to, as text and as keycap chips.
	///
	/// The names are ImGui's, except for punctuation, which is shown as the character itself.
	/// </summary>
	internal static class HotkeyMap
	{
		/// <summary>"Ctrl+Shift+F5", ready to show.</summary>
		public static string Describe(HotkeyBinding binding, Func<int, string> name)
		{
			// Null and unbound both read "Unbound".
			if (binding == null || !binding.IsBound)
			{
				return "Unbound";
			}

			var sb = new StringBuilder();
			// Modifiers always come in Ctrl, Shift, Alt order, e.g. Ctrl+Alt+F5.
			if (binding.Ctrl) { sb.Append("Ctrl+"); }
			if (binding.Shift) { sb.Append("Shift+"); }
			if (binding.Alt) { sb.Append("Alt+"); }

			sb.Append(name(binding.Key));
			return sb.ToString();
		}

		/// <see cref="Describe(HotkeyBinding,Func{int,string})"/>
		public static string Describe(FenraVexConfig cfg, HotkeyAction action)
		{
			return Describe(cfg?.FindHotkey(action), KeyName);
		}

		/// <summary>Like Describe, but an empty string for an unbound binding.</summary>
		public static string DescribeOrEmpty(HotkeyBinding binding, Func<int, string> name)
		{
			if (binding == null || !binding.IsBound)
			{
				return string.Empty;
			}

			return Describe(binding, name);
		}

		/// <summary>Like Describe, but an empty string for an unbound binding.</summary>
		public static string DescribeOrEmpty(FenraVexConfig cfg, HotkeyAction action)
		{
			return DescribeOrEmpty(cfg?.FindHotkey(action), KeyName);
		}

		/// <summary>The label of a key; punctuation keys show their character.</summary>
		public static string KeyName(int key)
		{
			// Punctuation keys get their character here; every other key falls through to ImGui's
			// name.
			switch ((ImGuiKey)key)
			{
			case ImGuiKey.GraveAccent: return "`";
			case ImGuiKey.Apostrophe: return "'";
			case ImGuiKey.Comma: return ",";
			case ImGuiKey.Minus: return "-";
			case ImGuiKey.Period: return ".";
			case ImGuiKey.Slash: return "/";
			case ImGuiKey.Semicolon: return ";";
			case ImGuiKey.Equal: return "=";
			case ImGuiKey.LeftBracket: return "[";
			case ImGuiKey.Backslash: return "\\";
			case ImGuiKey.RightBracket: return "]";
			default: return ImGui.GetKeyName((ImGuiKey)key);
			}
		}

		/// <summary>
		/// A hint shown beside the chips for a key whose label is easy to misread; null otherwise.
		/// </summary>
		public static string Cautionary(int key)
		{
			if (key == (int)ImGuiKey.GraveAccent)
			{
				return "the key left of 1";
			}

			return null;
		}

		/// <summary>Draws the chord of an action as keycap chips joined by "+", or "Unbound".</summary>
		public static void DrawChord(FenraVexConfig cfg, HotkeyAction action)
		{
			HotkeyBinding binding = cfg?.FindHotkey(action);
			if (binding == null || !binding.IsBound)
			{
				ImGui.AlignTextToFramePadding();
				ImGui.TextDisabled("Unbound");
				return;
			}

			var parts = new List<string>();
			if (binding.Ctrl) { parts.Add("Ctrl"); }
			if (binding.Shift) { parts.Add("Shift"); }
			if (binding.Alt) { parts.Add("Alt"); }
			parts.Add(KeyName(binding.Key));

			// The same inner spacing sits on both sides of each "+", so chips and joiners stay
			// evenly spaced.
			float spacing = ImGui.GetStyle().ItemInnerSpacing.X;
			for (int i = 0; i < parts.Count; i++)
			{
				if (i > 0)
				{
					ImGui.SameLine(0f, spacing);
					ImGui.AlignTextToFramePadding();
					ImGui.TextUnformatted("+");
					ImGui.SameLine(0f, spacing);
				}

				DrawKeyChip(parts[i]);
			}

			string hint = Cautionary(binding.Key);
			if (hint != null)
			{
				ImGui.SameLine();
				ImGui.AlignTextToFramePadding();
				ImGui.TextDisabled("(" + hint + ")");
			}
		}

		private static void DrawKeyChip(string label)
		{
			float fontSize = ImGui.GetFontSize();
			Vector2 textSize = ImGui.CalcTextSize(label);
			float height = ImGui.GetFrameHeight();
			// Chip width is the label plus 0.9 em of padding, at least 1.7 em. At a 16 px font
			// that is at least 27.2 px, so single letters share one width.
			float width = MathF.Max(textSize.X + fontSize * 0.9f, fontSize * 1.7f);
			var size = new Vector2(width, height);
			Vector2 min = ImGui.GetCursorScreenPos();
			// Dummy reserves the layout space; drawing straight to the draw list would not move
			// the cursor.
			ImGui.Dummy(size);
			Vector2 max = min + size;

			ImDrawListPtr drawList = ImGui.GetWindowDrawList();
			float rounding = MathF.Max(2f, fontSize * 0.22f);
			// The border color fills the whole chip and the face stops depth pixels short, which
			// leaves a bottom ledge. At 16 px that is 2.24 px.
			float depth = MathF.Max(2f, fontSize * 0.14f);
			uint border = ImGui.GetColorU32(ImGuiCol.Border);

			drawList.AddRectFilled(min, max, border, rounding);
			drawList.AddRectFilled(min, new Vector2(max.X, max.Y - depth), ImGui.GetColorU32(ImGuiCol.ButtonHovered), rounding);
			drawList.AddRect(min, max, border, rounding);

			// Text is centered on the face, not the full chip, so the ledge is taken off the
			// height.
			var textPos = new Vector2(min.X + (width - textSize.X) * 0.5f, min.Y + (height - depth - textSize.Y) * 0.5f);
			drawList.AddText(textPos, ImGui.GetColorU32(ImGuiCol.Text), label);
		}
	}
}
