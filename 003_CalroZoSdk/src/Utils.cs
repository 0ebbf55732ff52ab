/*
 * Reads a 20-byte image header (width at offset 4, height at 8, format code at 12) and handles the
 * payload after it in four ways. ProcessImageDataBMP converts it for export and reports an
 * extension. ProcessImageDataBMPReturn wraps it as stored in a RawImage. ProcessRgbaImageData
 * expands it to RGBA pixels in an RgbaImage. ProcessImageData returns converted pixels with the
 * dimensions. Each method rejects buffers shorter than 24 bytes.
 */
using System;
using System.IO.Compression;
using System.Linq;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Imaging;

internal class Utils {
    /// <summary>
    /// Out values are set before any checks, so rejected buffers still report the default
    /// extension, Unknown format and no chunking.
    /// </summary>
    public static byte[] ProcessImageDataBMP(uint id, byte[] buff, bool rgba, out string extension, out ImageFormat ddoImageFormat, out bool jpegChunked) {
        extension = strings.DEFAULT_EXTENSION;
        ddoImageFormat = ImageFormat.Unknown;
        jpegChunked = false;

        if (buff == null || buff.Length < 24) {
            // Short or null input is handed back as is, not converted.
            return buff;
        }

        uint imageFormatValue = BitConverter.ToUInt32(buff, 12);
        ddoImageFormat = (ImageFormat)imageFormatValue;

        // Check if this is a chunked JPEG
        int width = BitConverter.ToInt32(buff, 4);
        int height = BitConverter.ToInt32(buff, 8);
        // Only the exact header size 36 × 36 sets the chunked flag; the payload is still handled
        // by format below.
        if (width == 36 && height == 36) {
            // This is a 36x36 chunked JPEG header
            jpegChunked = true;
        }

        byte[] data = buff.Skip(20).ToArray(); // Skip the 20-byte header

        switch (ddoImageFormat) {
            case ImageFormat.Dxt1:
            case ImageFormat.Dxt3:
            case ImageFormat.Dxt5:
                // Byte 15 is the last byte of the format field at offset 12. It is passed to
                // dxt.FixDxt along with the height and width.
                buff = bmp.ConvertTgaToRGBA(dxt.DecompressDxt(dxt.FixDxt(data, (uint)height, (uint)width, buff[15])), width, height);
                extension = strings.PNG;
                break;
            case ImageFormat.R8G8B8:
            case ImageFormat.R8G8B8A8:
            case ImageFormat.A8:
                // With rgba set, TargaUtils builds a complete TGA file, which may throw
                // ArgumentException for short or oversized data. Otherwise the bmp helpers are
                // used and the extension is PNG.
                if (rgba) { 
                    buff = TargaUtils.ConvertTgaToBmp(ddoImageFormat, width, height, data);
                    extension = strings.TGA;
                }
                else {
                    buff = bmp.ConvertTgaToRGBA(bmp.GetTargaBmp(ddoImageFormat, width, height, data), width, height);
                    extension = strings.PNG;
                }
                break;
            case ImageFormat.Jpeg:
                // JPEG payloads are returned after the header without conversion.
                buff = buff.Skip(20).ToArray(); // Skip the header to get actual JPEG data
                extension = strings.JPG;
                break;
            default:
                // Unknown formats are logged and the original buffer comes back unchanged, with
                // the default extension.
                Console.WriteLine(strings.UNKNOWN_FORMAT + ddoImageFormat + strings.FORID_ + id.ToString(strings.FORMATHEX));
                break;
        }
        
        return buff;
    }

    public static RawImage ProcessImageDataBMPReturn(uint id, byte[] buff) {
        if (buff == null || buff.Length < 24) {
            return null;
        }

        uint imageFormatValue = BitConverter.ToUInt32(buff, 12);
        RawImage ri = new RawImage();
        ri.Id = id;
        ri.ImageFormat = (ImageFormat)imageFormatValue;
        // The extension is "." plus the enum name, for example ".Dxt5"; an undefined code gives
        // its number instead.
        ri.DefaultExtension = "." + ri.ImageFormat;

        ri.Width = BitConverter.ToInt32(buff, 4);
        ri.Height = BitConverter.ToInt32(buff, 8);

        // No decoding happens here; the payload keeps its stored format.
        ri.ImageData = buff.Skip(20).ToArray(); // Skip the 20-byte header

        return ri;
    }

