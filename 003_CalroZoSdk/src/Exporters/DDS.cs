/*
 * Builds a 32-bit bitmap file in memory from raw pixels in several layouts, and turns such a
 * bitmap into PNG bytes. Export writes the 14-byte file header and the 40-byte info header by
 * hand, then expands each pixel to four bytes according to the ImageFormat value. ConvertToPng
 * expects exactly that output: it skips the 54 header bytes, pins the remaining pixels and hands
 * them to System.Drawing to encode.
 */
using System;
using System.IO;
using System.Linq;

namespace CalroZo.Sdk.Exporters
{
    internal class DDS
    {
        /// <summary>
        /// Every source layout is expanded to 4 bytes per pixel, so data must hold at least width ×
        /// height × source bytes per pixel, or the loops throw IndexOutOfRangeException.
        /// </summary>
        public static byte[] Export(ImageFormat imgfmt, int width, int height, byte[] data)
        {
            byte[] newdata = null;

            // The bound keeps width × height × 4 plus the 54 header bytes within int, which the
            // MemoryStream capacity and the index arithmetic below rely on; for example, 2 × 2
            // pixels give 16 data bytes and a 70-byte file.
            if (width < 0 || height < 0 || (long)width * height * 4 > int.MaxValue - 54)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }

            //sizeof(t_BITMAPFILEHEADER) + sizeof(t_BITMAPINFOHEADER) + pixel data
            uint numdatabytes = (uint)width * (uint)height * 4;
            // 14 and 40 are the sizes of the two headers, which also makes 54 the pixel data
            // offset written into bfOffBits below.
            uint filesize = (numdatabytes + 14u + 40u);

