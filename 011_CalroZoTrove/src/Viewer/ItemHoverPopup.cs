/*
 * Shows an item's hover card as a layered, click-through, non-activating popup window near the
 * mouse. Show renders the card into a 32-bit ARGB bitmap, places it inside the working area of the
 * screen under the cursor, creates the native window on first use, then pushes the bitmap with
 * per-pixel alpha through UpdateLayeredWindow. Hide and Dispose act only once a handle exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using Trove = CalroZo.Trove.Common;

namespace CalroZo.Trove.Viewer
{
    internal sealed class ItemHoverPopup : NativeWindow, IDisposable
    {
        private const int CursorOffsetX = 12;
        private const int CursorOffsetY = 20;
        /// <summary>
        /// Win32 window styles: layered for per-pixel alpha, transparent so mouse input passes
        /// through to the window beneath, tool window and no-activate so the popup stays off the
        /// taskbar and never takes focus.
        /// </summary>
        private const int WS_POPUP = unchecked((int)0x80000000);
        private const int WS_EX_TOPMOST = 0x08;
        private const int WS_EX_TRANSPARENT = 0x20;
        private const int WS_EX_TOOLWINDOW = 0x80;
        private const int WS_EX_LAYERED = 0x80000;
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int SW_HIDE = 0;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int ULW_ALPHA = 0x02;
        private const byte AC_SRC_OVER = 0;
        private const byte AC_SRC_ALPHA = 1;
        private readonly Control _owner;
        /// <summary>
        /// Outside Windows (Mono) there are no layered windows: the card is shown in a borderless
        /// top-most form instead.
        /// </summary>
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
        private Form _fallback;

        /// <summary>
        /// Packed to match the native four-byte BLENDFUNCTION layout that UpdateLayeredWindow
        /// reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BlendFunction
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct NativePoint
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct NativeSize
        {
            public int Width;
            public int Height;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref NativePoint pptDst, ref NativeSize psize, IntPtr hdcSrc, ref NativePoint pptSrc, int crKey, ref BlendFunction pblend, int dwFlags);
        [DllImport("user32.dll")] private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")] private static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")] private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("gdi32.dll")] private static extern IntPtr CreateCompatibleDC(IntPtr hDC);
        [DllImport("gdi32.dll")] private static extern bool DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")] private static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
        [DllImport("gdi32.dll")] private static extern bool DeleteObject(IntPtr hObject);

        public ItemHoverPopup(Control owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// A null item hides any visible card instead of drawing an empty one.
        /// </summary>
        public void Show(global::CalroZo.Trove.Common.Models.Item item, Control control, Point mouseLocation)
        {
            if (item == null)
            {
                Hide();
                return;
            }

            Point screenPoint = control.PointToScreen(mouseLocation);
            Screen screen = Screen.FromPoint(screenPoint);
            // The card height is capped by the working area of the screen under the cursor, and
            // the bitmap is disposed once the window has been updated.
            using (Bitmap bitmap = Render(item, screen.WorkingArea.Height))
            {
                Point location = Place(screenPoint, bitmap.Size);
                if (!IsWindows)
                {
                    ShowFallback(new Bitmap(bitmap), location);
                    return;
                }
                EnsureHandle();
                UpdateLayered(bitmap, location);
                ShowWindow(Handle, SW_SHOWNOACTIVATE);
            }
        }

        public void Hide()
        {
            _fallback?.Hide();
            if (Handle != IntPtr.Zero) ShowWindow(Handle, SW_HIDE);
        }

        public void Dispose()
        {
            _fallback?.Dispose();
            if (Handle != IntPtr.Zero) DestroyHandle();
        }

        /// <summary>A borderless window that never takes the focus from the list it describes.</summary>
        private sealed class CardForm : Form
        {
            protected override bool ShowWithoutActivation => true;
        }

        /// <summary>The card currently shown by the non-Windows path, or null.</summary>
        internal Image FallbackImage => _fallback != null && _fallback.Visible ? _fallback.BackgroundImage : null;

        private void ShowFallback(Bitmap card, Point location)
        {
            _fallback ??= new CardForm
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                TopMost = true,
                BackgroundImageLayout = ImageLayout.None
            };
            _fallback.BackgroundImage?.Dispose();
            _fallback.BackgroundImage = card;
            _fallback.Bounds = new Rectangle(location, card.Size);
            if (!_fallback.Visible)
                _fallback.Show(_owner.FindForm());
            _fallback.Invalidate();
        }

        /// <summary>
        /// The size is measured on a 1x1 scratch bitmap with the same text and smoothing settings
        /// as the final drawing, so measurement and drawing agree. The fallback path is taken when
        /// ItemHoverRenderer.CanRender rejects the item.
        /// </summary>
        private static Bitmap Render(global::CalroZo.Trove.Common.Models.Item item, int maxHeight)
        {
            bool canRender = ItemHoverRenderer.CanRender(item);

            Size size;
            using (var sizing = new Bitmap(1, 1, PixelFormat.Format32bppArgb))
            using (Graphics g = PrepareGraphics(sizing))
                size = canRender ? ItemHoverRenderer.Measure(item, g, maxHeight) : ItemHoverRenderer.MeasureFallback(item, g);
            var bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = PrepareGraphics(bitmap))
            {
                // Starting fully transparent leaves any area the renderer does not paint
                // see-through in the layered window.
                g.Clear(Color.Transparent);
                var bounds = new Rectangle(Point.Empty, size);
                if (canRender)
                    ItemHoverRenderer.Draw(item, g, bounds);
                else
                    ItemHoverRenderer.DrawFallback(item, g, bounds);
            }
            return bitmap;
        }

        private static Graphics PrepareGraphics(Image image)
        {
            Graphics g = Graphics.FromImage(image);
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            return g;
        }

        /// <summary>
        /// The card sits below and right of the cursor. If it would overflow on the right, it flips
        /// to the left of the cursor; if it would overflow at the bottom, it slides up to end at
        /// the bottom edge. For example, with cursor at 1900,500, a 300x400 card and a 1920x1040
        /// working area, x becomes max(0, 1900 - 12 - 300) = 1588 and y stays 520.
        /// </summary>
        private static Point Place(Point cursor, Size size)
        {
            Rectangle bounds = Screen.FromPoint(cursor).WorkingArea;
            int x = cursor.X + CursorOffsetX;
            int y = cursor.Y + CursorOffsetY;
            if (x + size.Width > bounds.Right) x = Math.Max(bounds.Left, cursor.X - CursorOffsetX - size.Width);
            if (y + size.Height > bounds.Bottom) y = Math.Max(bounds.Top, bounds.Bottom - size.Height);
            return new Point(x, y);
        }

        private void EnsureHandle()
        {
            if (Handle != IntPtr.Zero) return;
            // The owner window's handle is passed as Parent, which makes the popup owned by that
            // window.
            CreateParams cp = new CreateParams
            {
                Style = WS_POPUP,
                ExStyle = WS_EX_LAYERED | WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE | WS_EX_TRANSPARENT | WS_EX_TOPMOST,
                Parent = _owner.Handle
            };
            CreateHandle(cp);
        }

        /// <summary>
        /// The bitmap is turned into a GDI bitmap and selected into a memory DC compatible with the
        /// screen, then UpdateLayeredWindow sets the window's position, size and contents in one
        /// call. ULW_ALPHA with AC_SRC_ALPHA uses each pixel's own alpha, and a constant alpha of
        /// 255 adds no extra fading.
        /// </summary>
        private void UpdateLayered(Bitmap bitmap, Point location)
        {
            IntPtr screenDc = GetDC(IntPtr.Zero);
            IntPtr memoryDc = CreateCompatibleDC(screenDc);
            IntPtr bitmapHandle = bitmap.GetHbitmap(Color.FromArgb(0));
            IntPtr oldBitmap = SelectObject(memoryDc, bitmapHandle);
            try
            {
                var topPos = new NativePoint { X = location.X, Y = location.Y };
                var source = new NativePoint();
                var size = new NativeSize { Width = bitmap.Width, Height = bitmap.Height };
                var blend = new BlendFunction
                {
                    BlendOp = AC_SRC_OVER,
                    SourceConstantAlpha = 255,
                    AlphaFormat = AC_SRC_ALPHA
                };
                UpdateLayeredWindow(Handle, screenDc, ref topPos, ref size, memoryDc, ref source, 0, ref blend, ULW_ALPHA);
            }
            finally
            {
                // The previous bitmap is selected back before the GDI bitmap is deleted, because a
                // bitmap still selected into a DC cannot be deleted. The handles are then released
                // in reverse order of creation.
                SelectObject(memoryDc, oldBitmap);
                DeleteObject(bitmapHandle);
                DeleteDC(memoryDc);
                ReleaseDC(IntPtr.Zero, screenDc);
            }
        }
    }
}
