/*
 * Converts between raw pixel buffers and TGA data. The first ConvertTgaToBmp builds an
 * uncompressed 32-bit TGA from raw pixels. The other public methods read the 18-byte TGA header.
 * The byte-array ConvertTgaToBmp dispatches on the image type byte (offset 2) to an uncompressed
 * or a run-length decoder. Both decoders flip rows vertically and return a top-row-first buffer of
 * 3 or 4 bytes per pixel. Sizes are checked before allocating or copying.
 */
using System;
using System.Drawing;
using System.IO;
using CalroZo.Sdk.Exporters;

internal class TargaUtils {
    /// <summary>
    /// Builds TGA data from raw image data
    /// </summary>
    /// <param name="format">The format of the raw image data</param>
    /// <param name="width">The image width</param>
    /// <param name="height">The image height</param>
    /// <param name="bmpData">A byte array which contains the raw image data</param>
    /// <returns>TGA data, or null if the format is not supported</returns>
    public static byte[] ConvertTgaToBmp(ImageFormat format, int width, int height, byte[] bmpData) {
        // Unsupported formats return null before any validation, so a null buffer with such a
        // format does not throw.
        int sourceBytesPerPixel;
        switch (format) {
            case ImageFormat.R8G8B8A8:
                sourceBytesPerPixel = 4;
                break;
            case ImageFormat.R8G8B8:
                sourceBytesPerPixel = 3;
                break;
            case ImageFormat.A8:
                sourceBytesPerPixel = 1;
                break;
            default:
                return null;
        }

        // The product is taken as long so that the size checks below cannot overflow. The last
        // check keeps the 4-byte output plus the 18-byte header within int range.
        long pixelTotal = (long)width * height;
        if (width < 0 || height < 0 || bmpData == null ||
            bmpData.Length < pixelTotal * sourceBytesPerPixel ||
            pixelTotal * 4 > int.MaxValue - 18) {
            throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION);
        }

        byte[] data;
        // The output is always 4 bytes per pixel whatever the source format, so 3-byte and 1-byte
        // sources are widened.
        byte[] returnData = new byte[(height * width) * 4];

