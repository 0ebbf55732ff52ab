/*
 * Contract for reading images by id and turning them into raw pixels, RGBA data, PNG bytes or
 * images, and HTML snippets. Overloads that take an IDatFile read from that file; those without
 * one leave the source to the implementation.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Imaging;

namespace CalroZo.Sdk.Exporters
{
    /// <summary>
    /// Values are explicit and widely spaced rather than sequential, so each new member needs its
    /// own explicit value; Unknown = 0 is what an unset field holds.
    /// </summary>
    public enum ImageFormat
    {
        Unknown = 0,
        R8G8B8 = 20,
        R8G8B8A8 = 21,
        A8 = 28,
        Jpeg = 500,
        DDS = 542327876,
        Dxt1 = 827611204,
        Dxt2 = 844388420,
        Dxt3 = 861165636,
        Dxt4 = 877942852,
        Dxt5 = 894720068
    }

    public interface IImageExporter
    {

        // Methods

        byte[] GetImage(IDatFile datFile, uint imageId, out string fileExtension, out ImageFormat imageFormat);

        byte[] GetImage(uint imageId, out string fileExtension, out ImageFormat imageFormat);

        byte[] GetPngImageBytes(uint imageId);

        System.Drawing.Image GetPngImage(uint imageId);

        RgbaImage GetRgbaPixels(uint imageId);
        byte[] GetRgbaImageBytes(uint imageId);

        string GetPngSource(uint imageId);

        RawImage GetRawImage(uint imageId);

        byte[] GetPngImageBytes(IDatFile datFile, uint imageId);

        System.Drawing.Image GetPngImage(IDatFile datFile, uint imageId);

        string GetHtmlSource(uint imageId);

        string GetHtmlSource(IDatFile datFile, uint imageId);

        string GetHtmlSource(byte[] pngData);

        string GetHtmlSource(System.Drawing.Image image);

        void Overlay(System.Drawing.Image under, System.Drawing.Image over);

        /// <summary>
        /// This is a plain method, not IDisposable, so a using statement on this interface type
        /// won't compile; callers must call Dispose themselves.
        /// </summary>
        void Dispose();
    }
}
