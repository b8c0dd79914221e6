/*
 * Shows the system-in-use image when the bound flag is true and no image otherwise. The image is
 * looked up in the application resources on each true conversion rather than cached. Null, false
 * and any exception raised inside the try all return null.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ValueConverters.Systems
{
    public class SystemInUseToImageConverter :  IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type TargetType, object parameter, CultureInfo culture)
        {
            bool blnWithData = System.Convert.ToBoolean(parameter);

            try
            {
                if (value == null)
                    return null;
                else if ((bool)value)
                    return Application.Current.FindResource("CLIQExpress_SystemInUse");
                else
                    return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        #endregion
    }
}
