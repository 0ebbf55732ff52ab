/*
 * Pieces HotbarIconLoader draws on: the base-icon data ids used when an item names no base icon of
 * its own, and the glyph shown for a weapon set that holds no weapon.
 */
using System.Drawing;

namespace AutoFollow.Hotbar
{
    /// <summary>
    /// Data ids of the two default icon bases. The ids are game data that this repository does not
    /// hold, so both are 0 and the exporter returns no image for them.
    /// </summary>
    internal enum BaseIconDid : uint
    {
        Standard = 0,
        Alternate = 0
    }

    internal static class HotbarGlyphs
    {
        /// <summary>A 32 x 32 pair of crossed blades on a dark square.</summary>
        public static Image CreateWeaponSetGlyph()
        {
            var bitmap = new Bitmap(32, 32);
            using var graphics = Graphics.FromImage(bitmap);
            graphics.Clear(Color.FromArgb(255, 30, 30, 30));
            using var pen = new Pen(Color.FromArgb(255, 200, 200, 200), 3);
            graphics.DrawLine(pen, 6, 6, 26, 26);
            graphics.DrawLine(pen, 26, 6, 6, 26);
            return bitmap;
        }
    }
}
