/*
 * Colours a publishing request by its status: pending blue, processing orange, published green and
 * failed red. Null is shown in the same blue as pending. Any other status value returns the white
 * brush, which the constructor fetches once from the application resources. Because of that fetch,
 * Application.Current and its resources must be available when the converter is created.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Types.Entities.Misc;

namespace ValueConverters.PublishingRequests
{
    public class PublishStatusToBrushConverter : IValueConverter
    {
        #region Fields
        /// <summary>
        /// Shared by every Convert call on this instance. The same resource object is returned each
        /// time instead of a new brush.
        /// </summary>
        private object _DefaultColor;
        #endregion

        #region Constructors
        public PublishStatusToBrushConverter()
        {
            _DefaultColor = Application.Current.FindResource("Brush_White");
        }
        #endregion

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return new SolidColorBrush(Colors.Blue);

            switch ((PublishingRequestStatus)value)
            {
                // A new SolidColorBrush is built on every call for the four known statuses.
                case PublishingRequestStatus.Pending: return new SolidColorBrush(Colors.Blue);
                case PublishingRequestStatus.Processing: return new SolidColorBrush(Colors.Orange);
                case PublishingRequestStatus.Published: return new SolidColorBrush(Colors.Green);
                case PublishingRequestStatus.Failed: return new SolidColorBrush(Colors.Red);
                default: return _DefaultColor;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