            // Create a new image, and write the bitmap file header, the bitmap info header and the bitmap data
            using (MemoryStream str = new MemoryStream((int)filesize))
            {
                using (BinaryWriter wtr = new BinaryWriter(str))
                {
                    #region Bytes for Header
                    wtr.Write((ushort)0x4D42);     // bfType, 'BM'
                    wtr.Write((uint)filesize); // 2- bfSize, Overall file size in bytes
                    wtr.Write((uint)0); // 6- bfReserved1  and 8- bfReserved2
                    wtr.Write((uint)54);    // 10- bfOffBits, the position in the bitmap file where the bitmap data can be found.

                    wtr.Write((uint)40); // 14- biSize, The size of the header
                    wtr.Write((uint)width); //18. biWidth, Image width in pixels
                    wtr.Write((uint)height); //22. biHeight, Image height in pixels
                    wtr.Write((ushort)0x01); // 26. biPlanes, bit planes, must be 1
                    wtr.Write((ushort)32); // 28. biBitCount; Bits per pixel, works 32-bits (RGBA)
                    wtr.Write((uint)0); // 30. biCompression, Defines the type of compression, 0 for no compression
                    wtr.Write((uint)numdatabytes);  //34. biSizeImage
                    wtr.Write((uint)0); // 38. biXPelsPerMeter, not important
                    wtr.Write((uint)0); // 42. biYPelsPerMeter, not important
                    wtr.Write((uint)0); // 46. biClrUsed
                    wtr.Write((uint)0); // 50. biClrImportant, Indicates how many colors the palette contains. For copied bitmaps it will be 0.
                    #endregion


                    switch (imgfmt)
                    {
                        // The source is already 4 bytes per pixel, so bytes are copied in the same
                        // order; idx and newIdx are always equal here.
                        case ImageFormat.R8G8B8A8:
                            {
                                byte[] b = new byte[numdatabytes];

                                for (int i = 0; i < height; i++)
                                {
                                    for (int x = 0; x < width; x++)
                                    {
                                        var idx = i * width * 4 + x * 4;
                                        var newIdx = i * width * 4 + x * 4;
                                        b[newIdx] = data[idx];
                                        b[newIdx + 1] = data[idx + 1];
                                        b[newIdx + 2] = data[idx + 2];
                                        b[newIdx + 3] = data[idx + 3];
                                    }
                                }
                                wtr.Write(b);

                                break;
                            }
                        // Swaps the first and third byte of every pixel, turning R,G,B,A order
                        // into the B,G,R,A memory order of 32-bit bitmaps and of Format32bppArgb;
                        // for example, source bytes 10,20,30,255 become 30,20,10,255.
                        case ImageFormat.DDS:
                            {
                                byte[] b = new byte[numdatabytes];

                                for (int i = 0; i < height; i++)
                                {
                                    for (int x = 0; x < width; x++)
                                    {
                                        var idx = i * width * 4 + x * 4;
                                        var newIdx = i * width * 4 + x * 4;

                                        b[newIdx] = data[idx + 2];
                                        b[newIdx + 1] = data[idx + 1];
                                        b[newIdx + 2] = data[idx + 0];
                                        b[newIdx + 3] = data[idx + 3];
                                    }
                                }
                                wtr.Write(b);

                                break;
                            }

                        // The source has one byte per pixel, so idx advances by 1 while newIdx
                        // advances by 4. The color bytes are always 0, and the source byte becomes
                        // alpha.
                        case ImageFormat.A8:
                            {
                                byte[] b = new byte[numdatabytes]; byte red = 0; byte green = 0; byte blue = 0;
                                for (int i = 0; i < height; i++)
                                {
                                    for (int x = 0; x < width; x++)
                                    {
                                        var idx = i * width + x;
                                        var newIdx = i * width * 4 + x * 4;

                                        b[newIdx] = red;
                                        b[newIdx + 1] = green;
                                        b[newIdx + 2] = blue;
                                        b[newIdx + 3] = data[idx];
                                    }
                                }
                                wtr.Write(b);

                                break;
                            }


                        // The source has 3 bytes per pixel, copied in the same order with alpha
                        // forced to 255; pixel 1 of row 0 reads bytes 3–5 and writes bytes 4–7.
                        case ImageFormat.R8G8B8:
                            {
                                byte[] b = new byte[numdatabytes];

                                for (int i = 0; i < height; i++)
                                {
                                    for (int x = 0; x < width; x++)
                                    {
                                        var idx = i * width * 3 + x * 3;
                                        var newIdx = i * width * 4 + x * 4;

                                        b[newIdx] = data[idx];
                                        b[newIdx + 1] = data[idx + 1];
                                        b[newIdx + 2] = data[idx + 2];
                                        b[newIdx + 3] = 255; //alpha
                                    }
                                }
                                wtr.Write(b);

                                break;
                            }
                    }
                }

                // GetBuffer returns the internal array, whose capacity was set to filesize. Writes
                // never go past that capacity, so the result is exactly filesize bytes, and a
                // format with no case leaves the pixel area zero.
                newdata = str.GetBuffer();
            }
            return newdata;
        }
        /// <summary>
        /// data must be a buffer produced by Export. The first 0x36 (54) bytes are header, and the
        /// rest is read from the top row down as 32-bit pixels with a stride of width × 4.
        /// </summary>
        public static unsafe byte[] ConvertToPng(byte[] data, int width, int height)
        {
            byte[] newdata = null;

            int bytesPerPixel = width * 4;
            // Skip copies the pixel bytes into a new array, and that array is what gets pinned
            // below.
            var mod = data.Skip(0x36).ToArray();
            // Checks that the copied pixels cover width × height × 4 bytes before GDI+ reads them
            // through a raw pointer.
            if ((long)width * height * 4 > mod.Length)
            {
                throw new ArgumentException(null, nameof(data));
            }
            // The pixels must stay pinned for as long as the Bitmap uses them, so the bitmap is
            // created, saved and disposed inside the fixed block.
            fixed (byte* ptr = mod)
            {
                using (MemoryStream mm = new MemoryStream(data))
                {
                    // Format32bppArgb reads each pixel as B, G, R, A bytes, which is the order the
                    // DDS case of Export produces.
                    using (var image = new System.Drawing.Bitmap(width, height, bytesPerPixel, System.Drawing.Imaging.PixelFormat.Format32bppArgb, (IntPtr)ptr))
                    {
                        using (var ms = new MemoryStream())
                        {
                            image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            // ToArray returns exactly the written PNG bytes, without the stream's
                            // spare capacity.
                            newdata = ms.ToArray();
                        }
                    }
                }
            }

            return newdata;
        }
    }
}
