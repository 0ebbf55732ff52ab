/*
 * The DDS pieces DDSImage and DDSHelper use: the header (콌, with its pixel format and caps), the
 * pixel-format kinds GetFormat tells apart (콶), the 8888 and 565 colour records (콕, 콂) and the
 * decoder 콦.콍, which turns the payload into RGBA bytes, top row first. It decodes DXT1 to DXT5
 * and uncompressed RGB(A) and luminance pixels by their masks; other kinds are refused.
 */
namespace 콍
{
    internal struct 콌
    {
        public uint nf;
        public uint ng;
        public uint 켌;
        public uint 콠;
        public uint 콝;
        public uint 콀;
        public uint 켔;
        public uint 콩;
        public uint[] nh;
        public 콌PixelFormat ni;
        public 콌Caps nj;
        public uint 콖;
    }

    internal struct 콌PixelFormat
    {
        public uint nk;
        public uint 콧;
        public uint 켌;
        public uint 콠;
        public uint 콝;
        public uint 콀;
        public uint 켔;
        public uint 콩;
    }

    internal struct 콌Caps
    {
        public uint 콍;
        public uint nl;
        public uint 켌;
        public uint 콠;
    }

    internal enum 콶
    {
        콍, 콧, 콫, 콘, 켌, 콠, 콝, 콀, 켔, 콖, 콩, 켄, 켿, 켠, 콁, 켙, 켒, 켉, 콰, 콤,
    }

    internal struct 콕
    {
        public byte 콍;
        public byte 콧;
        public byte 켌;
        public byte 콠;
    }

    internal struct 콂
    {
        public byte 콍;
        public byte 콧;
        public byte 켌;
    }

    internal static class 콦
    {
        public static unsafe byte[] 콍(콌 header, byte[] data, 콶 format)
        {
            int width = (int)header.콠, height = (int)header.켌;
            var rgba = new byte[width * height * 4];
            switch (format)
            {
                case 콶.켌:
                case 콶.콠:
                case 콶.콝:
                case 콶.콀:
                case 콶.켔:
                    int blockBytes = format == 콶.켌 ? 8 : 16;
                    int blocksWide = (width + 3) / 4, blocksHigh = (height + 3) / 4;
                    if (data.Length < blocksWide * blocksHigh * blockBytes)
                        throw new InvalidDataException();
                    fixed (byte* start = data)
                    {
                        for (int by = 0; by < blocksHigh; by++)
                            for (int bx = 0; bx < blocksWide; bx++)
                                DecodeBlock(start + (by * blocksWide + bx) * blockBytes, format, rgba, bx * 4, by * 4, width, height);
                    }
                    return rgba;
                case 콶.콍:
                case 콶.콧:
                case 콶.콫:
                case 콶.콘:
                    int bytesPerPixel = (int)header.ni.콠 / 8;
                    if (bytesPerPixel < 1 || bytesPerPixel > 4 || data.Length < width * height * bytesPerPixel)
                        throw new InvalidDataException();
                    bool luminance = format == 콶.콫 || format == 콶.콘;
                    for (int p = 0; p < width * height; p++)
                    {
                        uint pixel = 0;
                        for (int b = 0; b < bytesPerPixel; b++)
                            pixel |= (uint)data[p * bytesPerPixel + b] << (8 * b);
                        byte red = Channel(pixel, header.ni.콝);
                        rgba[p * 4] = red;
                        rgba[p * 4 + 1] = luminance ? red : Channel(pixel, header.ni.콀);
                        rgba[p * 4 + 2] = luminance ? red : Channel(pixel, header.ni.켔);
                        rgba[p * 4 + 3] = format == 콶.콍 || format == 콶.콘 ? Channel(pixel, header.ni.콩) : (byte)255;
                    }
                    return rgba;
                default:
                    throw new InvalidDataException(format.ToString());
            }
        }

        private static byte Channel(uint pixel, uint mask)
        {
            if (mask == 0)
                return 0;
            int shift = System.Numerics.BitOperations.TrailingZeroCount(mask);
            uint max = mask >> shift;
            return (byte)(((pixel & mask) >> shift) * 255 / max);
        }

        private static unsafe void DecodeBlock(byte* block, 콶 format, byte[] rgba, int x0, int y0, int width, int height)
        {
            byte* colorBlock = format == 콶.켌 ? block : block + 8;
            var colors = new 콕[4];
            CalroZo.Sdk.Exporters.DDSHelper.DxtcReadColors(colorBlock, ref colors);
            ushort c0 = (ushort)(colorBlock[0] | colorBlock[1] << 8), c1 = (ushort)(colorBlock[2] | colorBlock[3] << 8);
            bool fourColors = format != 콶.켌 || c0 > c1;
            colors[0].콠 = colors[1].콠 = colors[2].콠 = 255;
            colors[3].콠 = (byte)(fourColors ? 255 : 0);
            colors[2].콍 = (byte)(fourColors ? (2 * colors[0].콍 + colors[1].콍) / 3 : (colors[0].콍 + colors[1].콍) / 2);
            colors[2].콧 = (byte)(fourColors ? (2 * colors[0].콧 + colors[1].콧) / 3 : (colors[0].콧 + colors[1].콧) / 2);
            colors[2].켌 = (byte)(fourColors ? (2 * colors[0].켌 + colors[1].켌) / 3 : (colors[0].켌 + colors[1].켌) / 2);
            colors[3].콍 = (byte)(fourColors ? (colors[0].콍 + 2 * colors[1].콍) / 3 : 0);
            colors[3].콧 = (byte)(fourColors ? (colors[0].콧 + 2 * colors[1].콧) / 3 : 0);
            colors[3].켌 = (byte)(fourColors ? (colors[0].켌 + 2 * colors[1].켌) / 3 : 0);

            var alphas = new byte[16];
            if (format == 콶.콠 || format == 콶.콝)
            {
                for (int i = 0; i < 16; i++)
                    alphas[i] = (byte)(((block[i / 2] >> (4 * (i % 2))) & 0x0F) * 17);
            }
            else if (format == 콶.콀 || format == 콶.켔)
            {
                var table = new byte[8];
                table[0] = block[0];
                table[1] = block[1];
                for (int i = 2; i < 8; i++)
                    table[i] = (byte)(table[0] > table[1] ? ((8 - i) * table[0] + (i - 1) * table[1]) / 7 : i < 6 ? ((6 - i) * table[0] + (i - 1) * table[1]) / 5 : i == 6 ? 0 : 255);
                ulong bits = 0;
                for (int i = 0; i < 6; i++)
                    bits |= (ulong)block[2 + i] << (8 * i);
                for (int i = 0; i < 16; i++)
                    alphas[i] = table[(bits >> (3 * i)) & 7];
            }

            uint indices = (uint)(colorBlock[4] | colorBlock[5] << 8 | colorBlock[6] << 16 | colorBlock[7] << 24);
            for (int i = 0; i < 16; i++)
            {
                int x = x0 + i % 4, y = y0 + i / 4;
                if (x >= width || y >= height)
                    continue;
                콕 c = colors[(indices >> (2 * i)) & 3];
                int o = (y * width + x) * 4;
                rgba[o] = c.콍;
                rgba[o + 1] = c.콧;
                rgba[o + 2] = c.켌;
                rgba[o + 3] = format == 콶.켌 ? c.콠 : alphas[i];
            }
        }
    }
}
