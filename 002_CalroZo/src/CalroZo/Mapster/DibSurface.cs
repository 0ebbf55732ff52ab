/*
 * Creates a GDI memory device context with a 32-bit top-down DIB section selected into it, so
 * callers can draw through HDC() and then write the pixels out as a PNG. The constructor allocates
 * both handles. Save flushes GDI and wraps the DIB's pixel memory in a System.Drawing Bitmap to
 * encode it. Dispose restores the DC's original bitmap and frees both handles. Save has to run
 * before Dispose, because Dispose clears the pixel pointer.
 */
namespace CalroZo.Mapster;

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// Minimal GDI32-backed top-down 32-bit DIB.
/// Disposable — owns one memory DC + DIB section.
/// </summary>
internal sealed class DibSurface : IDisposable {
    /// <summary>
    /// This header struct is used only for Marshal.SizeOf. Its nine ints and two shorts give 40
    /// bytes for biSize.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct BITMAPINFOHEADER {
        public int biSize;
        public int biWidth;
        public int biHeight;
        public short biPlanes;
        public short biBitCount;
        public int biCompression;
        public int biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public int biClrUsed;
        public int biClrImportant;
    }

    /// <summary>
    /// Repeats the header fields with no color table, which a 32-bit BI_RGB DIB does not need. It
    /// is passed by ref to CreateDIBSection.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct BITMAPINFO {
        public int biSize;
        public int biWidth;
        public int biHeight;
        public short biPlanes;
        public short biBitCount;
        public int biCompression;
        public int biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public int biClrUsed;
        public int biClrImportant;
    }

    [DllImport("gdi32.dll")]
    private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

    [DllImport("gdi32.dll")]
    private static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFO pbmi, uint usage, out IntPtr ppvBits, IntPtr section, uint offset);

    [DllImport("gdi32.dll")]
    private static extern IntPtr SelectObject(IntPtr hdc, IntPtr h);

    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(IntPtr hObject);

    [DllImport("gdi32.dll")]
    private static extern bool DeleteDC(IntPtr hdc);

    [DllImport("gdi32.dll")]
    private static extern bool GdiFlush();

    private IntPtr hdc;
    private IntPtr hBitmap;
    private IntPtr hOldBitmap;
    private IntPtr bits;
    private readonly int width;
    private readonly int height;

    public int W() => width;
    public int H() => height;
    public IntPtr HDC() => hdc;

    public DibSurface(int width, int height) {
        this.width = width;
        this.height = height;

        // The negative height makes row 0 the top row, which matches the positive-stride layout
        // Save hands to Bitmap.
        BITMAPINFO bi = new() {
            biSize = Marshal.SizeOf<BITMAPINFOHEADER>(),
            biWidth = width,
            biHeight = -height,   // top-down
            biPlanes = 1,
            biBitCount = 32,
            biCompression = 0     // BI_RGB
        };

        // Passing IntPtr.Zero gives a memory DC compatible with the screen.
        hdc = CreateCompatibleDC(IntPtr.Zero);
        if ( hdc == IntPtr.Zero ) throw new InvalidOperationException("CreateCompatibleDC failed");

        // Usage 0 is DIB_RGB_COLORS. The bits pointer is memory owned by the section and is freed
        // with DeleteObject.
        hBitmap = CreateDIBSection(hdc, ref bi, 0, out bits, IntPtr.Zero, 0);
        if ( hBitmap == IntPtr.Zero ) {
            // Releases the DC that was already created before throwing.
            Dispose();
            throw new InvalidOperationException("CreateDIBSection failed");
        }

        // The previous bitmap is kept so it can be selected back before the DIB is deleted.
        hOldBitmap = SelectObject(hdc, hBitmap);
    }

    public void Save(string path) {
        // Makes sure GDI drawing still queued is written into the bits before they are read.
        GdiFlush();
        string? dir = Path.GetDirectoryName(path);
        // Creates any missing folders on the path.
        if ( !string.IsNullOrEmpty(dir) ) Directory.CreateDirectory(dir);

        using Bitmap bmp = new(W(), H(), W() * 4, PixelFormat.Format32bppRgb, bits);
        // The Bitmap above wraps the DIB memory with a stride of W*4 bytes, so 100 pixels give 400
        // bytes per row. Format32bppRgb ignores the fourth byte, so the PNG has no alpha.
        bmp.Save(path, ImageFormat.Png);
    }

    public void Dispose() {
        // Each step is guarded, so this also cleans up after a constructor that failed partway.
        if ( hdc != IntPtr.Zero && hOldBitmap != IntPtr.Zero ) SelectObject(hdc, hOldBitmap);
        if ( hBitmap != IntPtr.Zero ) DeleteObject(hBitmap);
        if ( hdc != IntPtr.Zero ) DeleteDC(hdc);
        // Zeroing the handles makes a second Dispose call do nothing.
        hBitmap = hdc = hOldBitmap = bits = IntPtr.Zero;
    }
}
