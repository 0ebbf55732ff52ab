namespace CalroZo.Sdk.Windows
{
    /// <summary>
    /// The POINT_SHORT structure defines the x- and y-coordinates of a point.
    /// </summary>
    public struct POINT_SHORT
    {
        /// <summary>
        /// Specifies the x-coordinate of the point.
        /// </summary>
        private readonly short _x;

        /// <summary>
        /// Specifies the y-coordinate of the point.
        /// </summary>
        private readonly short _y;

        public readonly short X => this._x;
        public readonly short Y => this._y;

        /// <summary>
        /// Initializes a new instance of the <see cref="POINT_SHORT"/> struct.
        /// </summary>
        /// <param name="x">The x-coordinate of the point.</param>
        /// <param name="y">The y-coordinate of the point.</param>
        public POINT_SHORT(short x, short y)
        {
            this._x = x;
            this._y = y;
        }

        /// <summary>
        /// Adds two points.
        /// </summary>
        /// <param name="p1">The first point.</param>
        /// <param name="p2">The second point.</param>
        /// <returns>The result of the addition.</returns>
        public static POINT_SHORT operator +(POINT_SHORT p1, POINT_SHORT p2)
            => new POINT_SHORT((short)(p1.X + p2.X), (short)(p1.Y + p2.Y));

        /// <summary>
        /// Subtracts two points.
        /// </summary>
        /// <param name="p1">The first point.</param>
        /// <param name="p2">The second point.</param>
        /// <returns>The result of the subtraction.</returns>
        public static POINT_SHORT operator -(POINT_SHORT p1, POINT_SHORT p2)
            => new POINT_SHORT((short)(p1.X - p2.X), (short)(p1.Y - p2.Y));

        /// <summary>
        /// Widening to POINT never loses data, so this conversion is implicit.
        /// </summary>
        static public implicit operator POINT(POINT_SHORT pt)
            => new POINT(pt.X, pt.Y);
    }
}
