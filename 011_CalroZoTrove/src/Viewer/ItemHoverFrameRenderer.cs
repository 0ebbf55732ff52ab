/*
 * Draws the decorative frame of a hover card by stretching one of three embedded frame images as a
 * nine-slice, or a plain two-line border when the image is missing or the card is too short.
 * StyleFor picks the frame style from the saved setting or from the item itself, and GeometryFor
 * turns that style into slice sizes and footer pill positions. GetFooterTextRects maps those pill
 * positions onto the drawn card using the same stretching rules as DrawNineSlice, so footer text
 * lands inside the pills. The frame bitmaps load lazily on first use and then stay for the life of
 * the process.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Reflection;
using Trove = CalroZo.Trove.Common;

namespace CalroZo.Trove.Viewer
{
    internal static class ItemHoverFrameRenderer
    {
        public const int ContentInsetLeft = 48;
        public const int ContentInsetRight = 48;
        public const int ContentInsetTop = 34;
        public const int FooterHeight = 52;

        /// <summary>
        /// Slice sizes are in source-image pixels, and the two rectangles give the value and weight
        /// pills of the footer within the frame image.
        /// </summary>
        private static readonly FrameGeometry GreyGeometry = new FrameGeometry(
            "CalroZo.Trove.Viewer.Images.frame_grey.png",
            26, 60, 70,
            new Rectangle(39, 551, 255, 16),
            new Rectangle(308, 551, 84, 16));
        private static readonly FrameGeometry SilverGeometry = new FrameGeometry(
            "CalroZo.Trove.Viewer.Images.frame_silver.png",
            48, 120, 120,
            new Rectangle(60, 388, 255, 16),
            new Rectangle(329, 388, 84, 16));
        private static readonly FrameGeometry GoldGeometry = new FrameGeometry(
            "CalroZo.Trove.Viewer.Images.frame_gold.png",
            48, 110, 110,
            new Rectangle(54, 283, 255, 17),
            new Rectangle(323, 283, 84, 17));
        /// <summary>
        /// Shared by every DrawSlice call, so all slices are drawn with the same wrap mode.
        /// </summary>
        private static readonly ImageAttributes SliceAttributes = CreateSliceAttributes();
        /// <summary>
        /// Holds the parsed setting after the first StyleFor call, so the settings are loaded only
        /// once until InvalidateCachedStyle clears this.
        /// </summary>
        private static HoverFrameStyle? _cachedStyle;

        private static FrameGeometry GeometryFor(HoverFrameStyle style)
        {
            switch (style)
            {
                case HoverFrameStyle.Gold:
                    return GoldGeometry;
                case HoverFrameStyle.Grey:
                    return GreyGeometry;
                default:
                    return SilverGeometry;
            }
        }

        /// <summary>
        /// Any configured style other than Auto wins outright. Under Auto, a null item always gets
        /// Grey. Store items and items with TreasurePowerTotals of 4 or more get Gold before the
        /// Augment check, so a store augment is Gold.
        /// </summary>
        public static HoverFrameStyle StyleFor(global::CalroZo.Trove.Common.Models.Item item)
        {
            if (!_cachedStyle.HasValue)
                _cachedStyle = ParseStyle(TroveViewerSettings.Load().HoverFrameStyle);
            if (_cachedStyle.Value != HoverFrameStyle.Auto)
                return _cachedStyle.Value;

            if (item != null && (item.IsStoreItem == true || item.TreasurePowerTotals >= 4))
                return HoverFrameStyle.Gold;
            if (item != null && item.TreasureType.ToString() == "Augment")
                return HoverFrameStyle.Silver;
            return HoverFrameStyle.Grey;
        }

        /// <summary>
        /// The smallest height at which Draw still uses the frame image instead of the plain
        /// border; for Grey that is 60 + 70 + 8 = 138.
        /// </summary>
        public static int MinimumHeight(HoverFrameStyle style)
        {
            FrameGeometry geometry = GeometryFor(style);
            return geometry.TopSlice + geometry.BottomSlice + 8;
        }

        /// <summary>
        /// Returns true when the image frame was drawn and false when the plain border was used.
        /// Only the fallback fills the background colour, because the frame image supplies its own
        /// centre.
        /// </summary>
        public static bool Draw(Graphics graphics, Rectangle bounds, Color background, HoverFrameStyle style)
        {
            FrameGeometry geometry = GeometryFor(style);
            Bitmap source = geometry.Source.Value;
            // Only height is checked here. A width below twice the side slice leaves negative
            // middle widths, and DrawSlice skips those slices.
            if (source != null && bounds.Height >= geometry.TopSlice + geometry.BottomSlice)
            {
                PixelOffsetMode previousPixelOffset = graphics.PixelOffsetMode;
                // Half pixel offset lines up pixel centres so adjacent stretched slices meet
                // without gaps; the caller's mode is restored even if drawing throws.
                graphics.PixelOffsetMode = PixelOffsetMode.Half;
                try
                {
                    DrawNineSlice(graphics, source, geometry, bounds);
                }
                finally
                {
                    graphics.PixelOffsetMode = previousPixelOffset;
                }
                return true;
            }

            using (var backgroundBrush = new SolidBrush(background))
                graphics.FillRectangle(backgroundBrush, bounds);
            using (var outerBorder = new Pen(Color.FromArgb(180, 142, 84), 2))
            using (var innerBorder = new Pen(Color.FromArgb(84, 63, 34)))
            {
                // Widths reduced by 3 and 9 keep the 2-pixel outer stroke inset by 1 and the
                // 1-pixel inner stroke inset by 4 fully inside bounds.
                graphics.DrawRectangle(outerBorder, bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
                graphics.DrawRectangle(innerBorder, bounds.X + 4, bounds.Y + 4, bounds.Width - 9, bounds.Height - 9);
            }
            return false;
        }

        /// <summary>
        /// With no frame image, the source size is taken as the bounds size, so pills map at their
        /// raw offsets from the card's top-left corner.
        /// </summary>
        public static void GetFooterTextRects(Rectangle bounds, HoverFrameStyle style, out Rectangle valueRect, out Rectangle weightRect)
        {
            FrameGeometry geometry = GeometryFor(style);
            Bitmap source = geometry.Source.Value;
            int sourceWidth = source?.Width ?? bounds.Width;
            int sourceHeight = source?.Height ?? bounds.Height;
            valueRect = MapPill(geometry.ValuePill, geometry, sourceWidth, sourceHeight, bounds);
            weightRect = MapPill(geometry.WeightPill, geometry, sourceWidth, sourceHeight, bounds);
        }

        private static Rectangle MapPill(Rectangle pill, FrameGeometry geometry, int sourceWidth, int sourceHeight, Rectangle bounds)
        {
            int left = MapX(pill.Left, geometry, sourceWidth, bounds);
            int right = MapX(pill.Right, geometry, sourceWidth, bounds);
            // The bottom slice is never stretched vertically, so a pill keeps its distance from
            // the image bottom: a pill at Top 388 in an image 440 high sits 52 pixels above
            // bounds.Bottom.
            int bottom = bounds.Bottom - (sourceHeight - pill.Top);
            return new Rectangle(left, bottom, right - left, pill.Height);
        }

        /// <summary>
        /// Points inside the left or right side slice keep their distance from that edge, and
        /// points in the middle scale with the stretched centre. For example, with side 48, an
        /// image 500 wide and bounds at X 0 and 700 wide, x 60 maps to 48 + (int)(12 * 604 / 404) =
        /// 65.
        /// </summary>
        private static int MapX(int sourceX, FrameGeometry geometry, int sourceWidth, Rectangle bounds)
        {
            int side = geometry.SideSlice;
            if (sourceX <= side)
                return bounds.X + sourceX;
            if (sourceX >= sourceWidth - side)
                return bounds.Right - (sourceWidth - sourceX);
            float scale = (float)(bounds.Width - (side * 2)) / (sourceWidth - (side * 2));
            return bounds.X + side + (int)((sourceX - side) * scale);
        }

        /// <summary>
        /// Forces the next StyleFor call to reload the settings, for use after the frame style
        /// setting changes.
        /// </summary>
        public static void InvalidateCachedStyle()
        {
            _cachedStyle = null;
        }

        /// <summary>
        /// Matches names case-insensitively; a null or unknown value becomes Auto.
        /// </summary>
        private static HoverFrameStyle ParseStyle(string value)
        {
            HoverFrameStyle result;
            return Enum.TryParse(value, true, out result) ? result : HoverFrameStyle.Auto;
        }

        /// <summary>
        /// Corners are copied at their natural size, the top and bottom edges stretch horizontally,
        /// the left and right edges stretch vertically, and the centre stretches both ways. The
        /// centre is drawn first and the corners last, so corners paint over any overlap.
        /// </summary>
        private static void DrawNineSlice(Graphics graphics, Bitmap source, FrameGeometry geometry, Rectangle bounds)
        {
            int sourceWidth = source.Width;
            int sourceHeight = source.Height;
            int side = geometry.SideSlice;
            int top = geometry.TopSlice;
            int bottom = geometry.BottomSlice;
            int rightX = bounds.Right - side;
            int bottomY = bounds.Bottom - bottom;
            int sourceRightX = sourceWidth - side;
            int sourceBottomY = sourceHeight - bottom;
            int middleWidth = bounds.Width - side * 2;
            int middleHeight = bounds.Height - top - bottom;

            DrawSlice(graphics, source, new Rectangle(bounds.Left + side, bounds.Top + top, middleWidth, middleHeight), new Rectangle(side, top, sourceWidth - side * 2, sourceHeight - top - bottom));
            DrawSlice(graphics, source, new Rectangle(bounds.Left + side, bounds.Top, middleWidth, top), new Rectangle(side, 0, sourceWidth - side * 2, top));
            DrawSlice(graphics, source, new Rectangle(bounds.Left + side, bottomY, middleWidth, bottom), new Rectangle(side, sourceBottomY, sourceWidth - side * 2, bottom));
            DrawSlice(graphics, source, new Rectangle(bounds.Left, bounds.Top + top, side, middleHeight), new Rectangle(0, top, side, sourceHeight - top - bottom));
            DrawSlice(graphics, source, new Rectangle(rightX, bounds.Top + top, side, middleHeight), new Rectangle(sourceRightX, top, side, sourceHeight - top - bottom));
            DrawSlice(graphics, source, new Rectangle(bounds.Left, bounds.Top, side, top), new Rectangle(0, 0, side, top));
            DrawSlice(graphics, source, new Rectangle(rightX, bounds.Top, side, top), new Rectangle(sourceRightX, 0, side, top));
            DrawSlice(graphics, source, new Rectangle(bounds.Left, bottomY, side, bottom), new Rectangle(0, sourceBottomY, side, bottom));
            DrawSlice(graphics, source, new Rectangle(rightX, bottomY, side, bottom), new Rectangle(sourceRightX, sourceBottomY, side, bottom));
        }

        /// <summary>
        /// Zero or negative sizes occur when bounds are smaller than the fixed slices, and skipping
        /// them avoids drawing flipped or empty images.
        /// </summary>
        private static void DrawSlice(Graphics graphics, Image source, Rectangle destination, Rectangle sourceBounds)
        {
            if (destination.Width <= 0 || destination.Height <= 0 || sourceBounds.Width <= 0 || sourceBounds.Height <= 0)
                return;
            graphics.DrawImage(source, destination, sourceBounds.X, sourceBounds.Y, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel, SliceAttributes);
        }

        /// <summary>
        /// Mirroring at the slice edges makes GDI+ sample matching pixels when scaling near a slice
        /// border, instead of blending in pixels outside the slice.
        /// </summary>
        private static ImageAttributes CreateSliceAttributes()
        {
            var attributes = new ImageAttributes();
            attributes.SetWrapMode(WrapMode.TileFlipXY);
            return attributes;
        }

        /// <summary>
        /// Returns null when the resource is absent, which sends Draw to the plain border.
        /// </summary>
        private static Bitmap LoadSource(string resourceName)
        {
            using (System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                    return null;
                using (var loaded = new Bitmap(stream))
                    return new Bitmap(loaded);
            }
        }

        private sealed class FrameGeometry
        {
            public string ResourceName;
            public int SideSlice;
            public int TopSlice;
            public int BottomSlice;
            public Rectangle ValuePill;
            public Rectangle WeightPill;
            /// <summary>
            /// Lazy keeps the first result, null included, so a missing resource is looked up only
            /// once.
            /// </summary>
            public Lazy<Bitmap> Source;

            public FrameGeometry(string resourceName, int side, int top, int bottom, Rectangle valuePill, Rectangle weightPill)
            {
                ResourceName = resourceName;
                SideSlice = side;
                TopSlice = top;
                BottomSlice = bottom;
                ValuePill = valuePill;
                WeightPill = weightPill;
                Source = new Lazy<Bitmap>(() => LoadSource(resourceName));
            }
        }
    }
}
