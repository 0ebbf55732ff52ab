using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using CalroZo.Sdk;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Imaging;

namespace DatDump
{

    /// <summary>
    /// Holds dat files in lookup order. The single-image lookups GetImage and GetPngImage return
    /// from the first file that has the ID, while the byte, raw and RGBA lookups keep scanning and
    /// use the last file that has it.
    /// </summary>
    internal class ImageCollection : CalroZo.Sdk.Exporters.IImageExporter, System.IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Starts empty so the path constructor can append to it; the list constructor replaces it
        /// with a copy.
        /// </summary>
        private List<CalroZo.Sdk.Dat.IDatFile> datFiles = new();

        /// <summary>
        /// Create an image collection from one or more DatFiles.
        /// </summary>
        /// <param name="datFiles">The dat files that contain images.</param>
        /// <example>For example, if you have two image dat files loaded into memory and want to create an image collection from them, you would do the following:<code>IDatFile dat1;
        /// IDatFile dat2;
        /// ImageCollection imageCollection = new ImageCollection(dat1, dat2);</code></example>
        internal ImageCollection(List<CalroZo.Sdk.Dat.IDatFile> datFiles)
        {
            // Copies the list so later changes to the caller's list do not change this collection,
            // though the dat file objects themselves are shared.
            this.datFiles = datFiles.ToList();
        }

        /// <summary>
        /// Create an image collection from a dat file directory or an individual dat file.
        /// </summary>
        /// <param name="directoryOrDatFile">The dat file directory or individual dat file.</param>
        /// <exception cref="ArgumentException">Throws this exception if the requested dat file doesn't exist.</exception>
        /// <example>For example, if you have a dat directory outside your project and want to create an image collection from that dat directory, you would do the following:<code>static void Main()
        /// {
        ///     string datPath = @"C:\Games\GameClient\dat";
        ///     ImageCollection imageCollection = new ImageCollection(datPath);
        ///     // ... your code here to export images
        /// }</code>
        /// </example>
        public ImageCollection(string directoryOrDatFile)
        {
            var datFile = directoryOrDatFile;
            // A directory gets a fixed file name added to it; any other path is treated as the dat
            // file itself.
            if (Directory.Exists(datFile))
            {
                datFile = System.IO.Path.Combine(datFile, f.bs.콝켤());
            }

            // Checked after the directory step, so a directory without the expected file also
            // fails here.
            if (!File.Exists(datFile))
            {
                throw new ArgumentException(f.bs.콝켨());
            }

            var dir = System.IO.Path.GetDirectoryName(datFile);
            // These first two dat files are added without an existence check, unlike the optional
            // ones below, so what happens when the second one is missing depends on 켐.콍.
            datFiles.Add(켐.콍(datFile)!);
            datFiles.Add(켐.콍(System.IO.Path.Combine(dir, f.bs.콝켘()))!);


            // The optional dat files are added only when present, and their order here sets lookup
            // precedence for first-match callers.
            var msDat = System.IO.Path.Combine(dir, f.bs.콝켎());
            if (File.Exists(msDat))
            {
                datFiles.Add(켐.콍(msDat)!);
            }

            var spellDat = System.IO.Path.Combine(dir, f.bs.콝켽());
            if (File.Exists(spellDat))
            {
                datFiles.Add(켐.콍(spellDat)!);
            }

            var char2dData = System.IO.Path.Combine(dir, f.bs.콝켬());
            if (File.Exists(char2dData))
            {
                datFiles.Add(켐.콍(char2dData)!);
            }
        }

        /// <summary>
        /// Get the raw image file bytes.
        /// </summary>
        /// <remarks>The only image file that can be returned as "Unknown" is the Cursor.bmp.</remarks>
        /// <param name="imageId">The image ID to retrieve.</param>
        /// <param name="fileExtension">The file extension of the file that is being returned. Can be bmp, jpg, or png. </param>
        /// <param name="imageFormat">The image format of the data that is being returned.</param>
        /// <returns>The bytes representing the image.</returns>
        /// <exception cref="ArgumentException">Throws this exception if the file ID isn't a type 0x06 file, or if the imageId doesn't exist.</exception>
        public byte[]? GetImage(uint imageId, out string fileExtension, out ImageFormat imageFormat)
        {
            // Returns from the first dat file holding the ID, so earlier files in the list shadow
            // later ones.
            foreach (var v in datFiles)
            {
                if (v.HasFile(imageId))
                {
                    return GetImage(v, imageId, out fileExtension, out imageFormat);
                }
            }

            // A miss gives a null extension, Unknown format and a null result; it does not throw.
            fileExtension = null;
            imageFormat = ImageFormat.Unknown;
            return null;
        }

