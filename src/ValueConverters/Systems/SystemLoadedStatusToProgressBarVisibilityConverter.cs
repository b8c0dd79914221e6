/*
 * Shows the progress bar for the loaded, loading and failed statuses and collapses it for every
 * other SystemLoadedStatus value. The bar therefore stays visible after loading has finished or
 * failed. The value is unboxed directly, so the binding must supply that enum.
 */
using System;
using CustomExceptions.ValueConverters;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.DataContainers.SystemLoaders;

namespace ValueConverters.Systems
{
    public class SystemLoadedStatusToProgressBarVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type TargetType, object parameter, CultureInfo culture)
        {
            switch ((SystemLoadedStatus)value)
            {
                case SystemLoadedStatus.SystemLoaded:
                case SystemLoadedStatus.LoadingSystemData:
                case SystemLoadedStatus.SystemDataLoadingFailed:
                    return Visibility.Visible;

                // Collapsed removes the bar from layout, so it takes no space, unlike Hidden.
                default:
                    return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        #endregion
    }
}
