// Stand-in for Vortice.Direct2D1 and Vortice.DirectWrite (Direct2D and DirectWrite for .NET), which no
// package registry serves. It is a renderer stand-in: the factories, render target, brushes, bitmaps,
// geometries and text formats accept the calls the Mapster map window (002 MapWindow.cs) makes and draw
// nothing. Objects keep what they are given (a bitmap its size, a brush its opacity, the target its DPI);
// text layouts measure zero. Only the types and members that window calls are here. Sizes are kept as
// floats, so these classes load without the Vortice packages' assemblies, which only drawing needs.
using System.Numerics;
using Vortice.DCommon;
using Vortice.Mathematics;

namespace Vortice.Direct2D1
{
    public enum FactoryType { SingleThreaded }

    public enum DebugLevel { None }

    public enum RenderTargetType { Default }

    public enum RenderTargetUsage { GdiCompatible }

    public enum BitmapInterpolationMode { Linear }

    public enum AntialiasMode { Aliased }

    public enum FigureBegin { Hollow }

    public enum FigureEnd { Open }

    public static class D2D1
    {
        public static T D2D1CreateFactory<T>(FactoryType factoryType, DebugLevel debugLevel) where T : ID2D1Factory, new() => new T();
    }

    public struct RenderTargetProperties
    {
        public RenderTargetType Type;
        public PixelFormat PixelFormat;
        public float DpiX;
        public float DpiY;
        public RenderTargetUsage Usage;
    }

    public struct BitmapProperties
    {
        public PixelFormat PixelFormat;
        public float DpiX;
        public float DpiY;

        public BitmapProperties(PixelFormat pixelFormat, float dpiX, float dpiY)
        {
            PixelFormat = pixelFormat;
            DpiX = dpiX;
            DpiY = dpiY;
        }
    }

    public struct GradientStop
    {
        public float Position;
        public Color4 Color;
    }

    public struct RadialGradientBrushProperties
    {
        public Vector2 Center;
        public Vector2 GradientOriginOffset;
        public float RadiusX;
        public float RadiusY;
    }

    public struct Ellipse
    {
        public Vector2 Point;
        public float RadiusX;
        public float RadiusY;

        public Ellipse(Vector2 point, float radiusX, float radiusY)
        {
            Point = point;
            RadiusX = radiusX;
            RadiusY = radiusY;
        }
    }

    public struct RoundedRectangle
    {
        public Rect Rect;
        public float RadiusX;
        public float RadiusY;
    }

    public class ID2D1Factory : IDisposable
    {
        public ID2D1DCRenderTarget CreateDCRenderTarget(RenderTargetProperties properties) => new ID2D1DCRenderTarget(properties.DpiX, properties.DpiY);

        public ID2D1PathGeometry CreatePathGeometry() => new ID2D1PathGeometry();

        public void Dispose() { }
    }

    public class ID2D1DCRenderTarget : IDisposable
    {
        private float dpiX, dpiY;

        internal ID2D1DCRenderTarget(float dpiX, float dpiY) => SetDpi(dpiX, dpiY);

        public Size Dpi => new Size(dpiX, dpiY);

        public Matrix3x2 Transform { get; set; } = Matrix3x2.Identity;

        public void SetDpi(float dpiX, float dpiY) => (this.dpiX, this.dpiY) = (dpiX, dpiY);

        public void BindDC(nint hdc, RawRect subRect) { }

        public ID2D1SolidColorBrush CreateSolidColorBrush(Color4 color) => new ID2D1SolidColorBrush();

        public ID2D1GradientStopCollection CreateGradientStopCollection(GradientStop[] stops) => new ID2D1GradientStopCollection();

        public ID2D1RadialGradientBrush CreateRadialGradientBrush(RadialGradientBrushProperties properties, ID2D1GradientStopCollection stops) =>
            new ID2D1RadialGradientBrush { Center = properties.Center, RadiusX = properties.RadiusX, RadiusY = properties.RadiusY };

        public ID2D1Bitmap CreateBitmap(SizeI size, nint source, uint pitch, BitmapProperties properties) => new ID2D1Bitmap(size.Width, size.Height);

        public void BeginDraw() { }

        public void EndDraw() { }

        public void Clear(Color4 color) { }

        public void PushAxisAlignedClip(Rect clip, AntialiasMode mode) { }

        public void PopAxisAlignedClip() { }

        public void FillRectangle(Rect rect, ID2D1Brush brush) { }

        public void DrawRectangle(Rect rect, ID2D1Brush brush, float strokeWidth) { }

        public void FillRoundedRectangle(RoundedRectangle rect, ID2D1Brush brush) { }

        public void DrawRoundedRectangle(RoundedRectangle rect, ID2D1Brush brush, float strokeWidth) { }

        public void FillEllipse(Ellipse ellipse, ID2D1Brush brush) { }

        public void DrawLine(Vector2 from, Vector2 to, ID2D1Brush brush, float strokeWidth) { }

        public void DrawGeometry(ID2D1PathGeometry geometry, ID2D1Brush brush, float strokeWidth) { }

        public void DrawBitmap(ID2D1Bitmap bitmap, Rect destination, float opacity, BitmapInterpolationMode mode, Rect source) { }

        public void DrawText(string text, DirectWrite.IDWriteTextFormat format, Rect layout, ID2D1Brush brush) { }

        public void Dispose() { }
    }

    public class ID2D1Brush : IDisposable
    {
        public float Opacity { get; set; } = 1f;

        public void Dispose() { }
    }

    public class ID2D1SolidColorBrush : ID2D1Brush
    {
    }

    public class ID2D1RadialGradientBrush : ID2D1Brush
    {
        public Vector2 Center { get; set; }
        public float RadiusX { get; set; }
        public float RadiusY { get; set; }
    }

    public class ID2D1GradientStopCollection : IDisposable
    {
        public void Dispose() { }
    }

    public class ID2D1Bitmap : IDisposable
    {
        private readonly float width, height;

        internal ID2D1Bitmap(float width, float height) => (this.width, this.height) = (width, height);

        public Size Size => new Size(width, height);

        public void Dispose() { }
    }

    public class ID2D1PathGeometry : IDisposable
    {
        public ID2D1GeometrySink Open() => new ID2D1GeometrySink();

        public void Dispose() { }
    }

    public class ID2D1GeometrySink : IDisposable
    {
        public void BeginFigure(Vector2 startPoint, FigureBegin figureBegin) { }

        public void AddLine(Vector2 point) { }

        public void EndFigure(FigureEnd figureEnd) { }

        public void Close() { }

        public void Dispose() { }
    }
}

namespace Vortice.DirectWrite
{
    public enum FactoryType { Shared }

    public enum WordWrapping { NoWrap }

    public static class DWrite
    {
        public static T DWriteCreateFactory<T>(FactoryType factoryType) where T : IDWriteFactory, new() => new T();
    }

    public struct TextMetrics
    {
        public float WidthIncludingTrailingWhitespace;
        public float Height;
    }

    public class IDWriteFactory : IDisposable
    {
        public IDWriteTextFormat CreateTextFormat(string fontFamilyName, float fontSize) => new IDWriteTextFormat();

        public IDWriteTextLayout CreateTextLayout(string text, IDWriteTextFormat format, float maxWidth, float maxHeight) => new IDWriteTextLayout();

        public void Dispose() { }
    }

    public class IDWriteTextFormat : IDisposable
    {
        public WordWrapping WordWrapping { get; set; }

        public void Dispose() { }
    }

    public class IDWriteTextLayout : IDisposable
    {
        public TextMetrics Metrics => default;

        public void Dispose() { }
    }
}
