/*
 * Picks the edge of an area a window should dock to, then moves the window there. ClosestEdge
 * measures how far each side of the window is from the matching side of the area and keeps the
 * smallest distance under the threshold. PositionAlongEdge then pins one axis to that edge and
 * clamps both axes so the window stays inside the area.
 */
using FenraVex.Ddo.Ui;
using System.Numerics;

namespace FenraVex.Ui
{
    // Docking of a window to the nearest edge of an area.
    public static class ToolbarPlacement
    {
        public const float SnapThreshold = 24f;

        // The edge of the area nearest to the window, if it is closer than the threshold.
        public static ToolbarEdge ClosestEdge(Vector2 window, Vector2 size, Vector2 toolbarOrigin, Vector2 toolbarSize, float threshold)
        {
            float toTop = window.Y - toolbarOrigin.Y;
            float toBottom = toolbarOrigin.Y + toolbarSize.Y - (window.Y + size.Y);
            float toLeft = window.X - toolbarOrigin.X;
            float toRight = toolbarOrigin.X + toolbarSize.X - (window.X + size.X);

            ToolbarEdge edge = ToolbarEdge.None;
            float best = threshold;
            // Edges are tested top, bottom, left, right with a strict less-than, so on a tie the
            // earlier edge wins; a negative distance (the window past that side) always counts as
            // nearest. Window (10, 500), size (200, 40) in a 1920x1080 area gives toLeft = 10, so
            // the result is Left.
            if (toTop < best)
            {
                best = toTop;
                edge = ToolbarEdge.Top;
            }
            if (toBottom < best)
            {
                best = toBottom;
                edge = ToolbarEdge.Bottom;
            }
            if (toLeft < best)
            {
                best = toLeft;
                edge = ToolbarEdge.Left;
            }
            if (toRight < best)
            {
                edge = ToolbarEdge.Right;
            }
            return edge;
        }

        // The window's top-left once it has been moved onto `edge`, starting from `along`.
        public static Vector2 PositionAlongEdge(ToolbarEdge edge, Vector2 size, Vector2 along, Vector2 toolbarOrigin, Vector2 toolbarSize)
        {
            float x = along.X;
            float y = along.Y;

            if (edge == ToolbarEdge.Top)
            {
                y = toolbarOrigin.Y;
            }
            else if (edge == ToolbarEdge.Bottom)
            {
                y = toolbarOrigin.Y + toolbarSize.Y - size.Y;
            }
            else if (edge == ToolbarEdge.Left)
            {
                x = toolbarOrigin.X;
            }
            else if (edge == ToolbarEdge.Right)
            {
                x = toolbarOrigin.X + toolbarSize.X - size.X;
            }

            // Keep the window inside the area.
            x = Clamp(x, toolbarOrigin.X, toolbarOrigin.X + toolbarSize.X - size.X);
            y = Clamp(y, toolbarOrigin.Y, toolbarOrigin.Y + toolbarSize.Y - size.Y);

            return new Vector2(x, y);
        }

        private static float Clamp(float value, float min, float max)
        {
            // When the window is larger than the area the range is empty, and the window is pinned
            // to the area's origin on that axis.
            if (max < min)
                return min;
            if (value < min)
                return min;
            if (value > max)
                return max;
            return value;
        }
    }
}
