/*
 * Holds an image decoded to four bytes per pixel, Width × Height pixels; only this assembly sets
 * it.
 */
namespace CalroZo.Sdk.Imaging {
    public class RgbaImage {
        public uint Id { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public byte[] Pixels { get; internal set; }
    }
}
