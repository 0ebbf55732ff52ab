/*
 * Parses a DDS texture from a byte array or stream and turns its pixels into 32-bit bitmap bytes.
 * Parse runs the steps in order: ReadHeader checks the signature and header size and fills the
 * header, and GetFormat classifies the pixel format from the flags and FourCC code. FitsInBuffer
 * and ReadData then bound every size against int and the bytes left in the stream. The payload is
 * passed with the header and format to 콦.콍, and DDS.Export wraps the result. A file without the
 * signature or the 124-byte header size leaves IsValid false and both arrays null; bad sizes or an
 * unrecognised format throw InvalidDataException.
 */
using System.IO;
using 콍;

namespace CalroZo.Sdk.Exporters
{
    /// <summary>
    /// Reads a DDS texture and converts it into bitmap data.
    /// </summary>
    class DDSImage
    {
        /// <summary>
        /// _isValid becomes true only once the signature and header size check out.
        /// </summary>
        private bool _isValid;
        private bool _preserveAlpha;
        /// <summary>
        /// _rawData holds what 콦.콍 returned, and _bitmapData holds DDS.Export's 54-byte-header
        /// bitmap built from it.
        /// </summary>
        private byte[] _rawData;
        private byte[] _bitmapData;

        public bool IsValid
        {
            get { return _isValid; }
        }

        public bool PreserveAlpha
        {
            get { return _preserveAlpha; }
            set { _preserveAlpha = value; }
        }

        public byte[] BitmapData
        {
            get { return _bitmapData; }
        }

        public byte[] RawData
        {
            get { return _rawData; }
        }

        /// <summary>
        /// Null or empty input returns before parsing, leaving IsValid false and both data
        /// properties null.
        /// </summary>
        public DDSImage(byte[] ddsImage, bool preserveAlpha = true)
        {
            if (ddsImage == null)
            {
                return;
            }
            if (ddsImage.Length == 0)
            {
                return;
            }

            _preserveAlpha = preserveAlpha;
            // The bytes are copied into a MemoryStream of their own, so the reader can seek and
            // RemainingBytes sees the real length.
            using (MemoryStream stream = new MemoryStream(ddsImage.Length))
            {
                stream.Write(ddsImage, 0, ddsImage.Length);
                stream.Seek(0, SeekOrigin.Begin);
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    Parse(reader);
                }
            }
        }

        public DDSImage(Stream ddsImage, bool preserveAlpha = true)
        {
            if (ddsImage == null)
            {
                return;
            }
            // A non-readable stream is ignored in the same way as null.
            if (!ddsImage.CanRead)
            {
                return;
            }

            _preserveAlpha = preserveAlpha;
            // A BinaryReader created without leaveOpen disposes the caller's stream when it is
            // disposed, so the stream cannot be used after construction.
            using (BinaryReader reader = new BinaryReader(ddsImage))
            {
                Parse(reader);
            }
        }

        private void Parse(BinaryReader reader)
        {
            // The header starts zeroed and is filled field by field by ReadHeader.
            콌 header = default(콌);

            // A false return leaves the object invalid without throwing. A stream that ends inside
            // the header can still throw from the reads in ReadHeader.
            if (ReadHeader(reader, ref header))
            {
                _isValid = true;
                // A depth of 0 means a flat texture
                if (header.콀 == 0)
                {
                    // Forcing the depth to 1 keeps the size products in FitsInBuffer, ReadData and
                    // GetFormat from collapsing to zero.
                    header.콀 = 1;
                }

                uint blockSize = 0;
                콶 format = GetFormat(header, ref blockSize);
                // 콶.콤 is the value GetFormat leaves for FourCC codes it does not recognise, so
                // such files are rejected before any payload is read.
                if (format == 콶.콤)
                {
                    throw new InvalidDataException(f.bs.켃());
                }
                // This runs before ReadData, so a header claiming huge dimensions is rejected
                // before any large allocation.
                if (!FitsInBuffer(header))
                {
                    throw new InvalidDataException();
                }

                byte[] data = ReadData(reader, header);
                if (data != null)
                {
                    _rawData = 콦.콍(header, data, format);
                    // Only width (콠) and height (켌) go to Export, cast to int, which FitsInBuffer
                    // has kept in range.
                    _bitmapData = DDS.Export(ImageFormat.DDS, (int)header.콠, (int)header.켌, _rawData);
                }
            }
        }

        /// <summary>
        /// Mirrors Export's bound: width × height × depth × 4 bytes plus the 54 header bytes must
        /// fit in int. The first check keeps width × height under int.MaxValue / 4 before
        /// multiplying by depth; for example, 1024 × 1024 × 1 gives 1,048,576 pixels against a
        /// final limit of 536,870,898.
        /// </summary>
        private static bool FitsInBuffer(콌 header)
        {
            // The ulong products cannot wrap: two 32-bit values multiply to under 2^64, and the
            // second step multiplies at most 2^29 by a 32-bit depth.
            ulong pixels = (ulong)header.콠 * header.켌;
            if (pixels > int.MaxValue / 4)
            {
                return false;
            }
            pixels *= header.콀;
            return pixels <= (int.MaxValue - 54) / 4;
        }