    public static RgbaImage ProcessRgbaImageData(uint id, byte[] buff) {
        if (buff == null || buff.Length < 24) {
            return null;
        }

        ImageFormat format = (ImageFormat)BitConverter.ToUInt32(buff, 12);
        int width = BitConverter.ToInt32(buff, 4);
        int height = BitConverter.ToInt32(buff, 8);

        // Zero or negative dimensions return null; so does anything whose RGBA size would exceed
        // int range.
        if (width <= 0 || height <= 0) {
            return null;
        }

        long pixelTotal = (long)width * height;
        // Capping pixels at int.MaxValue/4 keeps pixelCount * 4 valid. For example, 4096 × 4096 is
        // 16,777,216 pixels, or 67,108,864 bytes, which passes.
        if (pixelTotal > int.MaxValue / 4) {
            return null;
        }

        int pixelCount = (int)pixelTotal;
        byte[] payload = buff.Skip(20).ToArray();
        byte[] rgba;

        switch (format) {
            case ImageFormat.Dxt1:
            case ImageFormat.Dxt3:
            case ImageFormat.Dxt5:
                OpenNosTale_Dxt decoder = new OpenNosTale_Dxt(dxt.FixDxt(payload, (uint)height, (uint)width, buff[15]), true);
                // A failed read, missing data, or too little data for width × height RGBA pixels
                // all return null, so callers never get a partial image.
                if (!decoder.ReadFile() || decoder.GetData() == null || decoder.GetData().Length < pixelTotal * 4) {
                    return null;
                }

                rgba = new byte[pixelCount * 4];
                // Only the first pixelCount * 4 bytes are kept, even if the decoder produced more.
                Array.Copy(decoder.GetData(), rgba, rgba.Length);
                break;

            case ImageFormat.R8G8B8A8:
                if (payload.Length < pixelTotal * 4) {
                    return null;
                }

                rgba = new byte[pixelCount * 4];
                Array.Copy(payload, rgba, rgba.Length);
                break;

            case ImageFormat.R8G8B8:
                if (payload.Length < pixelTotal * 3) {
                    return null;
                }

                rgba = new byte[pixelCount * 4];
                for (int p = 0; p < pixelCount; p++) {
                    // Rows keep their stored order here, unlike the TargaUtils decoders, which
                    // flip them.
                    rgba[p * 4] = payload[p * 3];
                    rgba[p * 4 + 1] = payload[p * 3 + 1];
                    rgba[p * 4 + 2] = payload[p * 3 + 2];
                    rgba[p * 4 + 3] = 255;
                }

                break;

            case ImageFormat.A8:
                if (payload.Length < pixelTotal) {
                    return null;
                }

                rgba = new byte[pixelCount * 4];
                for (int p = 0; p < pixelCount; p++) {
                    // New arrays are zeroed, so the colour channels stay 0 and only alpha comes
                    // from the payload.
                    rgba[p * 4 + 3] = payload[p];
                }

                break;

            default:
                // Unknown formats, JPEG included, are logged and yield null.
                Console.WriteLine(strings.UNKNOWN_RGBA_FORMAT + format + strings.RGBA_FORID_ + id);
                return null;
        }

        return new RgbaImage {
            Id = id,
            Width = width,
            Height = height,
            Pixels = rgba
        };
    }

    public static byte[] ProcessImageData(uint id, byte[] buff, out int width, out int height) {
        // The dimensions stay 0 when the buffer is rejected, and the input buffer is returned.
        width = 0;
        height = 0;

        if (buff == null || buff.Length < 24) {
            return buff;
        }

        ImageFormat ddoImageFormat = (ImageFormat)BitConverter.ToUInt32(buff, 12);
        width = BitConverter.ToInt32(buff, 4);
        height = BitConverter.ToInt32(buff, 8);
        byte[] data = buff.Skip(20).ToArray(); // Skip the 20-byte header

        switch (ddoImageFormat) {
            case ImageFormat.Dxt1:
            case ImageFormat.Dxt3:
            case ImageFormat.Dxt5:
                buff = dxt.DecompressDxt(dxt.FixDxt(data, (uint)height, (uint)width, buff[15]));
                break;
            case ImageFormat.R8G8B8:
            case ImageFormat.R8G8B8A8:
            case ImageFormat.A8:
                buff = bmp.GetTargaBmp(ddoImageFormat, width, height, data);
                break;
            case ImageFormat.Jpeg:
            // JPEG is not converted. It is logged like any unknown format, and the whole buffer,
            // header included, comes back unchanged.
            default:
                Console.WriteLine(strings.UNKNOWN_IMAGE_FORMAT + ddoImageFormat + strings.IMAGE_FORID_ + id);
                break;
        }

        return buff;
    }
}