        // Cria o cabeçalho TGA
        using (MemoryStream stream = new MemoryStream(bmpData.Length + 18)) {
            using (BinaryWriter writer = new BinaryWriter(stream)) {
                // Eighteen header bytes in total. Type 2 is uncompressed true colour. The final
                // descriptor byte 0 leaves the origin at the bottom, which is why rows are flipped
                // below.
                writer.Write((byte)0);   // ID Field Size
                writer.Write((byte)0);   // colormap
                writer.Write((byte)2);   // type
                writer.Write((ushort)0); // first entry index
                writer.Write((ushort)0); // color map length
                writer.Write((byte)0);   // color map entry size
                writer.Write((ushort)0); // x origin
                writer.Write((ushort)0); // y origin
                // Width and height are written as 16-bit values, as the TGA header stores them.
                writer.Write((ushort)width);
                writer.Write((ushort)height);
                writer.Write((byte)32);  // bits per pixel
                writer.Write((byte)0);

                switch (format) {
                    case ImageFormat.R8G8B8A8:
                        for (int x = 0; x < width; x++) {
                            for (int y = 0; y < height; y++) {
                                int bmpIndex = y * width * 4 + x * 4;
                                // Source row y goes to row height-y-1. For example, with width 2
                                // and height 2, pixel x=1, y=0 is read from index 4 and written at
                                // (2-0-1)*8+4 = 12.
                                int returnIndex = (height - y - 1) * width * 4 + x * 4;

                                returnData[returnIndex] = bmpData[bmpIndex];
                                returnData[returnIndex + 1] = bmpData[bmpIndex + 1];
                                returnData[returnIndex + 2] = bmpData[bmpIndex + 2];
                                returnData[returnIndex + 3] = bmpData[bmpIndex + 3];
                            }
                        }
                        break;

                    case ImageFormat.R8G8B8:
                        for (int x = 0; x < width; x++) {
                            for (int y = 0; y < height; y++) {
                                int bmpIndex = y * width * 3 + x * 3;
                                int returnIndex = (height - y - 1) * width * 4 + x * 4;

                                returnData[returnIndex] = bmpData[bmpIndex];
                                returnData[returnIndex + 1] = bmpData[bmpIndex + 1];
                                returnData[returnIndex + 2] = bmpData[bmpIndex + 2];
                                // A 3-byte source has no alpha, so every pixel is made fully
                                // opaque.
                                returnData[returnIndex + 3] = 255; // fallback
                            }
                        }
                        break;

                    case ImageFormat.A8:
                        for (int x = 0; x < width; x++) {
                            for (int y = 0; y < height; y++) {
                                int bmpIndex = y * width + x;
                                int returnIndex = (height - y - 1) * width * 4 + x * 4;

                                // A8 has only coverage. Colour channels are zero and the source
                                // byte becomes alpha.
                                returnData[returnIndex] = 0;
                                returnData[returnIndex + 1] = 0;
                                returnData[returnIndex + 2] = 0;
                                returnData[returnIndex + 3] = bmpData[bmpIndex];
                            }
                        }
                        break;

                    default:
                        return null;
                }

                writer.Write(returnData);
            }
            // ToArray still returns the contents after the writer has closed the stream.
            data = stream.ToArray();
        }
        return data;
    }

    /// <summary>
    /// Gets the TGA image size without processing it
    /// </summary>
    /// <param name="data">A byte array which contains TGA data</param>
    /// <returns>Size</returns>
    public static Size ConvertTgaToBmpGetSize(byte[] data) {
        // Unlike the byte-array ConvertTgaToBmp, which returns null for short input, this method
        // throws.
        if (data == null || data.Length < 18) {
            throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION);
        }
        // Only the image type byte is validated. The size is read from offsets 12 and 14 without
        // checking that pixel data follows.
        if (!Enum.IsDefined(typeof(IMGFORMAT), (int)data[2])) {
            throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION); //$NON-NLS-1$
        }
        ushort width = BitConverter.ToUInt16(data, 12);
        ushort height = BitConverter.ToUInt16(data, 14);
        return new Size(width, height);
    }

    /// <summary>
    /// Converts TGA data to raw pixels
    /// </summary>
    /// <param name="data">A byte array which contains TGA data</param>
    /// <param name="format">The pixel format of the result</param>
    /// <returns>Pixel data from the specified TGA data</returns>
    public static byte[] ConvertTgaToBmp(byte[] data, ImageFormat format = ImageFormat.R8G8B8A8) {
        // Null data or data shorter than the 18-byte header returns null instead of throwing.
        if (data == null || data.Length < 18)
            return null;
        if (!Enum.IsDefined(typeof(IMGFORMAT), (int)data[2])) {
            throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION);
        }

        switch ((IMGFORMAT)data[2]) {
            case IMGFORMAT.NOIMAGE:
            case IMGFORMAT.NO_IMAGE_DATA:
            case IMGFORMAT.COLOR_MAPPED_WITH_RLE:
                throw new ArgumentException(strings.CMOSTEAM_NOTSUPPORTED);
            case IMGFORMAT.COLOR_MAPPED:
                throw new NotImplementedException();
            case IMGFORMAT.TRUE_COLOR:
                // The uncompressed decoder itself accepts only type byte 2 and throws
                // InvalidOperationException otherwise.
                return DecodeUncompressedTga(data, format);
            case IMGFORMAT.TRUE_COLOR_WITH_RLE:
                throw new NotImplementedException();
            case IMGFORMAT.BLACK_AND_WHITE_WITH_RLE:
                // The compressed decoder accepts only type byte 10 and throws
                // InvalidOperationException for any other type.
                return DecodeCompressedTga(data, format);
            default:
                return null;
        }
    }

    /// <summary>
    /// Decodes an uncompressed tga graphic
    /// </summary>
    /// <param name="data">A byte array which contains TGA data</param>
    /// <param name="format">The pixel format of the result</param>
    /// <returns>A byte array which contains the pixels</returns>
    static byte[] DecodeUncompressedTga(byte[] data, ImageFormat format = ImageFormat.R8G8B8A8) {
        if (!Enum.IsDefined(typeof(IMGFORMAT), (int)data[2])) {
            throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION); //$NON-NLS-1$
        }
        if (data[2] != 2) {
            throw new InvalidOperationException(strings.CMOSTEAM_INVALID_OPERATION); //$NON-NLS-1$
        }
        // Only 4- or 3-byte output is produced. Any other requested format is rejected before the
        // header is read further.
        if (format != ImageFormat.R8G8B8A8 && format != ImageFormat.R8G8B8) {
            throw new ArgumentOutOfRangeException(nameof(data));
        }
        int destBytesPerPixel = format == ImageFormat.R8G8B8A8 ? 4 : 3;
        ushort width = BitConverter.ToUInt16(data, 12);
        ushort height = BitConverter.ToUInt16(data, 14);
        // Only 24- and 32-bit sources are handled. Byte 16 divided by 8 gives 3 or 4 bytes per
        // source pixel.
        if (data[16] != 32 && data[16] != 24) {
            throw new NotSupportedException(strings.UNSUPPORTED_BPP_MSG);
        }
        int sourceBytesPerPixel = data[16] / 8;
        // The ID field and any colour map (entry size in bits) come before the pixels.
        long offset = 18 + data[0] + (data[1] != 0 ? BitConverter.ToUInt16(data, 5) * ((data[7] + 7) / 8) : 0);
        // The whole pixel block is bounds-checked up front, so the copy loop needs no per-pixel
        // check.
        if (offset + (long)width * height * sourceBytesPerPixel > data.Length) {
            throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION);
        }
        // Rows are stored bottom row first, as the writer above stores them; the result is top row first.
        byte[] buffer = new byte[width * height * destBytesPerPixel];
        for (int pixelIndex = 0; pixelIndex < width * height; pixelIndex++) {
            // pixelIndex / width is the stored row and is mirrored. For example, with width 4,
            // height 2 and 4-byte output, pixelIndex 5 (row 1, column 1) lands at ((2-1-1)*4+1)*4
            // = 4.
            int destIndex = ((height - pixelIndex / width - 1) * width + pixelIndex % width) * destBytesPerPixel;
            // Copying min(source, dest) bytes drops alpha when 32-bit data is read into 3-byte
            // output, and leaves the fourth byte to be filled when 24-bit data is read into 4-byte
            // output.
            Array.Copy(data, offset + (long)pixelIndex * sourceBytesPerPixel, buffer, destIndex, Math.Min(sourceBytesPerPixel, destBytesPerPixel));
            if (destBytesPerPixel > sourceBytesPerPixel)
                buffer[destIndex + 3] = Byte.MaxValue;
        }
        return buffer;
    }

    /// <summary>
    /// Decodes a compressed tga graphic
    /// </summary>
    /// <param name="data">A byte array which contains tga data</param>
    /// <param name="format">The pixel format of the result</param>
    /// <returns>A byte array which contains the pixels</returns>
    static byte[] DecodeCompressedTga(byte[] data, ImageFormat format = ImageFormat.R8G8B8A8) {
        byte idLength = data[0];
        byte colorMapType = data[1];
        if (data[2] != 10) {
            throw new InvalidOperationException(strings.CMOSTEAM_INVALID_OPERATION);
        }

        // Determines destination bytes per pixel
        int destBytesPerPixel;
        if (format == ImageFormat.R8G8B8A8) {
            destBytesPerPixel = 4;
        }
        else if (format == ImageFormat.R8G8B8) {
            destBytesPerPixel = 3;
        }
        else {
            throw new ArgumentOutOfRangeException(nameof(data));
        }

        ushort colorMapLength = BitConverter.ToUInt16(data, 5);
        byte colorMapEntrySize = data[7];
        ushort width = BitConverter.ToUInt16(data, 12);
        ushort height = BitConverter.ToUInt16(data, 14);
        byte bitsPerPixel = data[16];

        // As in the uncompressed decoder, only 24- and 32-bit pixels are accepted.
        if (bitsPerPixel != 32 && bitsPerPixel != 24) {
            throw new NotSupportedException(strings.UNSUPPORTED_BPP_MSG);
        }

        int sourceBytesPerPixel = bitsPerPixel / 8;
        int offset = 18;
        if (idLength > 0)
            offset += idLength;
        if (colorMapType != 0) {
            // Here the colour map size is length times entry size as stored, with no conversion
            // from bits to bytes.
            offset += colorMapLength * colorMapEntrySize;
        }
        long pixelTotal = (long)height * width;
        // Each packet needs at least one header byte and one pixel value and covers at most 128
        // pixels, so this is the most pixels the remaining bytes could describe. For example, 100
        // bytes with 4-byte pixels allow 100/5*128 = 2560 pixels.
        long maxPixels = (long)(data.Length - offset) / (1 + sourceBytesPerPixel) * 128L;
        // Rejecting oversized headers here keeps the (int) cast and the buffer allocation below in
        // range.
        if (offset > data.Length || pixelTotal > maxPixels || pixelTotal * destBytesPerPixel > int.MaxValue) {
            throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION);
        }
        int position = offset;
        int pixelIndex = 0;
        int pixelCount = (int)pixelTotal;
        byte[] buffer = new byte[pixelCount * destBytesPerPixel];
        int copyLength = Math.Min(sourceBytesPerPixel, destBytesPerPixel);
        while (pixelIndex < pixelCount) {
            if (position >= data.Length) {
                throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION);
            }
            byte packetHeader = data[position];
            // The low 7 bits hold count minus 1, so one packet covers 1 to 128 pixels. A count
            // past the remaining pixels is rejected.
            int count = (packetHeader & 127) + 1;
            if (count > pixelCount - pixelIndex) {
                throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION);
            }
            int source = position + 1;
            for (int i = 0; i < count; ++i) {
                int column = pixelIndex % width;
                // Same row flip as the uncompressed decoder: the stored row pixelIndex/width is
                // written to row height-row-1.
                int destIndex = (height - (int)Math.Floor((double)pixelIndex / (double)width) - 1) * width * destBytesPerPixel + column * destBytesPerPixel;
                // The per-pixel bound check is still needed because packet contents are only known
                // while decoding.
                if (source + sourceBytesPerPixel > data.Length) {
                    throw new ArgumentException(strings.INVALID_DATAIMAGE_EXCEPTION);
                }
                Array.Copy(data, source, buffer, destIndex, copyLength);
                if (destBytesPerPixel > sourceBytesPerPixel)
                    buffer[destIndex + 3] = Byte.MaxValue;
                ++pixelIndex;
                // With the high bit clear (raw packet), each pixel has its own value, so source
                // advances for every pixel but the last. With it set (run packet), the single
                // value is reused, so 0x82 writes one value three times, while 0x02 reads three
                // values.
                if ((packetHeader & 128) == 0 && i < count - 1)
                    source += sourceBytesPerPixel;
            }
            // In both packet kinds, source points at the last value read, so the next header
            // starts one pixel value later.
            position = source + sourceBytesPerPixel;
        }
        return buffer;
    }
}
