/*
 * Holds the DDS header, pixel-format and caps flag values, the FourCC codes, and small pixel
 * helpers. The helpers cover format-to-size tables, 565 color unpacking for block-compressed data,
 * bit-mask analysis for uncompressed channels and conversion of 16-bit floats to 32-bit float
 * bits. DDSImage tests header flags and FourCC codes against these constants, and WrapDxtData
 * writes a header that DDSImage reads back. ConvertToBitmap joins the two by parsing DDS bytes
 * with DDSImage and returning its bitmap bytes.
 */
using System;
using 콍;

namespace CalroZo.Sdk.Exporters
{
    /// <summary>
    /// DDS header flags, FourCC codes and pixel conversion helpers.
    /// </summary>
    internal class DDSHelper
    {
        #region Header flags
        public const int DDSD_CAPS = 0x00000001;
        public const int DDSD_HEIGHT = 0x00000002;
        public const int DDSD_WIDTH = 0x00000004;
        public const int DDSD_PITCH = 0x00000008;
        public const int DDSD_PIXELFORMAT = 0x00001000;
        public const int DDSD_MIPMAPCOUNT = 0x00020000;
        /// <summary>
        /// ReadData tests this bit to decide whether the header gives the payload size directly.
        /// </summary>
        public const int DDSD_LINEARSIZE = 0x00080000;
        public const int DDSD_DEPTH = 0x00800000;
        #endregion

        #region Pixel format flags
        public const int DDPF_ALPHAPIXELS = 0x00000001;
        public const int DDPF_FOURCC = 0x00000004;
        public const int DDPF_RGB = 0x00000040;
        public const int DDPF_LUMINANCE = 0x00020000;
        #endregion

        #region Caps flags
        public const int DDSCAPS_COMPLEX = 0x00000008;
        public const int DDSCAPS_TEXTURE = 0x00001000;
        public const int DDSCAPS_MIPMAP = 0x00400000;
        public const int DDSCAPS2_CUBEMAP = 0x00000200;
        public const int DDSCAPS2_CUBEMAP_POSITIVEX = 0x00000400;
        public const int DDSCAPS2_CUBEMAP_NEGATIVEX = 0x00000800;
        public const int DDSCAPS2_CUBEMAP_POSITIVEY = 0x00001000;
        public const int DDSCAPS2_CUBEMAP_NEGATIVEY = 0x00002000;
        public const int DDSCAPS2_CUBEMAP_POSITIVEZ = 0x00004000;
        public const int DDSCAPS2_CUBEMAP_NEGATIVEZ = 0x00008000;
        public const int DDSCAPS2_VOLUME = 0x00200000;
        #endregion

        #region FourCC codes
        /// <summary>
        /// Each code is four ASCII characters read as a little-endian uint32, so the first
        /// character sits in the lowest byte: 0x44, 0x58, 0x54, 0x31.
        /// </summary>
        public const uint FOURCC_DXT1 = 0x31545844; // "DXT1"
        public const uint FOURCC_DXT2 = 0x32545844; // "DXT2"
        public const uint FOURCC_DXT3 = 0x33545844; // "DXT3"
        public const uint FOURCC_DXT4 = 0x34545844; // "DXT4"
        public const uint FOURCC_DXT5 = 0x35545844; // "DXT5"
        public const uint FOURCC_ATI1 = 0x31495441; // "ATI1"
        public const uint FOURCC_ATI2 = 0x32495441; // "ATI2"
        public const uint FOURCC_RXGB = 0x42475852; // "RXGB"
        /// <summary>
        /// These codes are plain numbers stored in the FourCC field instead of characters;
        /// GetFormat sizes them as uncompressed pixels.
        /// </summary>
        public const uint FOURCC_A16B16G16R16 = 36;
        public const uint FOURCC_R16F = 111;
        public const uint FOURCC_G16R16F = 112;
        public const uint FOURCC_A16B16G16R16F = 113;
        public const uint FOURCC_R32F = 114;
        public const uint FOURCC_G32R32F = 115;
        public const uint FOURCC_A32B32G32R32F = 116;
        #endregion

