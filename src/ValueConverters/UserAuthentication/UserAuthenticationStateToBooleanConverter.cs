/*
 * Reports whether authentication is in progress. Either Authenticating state gives true, and every
 * other state gives false. A true parameter inverts the answer, and converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using CustomExceptions.ValueConverters;
using Types.Services.UserAuthentication;

namespace ValueConverters.UserAuthentication
{
    public class UserAuthenticationStateToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value or a value of another type makes this unboxing throw.
            UserAuthenticationState authenticationState = (UserAuthenticationState)value;

            Boolean setToTrue = false;

            // Both Authenticating states count, whether or not the password has expired.
            if (authenticationState == UserAuthenticationState.Authenticating_No_PasswordExpired || authenticationState == UserAuthenticationState.Authenticating_PasswordExpired)
            {
                setToTrue = true;
            }

            // A null parameter reads as false and returns the result unchanged. A parameter of
            // "True" returns the negation, so Authenticated with "True" gives true.
            if (System.Convert.ToBoolean(parameter))
            {
                return !setToTrue;
            }
            else
            {
                return setToTrue;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