        /// <summary>
        /// Get the image from a dat at the given image ID as a RawImage.
        /// </summary>
        /// <param name="imageId">The image ID to pull from the dat file.</param>
        /// <returns>The RawImage.</returns>
        public RawImage? GetRawImage(uint imageId)
        {
            byte[] data = null;
            foreach (var v in datFiles)
            {
                if (v.HasFile(imageId))
                {
                    // The first four bytes of each file are skipped before decoding; every image
                    // path here does the same. If several dat files hold the ID, the last match
                    // overwrites earlier ones.
                    data = v.GetFileContents(imageId)?.Skip(4)?.ToArray();
                }
            }
            if (data != null)
            {
                return 켟.콍(imageId, data);
            }

            return null;
        }

        /// <summary>
        /// Get the raw image file bytes.
        /// </summary>
        /// <remarks>The only image file that can be returned as "Unknown" is the Cursor.bmp.</remarks>
        /// <param name="datFile">The DatFile from which to extract data.</param>
        /// <param name="imageId">The image ID to retrieve.</param>
        /// <param name="fileExtension">The file extension of the file that is being returned. Can be bmp, jpg, or png. </param>
        /// <param name="imageFormat">The image format of the data that is being returned.</param>
        /// <returns>The bytes representing the image.</returns>
        /// <exception cref="ArgumentException">Throws this exception if the file ID isn't a type 0x06 file, or if the imageId doesn't exist.</exception>
        public byte[]? GetImage(IDatFile datFile, uint imageId, out string fileExtension, out ImageFormat imageFormat)
        {
            imageFormat = ImageFormat.Unknown;
            fileExtension = null;
            // Calls GetFileContents without checking HasFile first, so a missing ID relies on that
            // call returning null.
            var data = datFile.GetFileContents(imageId)?.Skip(4).ToArray();
            if (data == null)
            {
                return null;
            }
            // Passes true here, unlike the PNG-only paths which pass false.
            var png = 켟.콍(imageId, data, true, out fileExtension, out imageFormat, out var _);
            return png;
        }

        /// <summary>
        /// Get the raw image file bytes.
        /// </summary>
        /// <remarks>The only image file that can be returned as "Unknown" is the Cursor.bmp.</remarks>
        /// <param name="imageId">The image ID to retrieve.</param>
        /// <param name="decryptIfNecessary">Whether or not to decrypt the image if it is encrypted.</param>
        /// <param name="fileExtension">The file extension of the file that is being returned. Can be bmp, jpg, or png.</param>
        /// <returns>The bytes representing the image.</returns>
        /// <exception cref="ArgumentException">Throws this exception if the file ID isn't a type 0x06 file, or if the imageId doesn't exist.</exception>
        public byte[]? GetImageBytes(uint imageId, bool decryptIfNecessary, out string fileExtension)
        {
            fileExtension = null;
            byte[] data = null;
            foreach (CalroZo.Sdk.Dat.IDatFile v in datFiles)
            {
                if (v.HasFile(imageId))
                {
                    data = v.GetFileContents(imageId)?.Skip(4)?.ToArray();
                }
            }
            if (data == null)
            {
                return null;
            }

            // decryptIfNecessary is passed straight through to the decoder; only the extension is
            // kept from the outputs.
            var png = 켟.콍(imageId, data, decryptIfNecessary, out fileExtension, out var _, out var _);
            return png;
        }

        /// <summary>
        /// Get the raw image file bytes, as png only.
        /// </summary>
        /// <param name="imageId">The image ID to retrieve.</param>
        /// <returns>The bytes representing the image, or null if the image isn't a png.</returns>
        /// <exception cref="ArgumentException">Throws this exception if the file ID isn't a type 0x06 file, or if the imageId doesn't exist.</exception>
        public byte[]? GetPngImageBytes(uint imageId)
        {
            byte[] data = null;
            foreach (var v in datFiles)
            {
                if (v.HasFile(imageId))
                {
                    data = v.GetFileContents(imageId)?.Skip(4)?.ToArray();
                }
            }
            if (data == null)
            {
                return null;
            }
            var png = 켟.콍(imageId, data, false, out var fileExtension, out var _, out var _);
            // Only results whose extension equals the PNG marker are returned; anything else gives
            // null even when bytes were decoded.
            if(fileExtension == f.bs.켈())
                return png;
            return null;
        }