        /// <summary>
        /// Bytes per pixel of the decoded data for a format.
        /// </summary>
        internal static uint PixelFormatToBpp(콶 format, uint rgbBitCount)
        {
            switch (format)
            {
                case 콶.콍:
                case 콶.콧:
                case 콶.콫:
                case 콶.콘:
                    return rgbBitCount / 8;
                case 콶.콩:
                case 콶.켄:
                    return 3;
                case 콶.콖:
                    return 1;
                case 콶.켠:
                    return 2;
                case 콶.켿:
                case 콶.켙:
                case 콶.켉:
                    return 8;
                case 콶.콰:
                    return 16;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// Bytes per channel of the decoded data for a format.
        /// </summary>
        internal static uint PixelFormatToBpc(콶 format)
        {
            switch (format)
            {
                case 콶.켠:
                case 콶.콁:
                case 콶.켙:
                    return 4;
                case 콶.켒:
                case 콶.켉:
                case 콶.콰:
                    return 4;
                case 콶.켿:
                    return 2;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Checks for a 32 bit format with 10 bit color channels and 2 bit alpha.
        /// </summary>
        internal static bool IsTenBitRgb(콌 header)
        {
            if (header.ni.콠 != 32)
            {
                return false;
            }

            if (header.ni.콝 == 0x3FF00000 && header.ni.콀 == 0x000FFC00 && header.ni.켔 == 0x000003FF && header.ni.콩 == 0xC0000000)
            {
                return true;
            }
            if (header.ni.콝 == 0x000003FF && header.ni.콀 == 0x000FFC00 && header.ni.켔 == 0x3FF00000 && header.ni.콩 == 0xC0000000)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reverses premultiplied alpha by scaling each color byte by 256 / alpha; with alpha 128,
        /// a stored 64 becomes (64 &lt;&lt; 8) / 128 = 128. Pixels with alpha 0 are left unchanged,
        /// results above 255 keep only their low byte, and data must hold at least pixelCount * 4
        /// bytes.
        /// </summary>
        internal static void CorrectPremult(uint pixelCount, ref byte[] data)
        {
            for (uint i = 0; i < pixelCount * 4; i += 4)
            {
                byte alpha = data[i + 3];
                if (alpha != 0)
                {
                    int red = (data[i] << 8) / alpha;
                    int green = (data[i + 1] << 8) / alpha;
                    int blue = (data[i + 2] << 8) / alpha;

                    data[i] = (byte)red;
                    data[i + 1] = (byte)green;
                    data[i + 2] = (byte)blue;
                }
            }
        }

        /// <summary>
        /// Finds how to turn a masked channel into 0–255: shift right by shift1, multiply by mul to
        /// repeat the bits, then shift right by shift2. For mask 0x7C0, shift1 is 6 and the 5-bit
        /// run gives mul 33, so the largest value 31 × 33 = 1023 is shifted right by 2 to reach
        /// 255.
        /// </summary>
        internal static void ComputeMaskParams(uint mask, ref int shift1, ref int mul, ref int shift2)
        {
            shift1 = 0;
            mul = 1;
            shift2 = 0;
            // An empty or all-ones mask keeps the identity values set above, which also keeps the
            // bit-scanning loops below from running forever.
            if (mask == 0 || mask == uint.MaxValue)
            {
                return;
            }

            while ((mask & 1) == 0)
            {
                mask >>= 1;
                shift1++;
            }

            uint bits = 0;
            while ((mask & 1 << (int)bits) != 0)
            {
                bits++;
            }

            // mul grows as 1, 1 + 2^bits, and so on, until the repeated bits reach at least 255;
            // an 8-bit mask keeps mul 1 and shift2 0.
            while (mask * mul < 255)
            {
                mul = (mul << (int)bits) + 1;
            }

            mask *= (uint)mul;
            while ((mask & 0xFFFFFF00u) != 0)
            {
                mask >>= 1;
                shift2++;
            }
        }

        /// <summary>
        /// Unpacks the two little-endian 565 endpoint colors at the start of a color block, with
        /// blue in the low 5 bits and red in the top 5. It widens them to 8 bits by repeating their
        /// high bits, so 31 becomes 255 and 0 stays 0. colors needs at least two entries; 콍, 콧 and
        /// 켌 receive red, green and blue.
        /// </summary>
        internal static unsafe void DxtcReadColors(byte* data, ref 콕[] colors)
        {
            byte blue0 = (byte)(data[0] & 0x1F);
            byte green0 = (byte)(((data[0] & 0xE0) >> 5) | ((data[1] & 0x07) << 3));
            byte red0 = (byte)((data[1] & 0xF8) >> 3);

            byte blue1 = (byte)(data[2] & 0x1F);
            byte green1 = (byte)(((data[2] & 0xE0) >> 5) | ((data[3] & 0x07) << 3));
            byte red1 = (byte)((data[3] & 0xF8) >> 3);

            colors[0].콍 = (byte)(red0 << 3 | red0 >> 2);
            colors[0].콧 = (byte)(green0 << 2 | green0 >> 4);
            colors[0].켌 = (byte)(blue0 << 3 | blue0 >> 2);

            colors[1].콍 = (byte)(red1 << 3 | red1 >> 2);
            colors[1].콧 = (byte)(green1 << 2 | green1 >> 4);
            colors[1].켌 = (byte)(blue1 << 3 | blue1 >> 2);
        }

        /// <summary>
        /// Does the same unpacking and widening for one 565 value already read as a ushort; for
        /// example, 0xF800 gives red 255, green 0 and blue 0.
        /// </summary>
        internal static void DxtcReadColor(ushort data, ref 콕 color)
        {
            byte blue = (byte)(data & 0x001F);
            byte green = (byte)((data & 0x07E0) >> 5);
            byte red = (byte)((data & 0xF800) >> 11);

            color.콍 = (byte)(red << 3 | red >> 2);
            color.콧 = (byte)(green << 2 | green >> 4);
            color.켌 = (byte)(blue << 3 | blue >> 2);
        }

        /// <summary>
        /// Keeps the raw 5-, 6- and 5-bit fields without widening; here the low 5 bits go to 콍 and
        /// the top 5 to 켌.
        /// </summary>
        internal static unsafe void DxtcReadColors565(byte* data, ref 콂 color0, ref 콂 color1)
        {
            color0.콍 = (byte)(data[0] & 0x1F);
            color0.콧 = (byte)(((data[0] & 0xE0) >> 5) | ((data[1] & 0x07) << 3));
            color0.켌 = (byte)((data[1] & 0xF8) >> 3);

            color1.콍 = (byte)(data[2] & 0x1F);
            color1.콧 = (byte)(((data[2] & 0xE0) >> 5) | ((data[3] & 0x07) << 3));
            color1.켌 = (byte)((data[3] & 0xF8) >> 3);
        }

        /// <summary>
        /// shiftRight is the number of zero bits below the mask, and shiftLeft is 8 minus its
        /// width, so a channel shifted right by one and then left by the other ends at the top of a
        /// byte. For 0xF800, shiftRight is 11, and the 5-bit width gives shiftLeft 3.
        /// </summary>
        internal static void GetBitsFromMask(uint mask, ref uint shiftLeft, ref uint shiftRight)
        {
            if (mask == 0)
            {
                shiftRight = 0;
                shiftLeft = 0;
                return;
            }

            uint temp = mask;
            uint i = 0;
            while (i < 32)
            {
                if ((temp & 1) != 0)
                {
                    break;
                }
                i++;
                temp >>= 1;
            }
            shiftRight = i;

            i = 0;
            // Widths over 8 count as 8, giving shiftLeft 0.
            while (i < 8)
            {
                if ((temp & 1) == 0)
                {
                    break;
                }
                i++;
                temp >>= 1;
            }
            shiftLeft = 8 - i;
        }

        /// <summary>
        /// Counts only the first run of set bits, from the lowest one upward; for example, 0x0F0F
        /// gives 4 and 0 gives 0.
        /// </summary>
        internal static uint CountBitsFromMask(uint mask)
        {
            uint testBit = 1;
            uint count = 0;
            bool foundBit = false;

            for (uint i = 0; i < 32; i++)
            {
                if ((mask & testBit) != 0)
                {
                    if (!foundBit)
                    {
                        foundBit = true;
                    }
                    count++;
                }
                else if (foundBit)
                {
                    return count;
                }
                testBit <<= 1;
            }

            return count;
        }

        /// <summary>
        /// Converts a 16 bit float to the bits of a 32 bit float.
        /// </summary>
        internal static uint HalfToFloat(ushort value)
        {
            // Splits the half into 1 sign bit, 5 exponent bits and 10 mantissa bits and rebuilds
            // them in float layout; for example, 0x3C00 (1.0) has exponent 15, which is rebiased
            // by 112 to 127, giving 0x3F800000.
            int sign = (value >> 15) & 0x00000001;
            int exponent = (value >> 10) & 0x0000001F;
            int mantissa = value & 0x000003FF;

            if (exponent == 0)
            {
                if (mantissa == 0)
                {
                    // Plus or minus zero
                    return (uint)(sign << 31);
                }

                // Denormalized number, renormalize it
                while ((mantissa & 0x00000400) == 0)
                {
                    mantissa <<= 1;
                    exponent--;
                }

                // The loop shifts until the implicit 1 reaches bit 10, lowering the exponent each
                // time; this step and clearing that bit leave a normal value. For 0x0001 the
                // mantissa moves 10 places, the exponent ends at -9, and after rebiasing to 103
                // the result is 2^-24.
                exponent++;
                mantissa &= ~0x00000400;
            }
            else if (exponent == 31)
            {
                if (mantissa == 0)
                {
                    // Infinity
                    return (uint)((sign << 31) | 0x7F800000);
                }

                // NaN
                return (uint)((sign << 31) | 0x7F800000 | (mantissa << 13));
            }

            // 127 - 15 moves the exponent from half bias to float bias, and 13 is the width
            // difference between the 23-bit and 10-bit mantissas.
            exponent += 127 - 15;
            mantissa <<= 13;

            return (uint)((sign << 31) | (exponent << 23) | mantissa);
        }

        /// <summary>
        /// Converts size halves one to one; dest and src must each hold size elements, and dest
        /// receives the float bit patterns as uints.
        /// </summary>
        internal static unsafe void ConvFloat16ToFloat32(uint* dest, ushort* src, uint size)
        {
            for (uint i = 0; i < size; i++, dest++, src++)
            {
                *dest = HalfToFloat(*src);
            }
        }

        /// <summary>
        /// size counts output values in steps of 3. Each step reads two halves and writes them plus
        /// a third value of 1.0f, so size 6 reads 4 halves and writes 6 values. Whole triples are
        /// always written, so dest needs room for size rounded up to a multiple of 3.
        /// </summary>
        internal static unsafe void ConvG16R16ToFloat32(uint* dest, ushort* src, uint size)
        {
            for (uint i = 0; i < size; i += 3)
            {
                *dest++ = HalfToFloat(*src++);
                *dest++ = HalfToFloat(*src++);
                *(float*)dest++ = 1.0f;
            }
        }

        /// <summary>
        /// Uses the same stepping with one half per step and 1.0f in the second and third values,
        /// so size 6 reads 2 halves.
        /// </summary>
        internal static unsafe void ConvR16ToFloat32(uint* dest, ushort* src, uint size)
        {
            for (uint i = 0; i < size; i += 3)
            {
                *dest++ = HalfToFloat(*src++);
                *(float*)dest++ = 1.0f;
                *(float*)dest++ = 1.0f;
            }
        }

        /// <summary>
        /// Wraps compressed DXT data into a complete DDS file.
        /// </summary>
        public static byte[] WrapDxtData(byte[] data, uint height, uint width, byte dxtVersion)
        {
            // The output is the 128-byte signature and header followed by data unchanged; every
            // header byte not set below stays zero.
            byte[] dds = new byte[128 + data.Length];

            // "DDS "
            dds[0] = 0x44;
            dds[1] = 0x44;
            dds[2] = 0x53;
            dds[3] = 0x20;
            // Header size
            dds[4] = 124;
            // Flags: caps, height, width, pixel format, mipmap count, linear size
            dds[8] = 0x07;
            // Bytes 8–10 form the little-endian flags value 0x000A1007, which is DDSD_CAPS,
            // DDSD_HEIGHT, DDSD_WIDTH, DDSD_PIXELFORMAT, DDSD_MIPMAPCOUNT and DDSD_LINEARSIZE
            // combined. The linear-size bit makes DDSImage.ReadData take the payload length from
            // offset 20.
            dds[9] = 0x10;
            dds[10] = 0x0A;

            // BitConverter uses the machine's byte order, which matches the file's little-endian
            // fields on little-endian machines.
            byte[] widthBytes = BitConverter.GetBytes(width);
            byte[] heightBytes = BitConverter.GetBytes(height);
            byte[] sizeBytes = BitConverter.GetBytes((uint)data.Length);
            // Height goes before width, at offsets 12 and 16, and the payload length goes at
            // offset 20.
            Array.Copy(heightBytes, 0, dds, 12, 4);
            Array.Copy(widthBytes, 0, dds, 16, 4);
            Array.Copy(sizeBytes, 0, dds, 20, 4);

            // Mipmap count
            dds[28] = 1;
            // Pixel format size and FourCC flag
            dds[76] = 32;
            // 4 is DDPF_FOURCC, so GetFormat reads the code written at offset 84.
            dds[80] = 4;
            // "DXT" followed by the version
            dds[84] = 0x44;
            dds[85] = 0x58;
            dds[86] = 0x54;
            // dxtVersion must be the ASCII digit: (byte)'5' (0x35) makes the code equal
            // FOURCC_DXT5, while a plain 5 matches no code.
            dds[87] = dxtVersion;
            // Caps: complex, texture, mipmap
            dds[108] = 0x08;
            // Bytes 108–110 give 0x00401008, which is DDSCAPS_COMPLEX, DDSCAPS_TEXTURE and
            // DDSCAPS_MIPMAP combined.
            dds[109] = 0x10;
            dds[110] = 0x40;

            Array.Copy(data, 0, dds, 128, data.Length);
            return dds;
        }

        /// <summary>
        /// Returns null in two cases: when the input is not a DDS file, because BitmapData then
        /// stays null, and when parsing throws, in which case a console message replaces the
        /// exception.
        /// </summary>
        public static byte[] ConvertToBitmap(byte[] ddsData)
        {
            try
            {
                DDSImage image = new DDSImage(ddsData, true);
                return image.BitmapData;
            }
            catch (Exception)
            {
                Console.WriteLine(f.bs.콿());
                return null;
            }
        }
    }
}
