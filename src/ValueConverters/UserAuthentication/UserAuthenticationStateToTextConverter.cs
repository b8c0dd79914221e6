/*
 * Maps a user authentication state to a localized status text. The five handled states collapse
 * into three labels. Any other value gives an empty string, and converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using CustomExceptions.ValueConverters;
using Types.Services.UserAuthentication;
using Strings;

namespace ValueConverters.UserAuthentication
{
    public class UserAuthenticationStateToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value or a value of another type makes this unboxing throw.
            UserAuthenticationState authenticationState = (UserAuthenticationState)value;

            switch (authenticationState)
            {
                // An idle timeout reads the same as never having logged in.
                case UserAuthenticationState.NotAuthenticated:
                case UserAuthenticationState.IdleTimeout:
                    return StringHelper.StringGroups.StringGroup_UserAuthentication.UserStateNotAuthenticated;
                case UserAuthenticationState.Authenticating_No_PasswordExpired:
                // Password expiry is not shown, because both Authenticating states give the same
                // text.
                case UserAuthenticationState.Authenticating_PasswordExpired:
                    return StringHelper.StringGroups.StringGroup_UserAuthentication.UserStateAuthenticating;
                case UserAuthenticationState.Authenticated:
                    return StringHelper.StringGroups.StringGroup_UserAuthentication.UserStateAuthenticated;
                // Values outside the handled states show nothing.
                default:
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