        private static long RemainingBytes(BinaryReader reader)
        {
            Stream stream = reader.BaseStream;
            // A stream that cannot seek reports long.MaxValue, so the size checks against it
            // always pass, and short input shows up only as ReadBytes returning fewer bytes.
            return stream.CanSeek ? stream.Length - stream.Position : long.MaxValue;
        }

        private byte[] ReadData(BinaryReader reader, 콌 header)
        {
            byte[] data = null;

            // DDSD_LINEARSIZE is a single bit above 1, so the masked value is either 0 or that
            // bit, and the > 1 test means the flag is set. In that case the payload byte count
            // comes directly from the header field 콝.
            if ((header.ng & DDSHelper.DDSD_LINEARSIZE) > 1)
            {
                if (header.콝 > int.MaxValue || header.콝 > RemainingBytes(reader))
                {
                    throw new InvalidDataException();
                }
                // On a non-seekable stream, ReadBytes may return fewer bytes than asked for at the
                // end of input.
                data = reader.ReadBytes((int)header.콝);
            }
            else
            {
                // Row length in bytes is width × bits per pixel / 8, rounded down; for example,
                // 256 pixels at 32 bits give 1024 bytes, and 3 pixels at 4 bits give 1.
                ulong lineLength = (ulong)header.콠 * header.ni.콠 / 8;
                if (lineLength > int.MaxValue)
                {
                    throw new InvalidDataException();
                }
                // Each product is checked before the next multiplication, so the ulong values stay
                // small enough not to wrap; 1024 bytes × 256 rows × depth 1 gives 262,144.
                ulong totalLength = lineLength * header.켌;
                if (totalLength > int.MaxValue)
                {
                    throw new InvalidDataException();
                }
                totalLength *= header.콀;
                if (totalLength > int.MaxValue || (long)totalLength > RemainingBytes(reader))
                {
                    throw new InvalidDataException();
                }

                uint bytesPerLine = (uint)lineLength;
                uint size = (uint)totalLength;
                data = new byte[(int)size];

                // Rows are read one at a time for each slice and collected in a MemoryStream. If a
                // row comes back short, the copy into data below leaves the missing tail zero.
                MemoryStream stream = new MemoryStream((int)size);
                for (int z = 0; z < header.콀; z++)
                {
                    for (int y = 0; y < header.켌; y++)
                    {
                        byte[] line = reader.ReadBytes((int)bytesPerLine);
                        stream.Write(line, 0, line.Length);
                    }
                }
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(data, 0, data.Length);
                stream.Close();
            }

            return data;
        }

        private bool ReadHeader(BinaryReader reader, ref 콌 header)
        {
            byte[] signature = reader.ReadBytes(4);
            // "DDS "
            if (signature[0] != 0x44 || signature[1] != 0x44 || signature[2] != 0x53 || signature[3] != 0x20)
            {
                // A wrong signature or header size returns false after those bytes have already
                // been consumed from the stream.
                return false;
            }

            header.nf = reader.ReadUInt32();
            // 124 is the size of the header that follows the 4-byte signature, so the two together
            // span 128 bytes, the same size WrapDxtData writes.
            if (header.nf != 124)
            {
                return false;
            }

            // Fields are read in file order as little-endian uint32: flags, height (켌), width (콠),
            // the payload byte count used with DDSD_LINEARSIZE (콝), depth (콀), then the rest of
            // the header.
            header.ng = reader.ReadUInt32();
            header.켌 = reader.ReadUInt32();
            header.콠 = reader.ReadUInt32();
            header.콝 = reader.ReadUInt32();
            header.콀 = reader.ReadUInt32();
            header.켔 = reader.ReadUInt32();
            header.콩 = reader.ReadUInt32();
            header.nh = new uint[10];
            for (int i = 0; i < 10; i++)
            {
                header.nh[i] = reader.ReadUInt32();
            }

            // Pixel format
            header.ni.nk = reader.ReadUInt32();
            // 콧 holds the flags tested against the DDPF constants, 켌 holds the FourCC code and 콠
            // holds the bits per pixel; the next four values are the masks that IsTenBitRgb
            // compares.
            header.ni.콧 = reader.ReadUInt32();
            header.ni.켌 = reader.ReadUInt32();
            header.ni.콠 = reader.ReadUInt32();
            header.ni.콝 = reader.ReadUInt32();
            header.ni.콀 = reader.ReadUInt32();
            header.ni.켔 = reader.ReadUInt32();
            header.ni.콩 = reader.ReadUInt32();

            // Caps
            header.nj.콍 = reader.ReadUInt32();
            header.nj.nl = reader.ReadUInt32();
            header.nj.켌 = reader.ReadUInt32();
            header.nj.콠 = reader.ReadUInt32();
            header.콖 = reader.ReadUInt32();

            return true;
        }

