/*
 * Colours a system-loading progress bar: light green when loaded, yellow while loading and red
 * when loading failed. Any other status gets black. A new brush is created on every call. The
 * value is unboxed to SystemLoadedStatus, so the binding must supply that enum.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Types.DataContainers.SystemLoaders;

namespace ValueConverters.Systems
{
    public class SystemLoadedStatusToProgressBarColorConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type TargetType, object parameter, CultureInfo culture)
        {
            switch ((SystemLoadedStatus)value)
            {
                case SystemLoadedStatus.SystemLoaded:
                    return new SolidColorBrush(Colors.LightGreen);

                case SystemLoadedStatus.LoadingSystemData:
                    return new SolidColorBrush(Colors.Yellow);

                case SystemLoadedStatus.SystemDataLoadingFailed:
                    return new SolidColorBrush(Colors.Red);

                // Any SystemLoadedStatus value other than the three above, including undefined
                // numbers, lands here.
                default:
                    return new SolidColorBrush(Colors.Black);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
        #endregion
    }
}
