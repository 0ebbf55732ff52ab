/*
 * The image helpers Utils and TargaUtils call: `dxt` (wrap raw DXT blocks as a DDS file and
 * decode it), `OpenNosTale_Dxt` (the same decode as an object), `bmp` (RGBA pixels to PNG bytes,
 * and the dat's RGB/RGBA/A8 layouts to RGBA pixels), `IMGFORMAT` (Targa image types) and
 * `strings` (the resource texts; the PNG marker is the same hidden string ImageCollection checks).
 * PNG is written here directly (zlib from the BCL), so no GDI+ is needed.
 */
using System.IO.Compression;

namespace CalroZo.Sdk.Exporters
{
    internal static class dxt
    {
        public static byte[] FixDxt(byte[] data, uint height, uint width, byte dxtVersion) => DDSHelper.WrapDxtData(data, height, width, dxtVersion);

        /// <summary>A DDS file's pixels as RGBA bytes, top row first.</summary>
        public static byte[] DecompressDxt(byte[] dds) => new DDSImage(dds, true).RawData;
    }

    internal class OpenNosTale_Dxt
    {
        private readonly byte[] dds;
        private byte[] data;

        public OpenNosTale_Dxt(byte[] dds, bool preserveAlpha)
        {
            this.dds = dds;
        }

        public bool ReadFile()
        {
            try
            {
                data = dxt.DecompressDxt(dds);
            }
            catch (InvalidDataException)
            {
                data = null;
            }
            return data != null;
        }

        public byte[] GetData() => data;
    }

    internal static class bmp
    {
        /// <summary>RGBA pixels (top row first) as a PNG file.</summary>
        public static byte[] ConvertTgaToRGBA(byte[] pixels, int width, int height)
        {
            if (pixels == null || width <= 0 || height <= 0 || pixels.Length < (long)width * height * 4)
                throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION, nameof(pixels));

            var raw = new byte[(width * 4 + 1) * height];
            for (int y = 0; y < height; y++)
                Array.Copy(pixels, y * width * 4, raw, y * (width * 4 + 1) + 1, width * 4);

            using var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var header = new byte[13];
            WriteBigEndian(header, 0, (uint)width);
            WriteBigEndian(header, 4, (uint)height);
            header[8] = 8;  // bit depth
            header[9] = 6;  // RGBA
            WriteChunk(png, "IHDR", header);
            using (var compressed = new MemoryStream())
            {
                using (var zlib = new ZLibStream(compressed, CompressionLevel.Optimal, true))
                    zlib.Write(raw);
                WriteChunk(png, "IDAT", compressed.ToArray());
            }
            WriteChunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        /// <summary>The dat's RGB, RGBA and alpha-only layouts as RGBA pixels.</summary>
        public static byte[] GetTargaBmp(ImageFormat format, int width, int height, byte[] data)
        {
            int count = width * height;
            var rgba = new byte[count * 4];
            for (int p = 0; p < count; p++)
            {
                switch (format)
                {
                    case ImageFormat.R8G8B8A8:
                        Array.Copy(data, p * 4, rgba, p * 4, 4);
                        break;
                    case ImageFormat.R8G8B8:
                        Array.Copy(data, p * 3, rgba, p * 4, 3);
                        rgba[p * 4 + 3] = 255;
                        break;
                    case ImageFormat.A8:
                        rgba[p * 4 + 3] = data[p];
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(format));
                }
            }
            return rgba;
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        private static void WriteBigEndian(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private static void WriteChunk(Stream png, string type, byte[] data)
        {
            var length = new byte[4];
            WriteBigEndian(length, 0, (uint)data.Length);
            png.Write(length);
            var typeAndData = new byte[4 + data.Length];
            System.Text.Encoding.ASCII.GetBytes(type, 0, 4, typeAndData, 0);
            data.CopyTo(typeAndData, 4);
            png.Write(typeAndData);
            var crc = new byte[4];
            WriteBigEndian(crc, 0, Crc32(typeAndData));
            png.Write(crc);
        }
    }

    internal static class strings
    {
        public static string DEFAULT_EXTENSION => nameof(DEFAULT_EXTENSION);
        public static string PNG => f.bs.켈();
        public static string TGA => nameof(TGA);
        public static string JPG => nameof(JPG);
        public static string UNKNOWN_FORMAT => nameof(UNKNOWN_FORMAT);
        public static string FORID_ => nameof(FORID_);
        public static string FORMATHEX => "X8";
        public static string UNKNOWN_RGBA_FORMAT => nameof(UNKNOWN_RGBA_FORMAT);
        public static string RGBA_FORID_ => nameof(RGBA_FORID_);
        public static string UNKNOWN_IMAGE_FORMAT => nameof(UNKNOWN_IMAGE_FORMAT);
        public static string IMAGE_FORID_ => nameof(IMAGE_FORID_);
        public static string INVALID_DATAIMAGE_EXCEPTION => nameof(INVALID_DATAIMAGE_EXCEPTION);
        public static string CMOSTEAM_NOTSUPPORTED => nameof(CMOSTEAM_NOTSUPPORTED);
        public static string CMOSTEAM_INVALID_OPERATION => nameof(CMOSTEAM_INVALID_OPERATION);
        public static string UNSUPPORTED_BPP_MSG => nameof(UNSUPPORTED_BPP_MSG);
    }

    /// <summary>Targa image types, as the byte checks in TargaUtils read them.</summary>
    internal enum IMGFORMAT
    {
        NOIMAGE = 0,
        COLOR_MAPPED = 1,
        TRUE_COLOR = 2,
        NO_IMAGE_DATA = 3,
        COLOR_MAPPED_WITH_RLE = 9,
        BLACK_AND_WHITE_WITH_RLE = 10,
        TRUE_COLOR_WITH_RLE = 11,
    }
}
