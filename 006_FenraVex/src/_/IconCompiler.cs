using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace 죭
{
    /// <summary>
    /// Compiles PNG/BMP/JPEG icon images into the raw asset payload the game consumes:
    /// a 24-byte header (type code, source data-file id, width, height, 0x15, payload
    /// length) followed by 32bpp top-down B,G,R,A pixels.
    /// </summary>
    public static class IconCompiler
    {
        /// <summary>The type code stamped into the header of every compiled icon.</summary>
        public const uint ICON_TYPE_CODE = 0x15;

        /// <summary>Compile a decodable image file.</summary>
        /// <param name="typeCode">The asset id being overridden; stamped into the header.</param>
        /// <param name="imageBytes">PNG, BMP or JPEG file bytes.</param>
        /// <param name="originalData">The original game asset, if available: carries the
        /// source data-file id (bytes 4..7). May be null on the override path.</param>
        public static byte[] Compile(uint typeCode, byte[] imageBytes, byte[] originalData)
        {
            if (imageBytes == null || imageBytes.Length == 0)
                throw new ArgumentException("imageBytes is empty", nameof(imageBytes));

            // The stream and bitmap are disposed before returning; all needed data is copied out
            // into managed arrays first.
            using (MemoryStream stream = new MemoryStream(imageBytes, false))
            using (Bitmap bitmap = new Bitmap(stream))
            {
                int width = bitmap.Width;
                int height = bitmap.Height;
                byte[] payload = ExtractBgra(bitmap);

                uint sourceFileId = 0;
                // Shorter or null original data leaves the source file id at 0.
                if (originalData != null && originalData.Length >= 8)
                    sourceFileId = BitConverter.ToUInt32(originalData, 4);

                return Compile(typeCode, sourceFileId, width, height, payload);
            }
        }

        /// <summary>
        /// Lay out a complete asset payload around an already-extracted 32bpp
        /// top-down B,G,R,A buffer. Split out of <see cref="Compile(uint,byte[],byte[])"/>
        /// so a caller that holds pixels rather than file bytes gets the same layout.
        /// </summary>
        public static byte[] Compile(uint typeCode, uint sourceFileId, int width, int height, byte[] payload)
        {
            if (payload == null)
                throw new ArgumentNullException(nameof(payload));

            // Width and height must be positive, and only after this check are the header's (uint)
            // casts applied.
            if (width <= 0 || height <= 0)
                throw new ArgumentException("width/height must be positive");

            // Checked: a large width*height must not wrap.
            checked
            {
                // Example: 32×32 gives 4096 bytes, so the output is 24+4096 = 4120 bytes.
                int pixelBytes = width * height * 4;
                if (payload.Length != pixelBytes)
                    throw new ArgumentException($"payload length {payload.Length} != width*height*4 ({pixelBytes})");
            }

            byte[] output = new byte[24 + payload.Length];
            // Every header field is written little-endian, whatever the host's byte order.
            WriteUInt32(output, 0, typeCode);
            WriteUInt32(output, 4, sourceFileId);
            WriteUInt32(output, 8, (uint)width);
            WriteUInt32(output, 12, (uint)height);
            WriteUInt32(output, 16, ICON_TYPE_CODE);
            WriteUInt32(output, 20, (uint)payload.Length);
            Buffer.BlockCopy(payload, 0, output, 24, payload.Length);
            return output;
        }

        private static byte[] ExtractBgra(Bitmap bitmap)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            Rectangle rect = new Rectangle(0, 0, width, height);
            // Format32bppArgb in memory is B,G,R,A per pixel, the order the payload needs.
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            try
            {
                int rowBytes = width * 4;
                byte[] bgra = new byte[checked(rowBytes * height)];
                IntPtr scan0 = data.Scan0;
                int stride = data.Stride;

                for (int y = 0; y < height; y++)
                {
                    // Rows are copied one at a time because Stride can include padding beyond
                    // width×4; the long product guards the offset against overflow.
                    Marshal.Copy(IntPtr.Add(scan0, (int)((long)y * stride)), bgra, y * rowBytes, rowBytes);
                }

                return bgra;
            }
            finally
            {
                // Runs even if a copy throws, so the bitmap is never left locked.
                bitmap.UnlockBits(data);
            }
        }

        private static void WriteUInt32(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value & 0xFF);
            buffer[offset + 1] = (byte)((value >> 8) & 0xFF);
            buffer[offset + 2] = (byte)((value >> 16) & 0xFF);
            buffer[offset + 3] = (byte)((value >> 24) & 0xFF);
        }
    }
}