        /// <summary>
        /// Get the image from a dat at the given image ID as an RgbaImage.
        /// </summary>
        /// <param name="imageId">The image ID to pull from the dat file.</param>
        /// <returns>The RgbaImage.</returns>
        public RgbaImage? GetRgbaPixels(uint imageId)
        {
            byte[] data = null;
            foreach (var v in datFiles)
            {
                if (v.HasFile(imageId))
                {
                    data = v.GetFileContents(imageId)?.Skip(4)?.ToArray();
                }
            }
            if (data != null)
            {
                // Same last-match rule as GetRawImage, but decodes to an RgbaImage.
                return 켟.콧(imageId, data);
            }

            return null;
        }

        /// <summary>
        /// Gets the raw RGBA bytes of the image.
        /// </summary>
        /// <param name="imageId">The image ID of the image to retrieve.</param>
        /// <returns>The RGBA bytes of the image, or null.</returns>
        public byte[]? GetRgbaImageBytes(uint imageId)
        {
            byte[] data = null;
            foreach (var v in datFiles)
            {
                if (v.HasFile(imageId))
                {
                    data = v.GetFileContents(imageId)?.Skip(4)?.ToArray();
                }
            }
            if (data == null)
            {
                return null;
            }
            // The width and height outputs are discarded, so callers get bare bytes with no
            // dimensions.
            var bytes = 켟.콍(imageId, data, out var width, out var height);
            return bytes;
        }

