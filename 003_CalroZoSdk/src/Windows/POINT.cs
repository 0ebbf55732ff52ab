namespace CalroZo.Sdk.Windows
{
    /// <summary>
    /// The POINT structure defines the x- and y-coordinates of a point (Win32 layout).
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            X = x;
            Y = y;
        }

        public static POINT operator +(POINT p1, POINT p2) => new POINT(p1.X + p2.X, p1.Y + p2.Y);
    }
}
