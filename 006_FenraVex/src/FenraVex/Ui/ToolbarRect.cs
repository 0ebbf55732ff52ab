/*
 * Immutable rectangle given by its min and max corners; Size is their difference, and Offset moves
 * both corners by the same delta, so the size stays the same.
 */
using System.Numerics;

namespace FenraVex.Ui
{
    // An axis-aligned rectangle given by its two corners.
    public readonly struct ToolbarRect
    {
        public ToolbarRect(Vector2 min, Vector2 max)
        {
            Min = min;
            Max = max;
        }

        public Vector2 Min { get; }
        public Vector2 Max { get; }

        public Vector2 Size
        {
            get { return Max - Min; }
        }

        public ToolbarRect Offset(Vector2 delta)
        {
            return new ToolbarRect(Min + delta, Max + delta);
        }
    }
}
