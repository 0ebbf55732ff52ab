/*
 * Computes the toolbar's size once in the constructor and then answers rectangle queries for the
 * menu button, its badge, each slot and the separator. Each position is worked out as an 'along'
 * distance down the toolbar and an 'across' offset, and Orient swaps them into (x, y) for left and
 * right edges, so one set of formulas serves both orientations. The static helpers size a toolbar
 * before any layout exists: SlotsThatFit turns an available length into a slot count, and
 * ClampIconSize caps the icon size against the screen.
 */
using FenraVex.Ddo.Ui;
using System.Numerics;

namespace FenraVex.Ui
{
    // Geometry of the overlay toolbar: a menu button, a separator and a row of slots, laid out
    // along the screen edge the toolbar is docked to. Coordinates are local to the toolbar.
    public sealed class ToolbarLayout
    {
        public const float EdgePadding = 4f;
        public const float SeparatorGap = 11f;
        public const float ThicknessPadding = 2f;
        public const float BadgeOffset = 3f;
        /// <summary>
        /// 19 is the leading edge padding (4), the separator gap (11) and a trailing padding of 4
        /// together.
        /// </summary>
        private const float FixedLength = 19f;
        private const float Half = 0.5f;
        public const float IconInset = 3f;

        private const float MaxScreenFraction = 0.125f;
        private const float MinIconSize = 8f;

        private readonly float _iconSize;
        private readonly float _cellSize;
        private readonly float _length;
        private readonly ToolbarEdge _edge;
        private readonly int _slotCount;
        private readonly bool _vertical;
        private readonly Vector2 _size;

        public ToolbarLayout(ToolbarEdge edge, int slotCount, float iconSize)
        {
            _edge = edge;
            _slotCount = slotCount < 0 ? 0 : slotCount;
            _iconSize = iconSize;
            // Each cell is the icon plus IconInset on both sides: a 24px icon gives a 30px cell.
            _cellSize = iconSize + 2 * IconInset;
            _vertical = edge == ToolbarEdge.Left || edge == ToolbarEdge.Right;
            // Uses the clamped SlotCount, so a negative count is treated as zero slots. With a
            // 30px cell and 5 slots the length is 19 + 30 + 150 = 199 and the thickness is 32,
            // giving a size of (199, 32) horizontally or (32, 199) vertically.
            _length = FixedLength + _cellSize + SlotCount * _cellSize;
            float thickness = _cellSize + ThicknessPadding;
            _size = Orient(_length, thickness);
        }

        public ToolbarEdge Edge
        {
            get { return _edge; }
        }

        public int SlotCount
        {
            get { return _slotCount; }
        }

        public bool Vertical
        {
            get { return _vertical; }
        }

        public Vector2 Size
        {
            get { return _size; }
        }

        public float IconSize
        {
            get { return _iconSize; }
        }

        public ToolbarRect MenuButton
        {
            get { return Rect(EdgePadding, 1f, _cellSize, _cellSize); }
        }

        // A half-cell badge hanging off the menu button's far corner.
        public ToolbarRect MenuBadge
        {
            get
            {
                ToolbarRect button = MenuButton;
                float half = _cellSize * Half;
                // The badge's far corner sits 3px beyond the button's max corner in screen x and
                // y, whatever the orientation.
                Vector2 corner = new Vector2(button.Max.X + BadgeOffset, button.Max.Y + BadgeOffset);
                return new ToolbarRect(new Vector2(corner.X - half, corner.Y - half), corner);
            }
        }

        // A half-cell badge at the top right of the given slot.
        public ToolbarRect SlotBadge(int index)
        {
            ToolbarRect slot = Slot(index);
            float half = _cellSize * Half;
            // The corner is 3px right of the slot and half a cell minus 3px below its top, so the
            // badge straddles the slot's top-right corner.
            Vector2 corner = new Vector2(slot.Max.X + BadgeOffset, slot.Min.Y - BadgeOffset + half);
            return new ToolbarRect(new Vector2(corner.X - half, corner.Y - half), corner);
        }

        // The line between the menu button and the first slot.
        public (Vector2, Vector2) Separator
        {
            // Centred in the gap after the menu button: with a 30px cell, 4 + 30 + 5.5 = 39.5
            // along.
            get { return SeparatorAt(EdgePadding + _cellSize + SeparatorGap * Half); }
        }

        public ToolbarRect Slot(int index)
        {
            // The index is not range-checked; values outside 0..SlotCount-1 give rectangles
            // outside Size. Slot 0 of a 30px-cell layout starts 45 along, and slot 4 ends at 195,
            // 4 short of the 199 length.
            return Rect(SlotsStart + index * _cellSize, 1f, _cellSize, _cellSize);
        }

        // How many slots fit into a toolbar of the given length.
        public static int SlotsThatFit(float length, float iconSize)
        {
            float cell = iconSize + 2 * IconInset;
            float rest = length - FixedLength - cell;
            if (rest <= 0f)
                return 0;
            // Inverse of the constructor's length formula, truncated: length 199 with a 24px icon
            // leaves 150, which fits 5 slots; 179 leaves 130 and also gives 4.
            return (int)(rest / cell);
        }

        // Keeps the toolbar no thicker than an eighth of the screen's shorter side.
        public static float ClampIconSize(float iconSize, Vector2 screen)
        {
            float shortest = screen.X < screen.Y ? screen.X : screen.Y;
            if (shortest <= 0f)
                return iconSize;

            // On a 1920x1080 screen the cap is 1080 × 0.125 − 2 − 6 = 127, so a 24px icon is
            // unchanged; tiny screens still allow at least 8px.
            float max = shortest * MaxScreenFraction - ThicknessPadding - 2 * IconInset;
            if (max < MinIconSize)
                max = MinIconSize;

            return iconSize < max ? iconSize : max;
        }

        private float Thickness
        {
            get { return _cellSize + ThicknessPadding; }
        }

        private float SlotsStart
        {
            get { return EdgePadding + _cellSize + SeparatorGap; }
        }

        private Vector2 Orient(float along, float across)
        {
            if (Vertical)
                return new Vector2(across, along);
            return new Vector2(along, across);
        }

        private ToolbarRect Rect(float along, float across, float lengthAlong, float lengthAcross)
        {
            Vector2 min = Orient(along, across);
            Vector2 max = Orient(along + lengthAlong, across + lengthAcross);
            return new ToolbarRect(min, max);
        }

        private (Vector2, Vector2) SeparatorAt(float along)
        {
            float inset = EdgePadding;
            Vector2 from = Orient(along, inset);
            Vector2 to = Orient(along, Thickness - inset);
            return (from, to);
        }
    }
}
