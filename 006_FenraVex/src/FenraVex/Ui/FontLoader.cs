/*
 * Loads every selectable font into the ImGui font atlas the first time Select runs, then switches
 * the default font by name. Each font is loaded independently: a missing resource or a failed add
 * is logged and leaves that font out without stopping the rest. Loaded fonts are kept as native
 * pointers keyed by name, case-insensitively. Select needs a live ImGui context, because both
 * loading and switching go through ImGui.GetIO.
 */
using ImGuiNET;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace FenraVex.Ui
{
    // The fonts the overlay can switch between. All are loaded into the ImGui atlas on first use;
    // an unknown name falls back to Exo 2.
    internal static class FontLoader
    {
        public const string Exo2 = "Exo 2";
        public const string Lato = "Lato";
        public const string ImGuiDefault = "ImGui default";
        public const float FontSize = 16f;

        public static readonly string[] Names = { Exo2, Lato, ImGuiDefault };

        private static readonly ILog _log = LogManager.GetLogger(typeof(FontLoader));
        private static readonly Dictionary<string, nint> _fonts = new Dictionary<string, nint>(StringComparer.OrdinalIgnoreCase);

        private static bool _loaded;
        private static string? _current;

        public static unsafe void Select(string? name)
        {
            if (!_loaded)
            {
                // The flag is set before loading, so fonts that fail to load are not retried on
                // later calls.
                _loaded = true;
                LoadAll();
            }

            // Repeating the current name does nothing. On the very first call with null, _current
            // is still null and matches, so ImGui's own default stays in place.
            if (string.Equals(name, _current, StringComparison.OrdinalIgnoreCase))
                return;

            _current = name;

            // The null name becomes an empty key because Dictionary lookups throw on null. "lato"
            // finds "Lato"; an unknown name such as "Arial" falls back to Exo 2; if Exo 2 did not
            // load either, the previous default font is kept.
            if (!_fonts.TryGetValue(name ?? string.Empty, out nint font) && !_fonts.TryGetValue(Exo2, out font))
                return;

            ImGui.GetIO().NativePtr->FontDefault = (ImFont*)font;
        }

        private static void LoadAll()
        {
            ImFontAtlasPtr atlas = ImGui.GetIO().Fonts;
            TryLoad(Exo2, () => FromResource(atlas, "FenraVex.fonts.Exo2.ttf"));
            TryLoad(Lato, () => FromResource(atlas, "FenraVex.fonts.Lato-Regular.ttf"));
            TryLoad(ImGuiDefault, () => atlas.AddFontDefaultVector());
        }

        private static unsafe void TryLoad(string name, Func<ImFontPtr> load)
        {
            try
            {
                ImFontPtr font = load();
                if (font.NativePtr == null)
                {
                    _log.Warn($"In-game font '{name}' could not be loaded.");
                    return;
                }

                // Keyed by the display name, so Select can look it up; a later load under the same
                // name would overwrite the entry.
                _fonts[name] = (nint)font.NativePtr;
            }
            catch (Exception ex)
            {
                _log.Error($"In-game font '{name}' could not be loaded.", ex);
            }
        }

        private static ImFontPtr FromResource(ImFontAtlasPtr atlas, string resourceName)
        {
            byte[] bytes;
            using (Stream? stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                    throw new InvalidOperationException("missing resource " + resourceName);

                using (var buffer = new MemoryStream())
                {
                    stream.CopyTo(buffer);
                    bytes = buffer.ToArray();
                }
            }

            // ImGui takes ownership of the buffer, so it has to come from its own allocator.
            nint data = ImGui.MemAlloc((uint)bytes.Length);
            Marshal.Copy(bytes, 0, data, bytes.Length);
            // FontSize is the pixel height used for both resource fonts.
            return atlas.AddFontFromMemoryTTF(data, bytes.Length, FontSize);
        }
    }
}
