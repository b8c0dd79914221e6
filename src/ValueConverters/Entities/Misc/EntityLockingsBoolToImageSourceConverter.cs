using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ValueConverters.Entities.Misc
{
    /// <summary>
    /// A converter converting a boolean value to an image source identifying if 
    /// the selected UI object is locked or not. This converter is for the 
    /// Lock / Unlock buttons found in a object header.
    /// </summary>
    public class EntityLockingsBoolToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// True means the entity is locked, so the button shows the closed lock; false shows the
        /// open lock.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws on null or on any value that is not a bool.
            if ((bool)value)
            {
                return Application.Current.FindResource("Buttons_LockClosed");
            }

            return Application.Current.FindResource("Buttons_LockOpened");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
