using System;
using System.Globalization;
using System.IO;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;

namespace FenraVex.App.Views
{
    /// <summary>Shows a plugin's icon bytes as an image; no image for missing or unreadable bytes.</summary>
    public sealed class BitmapFromBytesConverter : IValueConverter
    {
        public static BitmapFromBytesConverter Instance { get; } = new BitmapFromBytesConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not byte[] bytes || bytes.Length == 0)
            {
                return null;
            }
            try
            {
                return new Bitmap(new MemoryStream(bytes));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
