/*
 * Reads theme.json from the plugin folder and writes each valid entry into the live ImGui style's
 * colour table. A missing file, JSON that fails to parse or a null document leaves the style
 * untouched. Each bad key or value is logged and skipped on its own, so one mistake does not
 * discard the other overrides, and the number actually applied is logged at the end.
 */
using ImGuiNET;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text.Json;

namespace FenraVex.Ui
{
    // Optional palette overrides. theme.json holds a flat object whose keys are ImGui colour names
    // (windowBg, button, buttonHovered, slider, tabSelected, text, border, separator...) and whose
    // values are #rrggbb or #rrggbbaa hex strings. Anything absent keeps the built-in palette.
    internal static class ThemeLoader
    {
        public const string FileName = "theme.json";

        private static readonly ILog _log = LogManager.GetLogger(typeof(ThemeLoader));
        /// <summary>
        /// Lets hand-edited files contain comments and trailing commas without failing to parse.
        /// </summary>
        private static readonly JsonSerializerOptions _options = new JsonSerializerOptions
        {
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
        };

        public static void Apply(string pluginRoot)
        {
            string path = Path.Combine(pluginRoot, FileName);
            if (!File.Exists(path))
                return;

            Dictionary<string, string>? entries;
            try
            {
                // Every value must be a JSON string; a number or an object fails deserialization,
                // and the whole file is then ignored through the catch below.
                entries = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path), _options);
            }
            catch (Exception ex)
            {
                _log.Warn($"{path} could not be read; using the built-in palette.", ex);
                return;
            }

            if (entries == null)
                return;

            ImGuiStylePtr style = ImGui.GetStyle();
            int applied = 0;

            foreach (var entry in entries)
            {
                // Enum.TryParse also accepts numeric text such as "5" and the name "COUNT"; the
                // range check rejects negatives and COUNT, so the index used below always falls
                // inside Colors.
                if (!Enum.TryParse<ImGuiCol>(entry.Key, ignoreCase: true, out var colour) || (int)colour < 0 || colour >= ImGuiCol.COUNT)
                {
                    _log.Warn($"theme.json: '{entry.Key}' is not an ImGui colour name; ignored.");
                    continue;
                }

                if (!TryParseColour(entry.Value, out Vector4 rgba))
                {
                    _log.Warn($"{FileName}: '{entry.Key}' has '{entry.Value}', which is not #rrggbb or #rrggbbaa; ignored.");
                    continue;
                }

                // Keys that differ only in case resolve to the same colour, so the one processed
                // later overwrites the earlier.
                style.Colors[(int)colour] = rgba;
                applied++;
            }

            _log.Info($"{FileName}: applied {applied} colour override(s).");
        }

        // #rrggbb or #rrggbbaa, with or without the leading '#'.
        private static bool TryParseColour(string? value, out Vector4 rgba)
        {
            rgba = default;

            if (string.IsNullOrWhiteSpace(value))
                return false;

            // TrimStart removes every leading '#', so "##ff0000" is accepted as well as "ff0000".
            string hex = value.Trim().TrimStart('#');
            if (hex.Length != 6 && hex.Length != 8)
                return false;

            // HexNumber rejects a "0x" prefix and any non-hex character, so those values return
            // false.
            if (!uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint packed))
                return false;

            // Six digits get an opaque alpha: "#336699" becomes 0x336699FF and then (0.2, 0.4,
            // 0.6, 1.0).
            if (hex.Length == 6)
                packed = (packed << 8) | 0xFFu;

            // The packed value is read as RRGGBBAA from the high byte down, each channel scaled
            // from 0–255 to 0–1.
            rgba = new Vector4(
                ((packed >> 24) & 0xFF) / 255f,
                ((packed >> 16) & 0xFF) / 255f,
                ((packed >> 8) & 0xFF) / 255f,
                (packed & 0xFF) / 255f);
            return true;
        }
    }
}