        /// <summary>
        /// Get the image fron a dat at the givem image id as a png.
        /// </summary>
        /// <param name="imageId">The image ID to pull from the dat file.</param>
        /// <returns>The image as a Png.</returns>
        /// <exception cref="ArgumentException">Throws this exception if the file ID isn't a type 0x06 file, or if the imageId doesn't exist.</exception>
        public Image? GetPngImage(uint imageId)
        {
            foreach (var v in datFiles)
            {
                if (v.HasFile(imageId))
                {
                    return GetPngImage(v, imageId);
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a list of all Ids for images in the collection.
        /// </summary>
        /// <returns>A list of all Ids for images in the collection.</returns>
        public List<uint> GetImageIds()
        {
            // IDs present in more than one dat file appear more than once; the list is not
            // deduplicated.
            return datFiles.SelectMany(datFile => datFile.FileList).Select(fileInfo => fileInfo.Id).ToList();
        }

        /// <summary>
        /// Gets the image as a Png.
        /// </summary>
        /// <param name="datFile">The dat file the image is from.</param>
        /// <param name="imageId">The image id to get.</param>
        /// <returns>The image as a Png or null if there's a failure.</returns>
        public byte[]? GetPngImageBytes(IDatFile datFile, uint imageId)
        {
            var data = datFile.GetFileContents(imageId)?.Skip(4)?.ToArray();

            if (data == null)
            {
                return null;
            }
            var png = 켟.콍(imageId, data, false, out var fileExtension, out var _, out var _);
            if(fileExtension == f.bs.켈())
                return png;
            return null;
        }
        /// <summary>
        /// Gets the image as a Png.
        /// </summary>
        /// <param name="datFile">The dat file the image is from.</param>
        /// <param name="imageId">The image id to get.</param>
        /// <returns>The image as a Png or null if there's a failure.</returns>
        public Image? GetPngImage(IDatFile datFile, uint imageId)
        {
            var data = datFile.GetFileContents(imageId)?.Skip(4)?.ToArray();

            if (data == null)
            {
                return null;
            }
            // The decoded bytes are only drawn when the extension marks them as PNG.
            var png = 켟.콍(imageId, data, false, out var fileExtension, out var _, out var _);
            if (fileExtension == f.bs.켈())
            {
                // In-memory png
                var img = new Bitmap(36, 36);
                using Graphics gfx = Graphics.FromImage(img);
                // The stream and the decoded image are disposed on leaving this block; only the
                // 36 by 36 copy is returned.
                using var pngStream = new MemoryStream(png);
                using var decodedImg = Image.FromStream(pngStream);
                gfx.DrawImage(decodedImg, 0, 0);
                return img;
            }
            return null;
        }
        

        /// <summary>
        /// Get a <img></img> html image source string with the image data encoded within it.
        /// </summary>
        /// <param name="imageId">The imageId of the image in the DAT.</param>
        /// <returns>An html image source string.</returns>
        public string? GetPngSource(uint imageId)
        {
            return GetPngSource(GetPngImageBytes(imageId));
        }


        /// <summary>
        /// Get a <img></img> html image source string with the image data encoded within it.
        /// </summary>
        /// <param name="imageId">The imageId of the image in the DAT.</param>
        /// <returns>An html image source string.</returns>
        public string? GetImageSource(uint imageId)
        {
            // Decryption is off here, and images that are neither of the two recognised extensions
            // return null.
            byte[]? image = this.GetImageBytes(imageId, false, out var fileExt);
            if(fileExt == f.bs.켈())
            {
                string scr = f.bs.콝켧() + Convert.ToBase64String(image);
                return scr;
            }
            // A second recognised extension gets its own source prefix; everything else falls
            // through to null.
            if(fileExt == f.bs.콗())
            {
                string scr = f.bs.콝쾁() + Convert.ToBase64String(image);
                return scr;
            }

            return null;
        }
        
        /// <summary>
        /// A null input returns a fixed fallback string instead of null.
        /// </summary>
        public static string? GetPngSource(byte[]? pngData)
        {
            if (pngData == null)
            {
                // Callers get this fallback string rather than null when no PNG bytes are
                // available.
                return f.bs.켌();
            }

            
            string scr = f.bs.콝켧() + Convert.ToBase64String(pngData);
            return scr;
        }

        /// <summary>
        /// Get a <img></img> html image source string with the image data encoded within it.
        /// </summary>
        /// <param name="imageId">The imageId of the image in the DAT.</param>
        /// <returns>An html image source string.</returns>
        public string? GetHtmlSource(uint imageId)
        {
            return GetHtmlSource(GetPngImageBytes(imageId));
        }

        /// <summary>
        /// Get a <img></img> html image source string with the image data encoded within it.
        /// </summary>
        /// <param name="datFile">The DatFile this image is from.</param>
        /// <param name="imageId">The imageId of the image in the DAT.</param>
        /// <returns>An html image source string.</returns>
        public string? GetHtmlSource(IDatFile datFile, uint imageId)
        {
            return GetHtmlSource(GetPngImageBytes(datFile, imageId));
        }

        /// <summary>
        /// Get a <img></img> html image source string with the image data encoded within it.
        /// </summary>
        /// <param name="pngData">The png.</param>
        /// <returns>An html image source string.</returns>
        public string? GetHtmlSource(byte[]? pngData)
        {
            // Same null handling as the static GetPngSource; the two methods build the same
            // string.
            if (pngData == null)
            {
                return f.bs.켌();
            }
            string scr = f.bs.콝켧() + Convert.ToBase64String(pngData);
            return scr;
        }

        /// <summary>
        /// Get a <img></img> html image source string with the image data encoded within it.
        /// </summary>
        /// <param name="image">An image encoded using System.Drawing.</param>
        /// <returns>An html image source string.</returns>
        public string GetHtmlSource(Image image)
        {
            // Re-encodes any System.Drawing image as PNG so it can use the PNG source prefix.
            var bytes = new byte[0];
            using (var ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                bytes = ms.ToArray();
            }
            return GetPngSource(bytes);
        }
        /// <summary>
        /// Overlay one image on top of another.
        /// </summary>
        /// <param name="under">The image that will be drawn first, or furthest in the background.</param>
        /// <param name="over">The image to draw on top of the base image.</param>
        public void Overlay(Image under, Image over)
        {
            using Graphics gfx = Graphics.FromImage(under);
            // Draws at the origin without scaling; parts of over that lie beyond under are
            // clipped.
            gfx.DrawImage(over, 0, 0);
        }




        /// <summary>
        /// Releases the dat files held by this collection.
        /// </summary>
        /// <param name="isDisposing">Whether the call comes from <see cref="Dispose()"/>.</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // Clearing the list is all the cleanup done; the dat files are not disposed, and
            // isDisposing is ignored.
            if (!disposed)
            {
                datFiles.Clear();
                disposed = true;
            }
        }


        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


    }
}
