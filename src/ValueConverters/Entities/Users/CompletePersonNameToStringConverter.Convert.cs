using System;
using System.Globalization;
using System.Windows.Data;
using Conversions.Entities.Users;
using Interfaces.Entities.Misc;

namespace ValueConverters.Entities.Users
{
    public partial class CompletePersonNameToStringConverter : IValueConverter
    {
        /// <summary>
        /// The name with its title and suffix; no name gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IPersonName personName ? UsersConversions.CompletePersonNameToString(personName) : string.Empty;
        }
    }
}
