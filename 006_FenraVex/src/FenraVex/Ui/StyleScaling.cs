/*
 * Static cache fields: a copy of the ImGui style, a capture flag and the last applied scales.
 */
using ImGuiNET;

namespace FenraVex.Ui
{
    internal static partial class StyleScaling
    {
        private static ImGuiStyle _baseStyle;
        private static bool _captured;
        private static float _lastScale = -1f;
        private static float _lastFontScale = -1f;
    }
}
