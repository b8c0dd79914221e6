/*
 * Turns a raw pixel byte array into a 32×32 WriteableBitmap at 96 DPI for a flag image. The object
 * returned is that bitmap, not a BitmapImage.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ValueConverters.Language {
  public class FlagByteArrayToBitmapImageConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      byte[] byteArray = (byte[]) value;
      PixelFormat pf = PixelFormats.Bgra32;
      WriteableBitmap WBmp = new WriteableBitmap(32, 32, 96d, 96d, pf, null);
      // The stride is 32 pixels × 4 bytes = 128, so the array must hold at least 128 × 32 = 4096
      // bytes in B, G, R, A order; a shorter or null array makes this call throw.
      WBmp.WritePixels(new Int32Rect(0, 0, 32, 32), byteArray, 32 * 4, 0);

      return WBmp;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