        /// <summary>
        /// blockSize receives the payload size the format implies. For FourCC formats it starts as
        /// the count of 4 × 4 blocks across all slices, rounded up on each side.
        /// </summary>
        private 콶 GetFormat(콌 header, ref uint blockSize)
        {
            콶 format = 콶.콤;

            if ((header.ni.콧 & DDSHelper.DDPF_FOURCC) == DDSHelper.DDPF_FOURCC)
            {
                // For example, a 10 × 6 texture of depth 1 has 3 × 2 = 6 blocks, so DXT1 at 8
                // bytes per block gives 48 bytes.
                blockSize = (header.콠 + 3) / 4 * ((header.켌 + 3) / 4) * header.콀;

                // DXT1 and ATI1 store 8 bytes per block; the other block formats store 16.
                switch (header.ni.켌)
                {
                    case DDSHelper.FOURCC_DXT1:
                        format = 콶.켌;
                        blockSize *= 8;
                        break;
                    case DDSHelper.FOURCC_DXT2:
                        format = 콶.콠;
                        blockSize *= 16;
                        break;
                    case DDSHelper.FOURCC_DXT3:
                        format = 콶.콝;
                        blockSize *= 16;
                        break;
                    case DDSHelper.FOURCC_DXT4:
                        format = 콶.콀;
                        blockSize *= 16;
                        break;
                    case DDSHelper.FOURCC_DXT5:
                        format = 콶.켔;
                        blockSize *= 16;
                        break;
                    case DDSHelper.FOURCC_ATI1:
                        format = 콶.콖;
                        blockSize *= 8;
                        break;
                    case DDSHelper.FOURCC_ATI2:
                        format = 콶.콩;
                        blockSize *= 16;
                        break;
                    case DDSHelper.FOURCC_RXGB:
                        format = 콶.켄;
                        blockSize *= 16;
                        break;
                    // The remaining codes are plain numbers in the FourCC field, and their size is
                    // width × height × depth × bytes per pixel.
                    case DDSHelper.FOURCC_A16B16G16R16:
                        format = 콶.켿;
                        blockSize = header.콠 * header.켌 * header.콀 * 8;
                        break;
                    case DDSHelper.FOURCC_R16F:
                        format = 콶.켠;
                        blockSize = header.콠 * header.켌 * header.콀 * 2;
                        break;
                    case DDSHelper.FOURCC_G16R16F:
                        format = 콶.콁;
                        blockSize = header.콠 * header.켌 * header.콀 * 4;
                        break;
                    case DDSHelper.FOURCC_A16B16G16R16F:
                        format = 콶.켙;
                        blockSize = header.콠 * header.켌 * header.콀 * 8;
                        break;
                    case DDSHelper.FOURCC_R32F:
                        format = 콶.켒;
                        blockSize = header.콠 * header.켌 * header.콀 * 4;
                        break;
                    case DDSHelper.FOURCC_G32R32F:
                        format = 콶.켉;
                        blockSize = header.콠 * header.켌 * header.콀 * 8;
                        break;
                    case DDSHelper.FOURCC_A32B32G32R32F:
                        format = 콶.콰;
                        blockSize = header.콠 * header.켌 * header.콀 * 16;
                        break;
                    // Unrecognised codes leave 콶.콤, which Parse rejects.
                    default:
                        format = 콶.콤;
                        blockSize *= 16;
                        break;
                }
            }
            else
            {
                // Without a FourCC, the flags pick the format: luminance with alpha, luminance
                // alone, alpha alone, and anything else falls to 콶.콧.
                if ((header.ni.콧 & DDSHelper.DDPF_LUMINANCE) == DDSHelper.DDPF_LUMINANCE)
                {
                    if ((header.ni.콧 & DDSHelper.DDPF_ALPHAPIXELS) == DDSHelper.DDPF_ALPHAPIXELS)
                    {
                        format = 콶.콘;
                    }
                    else
                    {
                        format = 콶.콫;
                    }
                }
                else if ((header.ni.콧 & DDSHelper.DDPF_ALPHAPIXELS) == DDSHelper.DDPF_ALPHAPIXELS)
                {
                    format = 콶.콍;
                }
                else
                {
                    format = 콶.콧;
                }

                // For example, 64 × 64 × 1 at 24 bits per pixel gives 64 × 64 × 3 = 12,288 bytes.
                blockSize = header.콠 * header.켌 * header.콀 * (header.ni.콠 >> 3);
            }

            return format;
        }
    }
}
