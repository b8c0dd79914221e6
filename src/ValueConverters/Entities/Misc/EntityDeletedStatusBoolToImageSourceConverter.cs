using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ValueConverters.Entities.Misc
{
    /// <summary>
    /// A converter converting a boolean value to an image source identifying if 
    /// the selected UI object is deleted or not. This converter is for the 
    /// Delete / Undelete buttons found in a object header.
    /// </summary>
    public class EntityDeletedStatusBoolToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// True means the entity is already deleted, so the button offers to undelete it; false
        /// shows the delete icon.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws on null or on any value that is not a bool.
            if ((bool)value)
            {
                return Application.Current.FindResource("Buttons_Undelete");
            }

            return Application.Current.FindResource("Buttons_Delete");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
