using System.Drawing;

namespace CalroZo.Trove.Viewer
{
    /// <summary>
    /// Named bitmap font (a <see cref="GameFont"/>). All metric logic
    /// lives in GameFont itself; this is a thin adapter.
    /// </summary>
    internal sealed class GameTextFace : TextFace
    {
        private readonly GameFont _font;

        public GameTextFace(GameFont font)
        {
            _font = font;
        }

        public override int LineHeight
        {
            // The tallest glyph sets the line height for every line.
            get { return _font.MaxHeight; }
        }

        public override float MeasureWidth(Graphics graphics, string text)
        {
            return _font.MeasureWidth(text);
        }

        public override float MeasureInkWidth(Graphics graphics, string text)
        {
            return _font.MeasureInkWidth(text);
        }

        public override void Draw(Graphics graphics, string text, float x, float y, Brush brush)
        {
            // Recover the colour of a SolidBrush so bitmap text is still
            // tinted. Anything else falls back to opaque white.
            Color color = brush is SolidBrush sb ? sb.Color : Color.White;

            _font.Draw(graphics, text, x, y, color);
        }
    }

    /// <summary>
    /// System (Windows) font. Metrics and drawing delegate to System.Drawing.
    /// Text is drawn via GenericTypographic with NoClip, matching an
    /// unclipped single-line model.
    /// </summary>
    internal sealed class GdiTextFace : TextFace
    {
        private readonly Font _font;
        private readonly bool _ownsFont;

        public GdiTextFace(Font font, bool ownsFont)
        {
            _font = font;
            _ownsFont = ownsFont;
        }

        public override int LineHeight
        {
            // Font.Height includes line spacing, so it exceeds the em size.
            get { return _font.Height; }
        }

        public override float MeasureWidth(Graphics graphics, string text)
        {
            // Null text measures as empty rather than throwing.
            return graphics.MeasureString(text ?? string.Empty, _font, System.Drawing.PointF.Empty, Typographic).Width;
        }

        public override void Draw(Graphics graphics, string text, float x, float y, Brush brush)
        {
            graphics.DrawString(text, _font, brush, x, y, Typographic);
        }

        /// <summary>
        /// Only a font handed over with ownsFont true is disposed; a caller-shared font stays
        /// usable.
        /// </summary>
        public override void Dispose()
        {
            if (_ownsFont)
                _font.Dispose();
        }

        private static StringFormat CreateTypographic()
        {
            // Clone rather than alter GenericTypographic itself, which is a shared process-wide
            // format.
            var format = (StringFormat)StringFormat.GenericTypographic.Clone();
            // NoClip keeps glyph overhangs visible when text is drawn without a layout rectangle.
            format.FormatFlags |= StringFormatFlags.NoClip;
            return format;
        }

        /// <summary>
        /// One shared clone for all instances; it is never disposed, so it must not be modified
        /// after creation or callers would all see the change.
        /// </summary>
        private static readonly StringFormat Typographic = CreateTypographic();
    }
}
