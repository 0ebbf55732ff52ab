using System.Runtime.InteropServices;

namespace CalroZo.Sdk.Windows
{
    /// <summary>
    /// The rectangle structure.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct RECT
    {
        /// <summary>
        /// Specifies the x-coordinate of the upper-left corner of the rectangle.
        /// </summary>
        [FieldOffset(0)] public int Left;
        /// <summary>
        /// Specifies the y-coordinate of the upper-left corner of the rectangle.
        /// </summary>
        [FieldOffset(4)] public int Top;
        /// <summary>
        /// Specifies the x-coordinate of the lower-right corner of the rectangle.
        /// </summary>
        [FieldOffset(8)] public int Right;
        /// <summary>
        /// Specifies the y-coordinate of the lower-right corner of the rectangle.
        /// </summary>
        [FieldOffset(12)] public int Bottom;

        /// <summary>
        /// Writes every field explicitly, so a parameterless RECT is always all zeros.
        /// </summary>
        public RECT()
        {
            this.Left = this.Top = this.Right = this.Bottom = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RECT"/> structure.
        /// </summary>
        /// <param name="left">The X-coordinate of the upper-left corner of the rectangle.</param>
        /// <param name="top">The Y-coordinate of the upper-left corner of the rectangle.</param>
        /// <param name="width">The width of the rectangle.</param>
        /// <param name="height">The height of the rectangle.</param>
        public RECT(int left, int top, int width, int height)
        {
            this.Left = left;
            this.Top = top;
            this.Right = left + width;
            this.Bottom = top + height;
        }

        /// <summary>
        /// Compares if two rectangles have the same perimeters.
        /// </summary>
        /// <param name="r1">Left operand.</param>
        /// <param name="r2">Right operand.</param>
        /// <returns>true if the rectangles have the same perimeter and false otherwise.</returns>
        public static bool operator ==(RECT r1, RECT r2)
        {
            // Equality compares all four edges, not perimeter: 0,0,10,10 and 0,0,5,15 differ.
            return r1.Top == r2.Top && r1.Left == r2.Left && r1.Right == r2.Right && r1.Bottom == r2.Bottom;
        }

        /// <summary>
        /// Compares if two rectangles have the different perimeters.
        /// </summary>
        /// <param name="r1">Left operand.</param>
        /// <param name="r2">Right operand.</param>
        /// <returns>false if the rectangles have the same perimeter and true otherwise.</returns>
        public static bool operator !=(RECT r1, RECT r2)
        {
            return !(r1 == r2);
        }

        /// <summary>
        /// Compares if two rectangles have the same perimeters.
        /// </summary>
        /// <param name="r1">Left operand.</param>
        /// <param name="r2">Right operand.</param>
        /// <returns>True if the rectangles have the same perimeter and false otherwise.</returns>
        public static bool operator ==(System.Drawing.Rectangle r1, RECT r2)
        {
            // Rectangle exposes Right and Bottom as Left + Width and Top + Height, so its edges
            // compare directly with RECT's stored corners.
            return r1.Top == r2.Top && r1.Left == r2.Left && r1.Right == r2.Right && r1.Bottom == r2.Bottom;
        }

        /// <summary>
        /// Compares if two rectangles have the different perimeters.
        /// </summary>
        /// <param name="r1">Left operand.</param>
        /// <param name="r2">Rigth operand.</param>
        /// <returns>False if the rectangles have the same perimeter and true otherwise.</returns>
        public static bool operator !=(System.Drawing.Rectangle r1, RECT r2)
        {
            return !(r1 == r2);
        }

        /// <summary>
        /// Compares if two rectangles have the same perimeters.
        /// </summary>
        /// <param name="r1">Left operand.</param>
        /// <param name="r2">Rigth operand.</param>
        /// <returns>True if the rectangles have the same perimeter and false otherwise.</returns>
        public static bool operator ==(RECT r1, System.Drawing.Rectangle r2)
        {
            return r1.Top == r2.Top && r1.Left == r2.Left && r1.Right == r2.Right && r1.Bottom == r2.Bottom;
        }

        /// <summary>
        /// Compares if two rectangles have the different perimeters.
        /// </summary>
        /// <param name="r1">Left operand.</param>
        /// <param name="r2">Right operand.</param>
        /// <returns>False if the rectangles have the same perimeter and true otherwise.</returns>
        public static bool operator !=(RECT r1, System.Drawing.Rectangle r2)
        {
            return !(r1 == r2);
        }

        /// <summary>
        /// Moves the rectangle by the point and keeps its size: 10,20,40,60 plus 5,5 gives
        /// 15,25,45,65.
        /// </summary>
        public static RECT operator + (RECT r, POINT p)
            => new RECT(r.Left + p.X, r.Top + p.Y, r.Right - r.Left, r.Bottom - r.Top);
        /// <summary>
        /// Lets the point come first with the same result.
        /// </summary>
        public static RECT operator + (POINT p, RECT r) => r + p;

        /// <summary>
        /// Inclusive on all edges, matching WindowRect.Contains.
        /// </summary>
        public bool Contains(POINT p)
            => p.X >= Left && p.X <= Right && p.Y >= Top && p.Y <= Bottom;

        public bool Contains(POINT_SHORT p)
            => p.X >= Left && p.X <= Right && p.Y >= Top && p.Y <= Bottom;

    }
}
