/*
 * Maps a user type to an image resource, looking the admin, superuser and user images up once in
 * the constructor and returning the stored objects on each conversion; converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Users;

namespace ValueConverters.Entities.Users
{
    public class UserTypeToImageSourceConverter : IValueConverter
    {
        private object _Admin;
        private object _Superuser;
        private object _User;

        /// <summary>
        /// The lookups run when the converter is created, so Application.Current and all three keys
        /// must already exist then; a missing key throws during construction.
        /// </summary>
        public UserTypeToImageSourceConverter()
        {
            _Admin = Application.Current.FindResource("General_AdminUser");
            _Superuser = Application.Current.FindResource("General_SuperUser");
            _User = Application.Current.FindResource("General_User");
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((UserType)value)
            {
                case UserType.Admin:
                    return _Admin;
                case UserType.Superuser:
                    return _Superuser;
                // Any type other than Admin or Superuser converts to null, leaving the bound image
                // empty.
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
