/*
 * Gives one interface for measuring and drawing text, whether it comes from a game font or from a
 * GDI font built from fallback family, size and style.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace CalroZo.Trove.Viewer;

/// <summary>
/// One text style, drawn either with GDI or with a game font.
/// </summary>
internal abstract class TextFace : IDisposable
{
   public abstract int LineHeight { get; }
   public abstract float MeasureWidth(Graphics graphics, string text);
   public abstract void Draw(Graphics graphics, string text, float x, float y, Brush brush);

   public virtual float MeasureInkWidth(Graphics graphics, string text) => MeasureWidth(graphics, text);

   public virtual void Dispose() { }

   /// <summary>
   /// A null game font selects the GDI face.
   /// </summary>
   public static TextFace Create(GameFont? gameFont, FontFamily fallbackFamily, float fallbackSize, FontStyle fallbackStyle) =>
      gameFont == null ? new GdiTextFace(new Font(fallbackFamily, fallbackSize, fallbackStyle), true) : new GameTextFace(gameFont);
}
