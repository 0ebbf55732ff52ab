/*
 * Holds one image's payload as stored, with its id, header dimensions, format and an extension
 * string. Setters are internal, so only this assembly fills it.
 */
using CalroZo.Sdk.Exporters;

namespace CalroZo.Sdk.Imaging {
    public class RawImage {
        public uint Id { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public ImageFormat ImageFormat { get; internal set; }
        public byte[] ImageData { get; internal set; }
        public string DefaultExtension { get; internal set; }
    }
}
