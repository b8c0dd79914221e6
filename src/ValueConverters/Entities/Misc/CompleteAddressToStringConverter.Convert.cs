using System;
using System.Globalization;
using System.Windows.Data;
using Conversions.Entities.Misc;
using Interfaces.Entities.Misc;

namespace ValueConverters.Entities.Misc
{
    public partial class CompleteAddressToStringConverter : IValueConverter
    {
        /// <summary>
        /// The address as one line; no address gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IAddress address ? AddressConversions.CompleteAddressToString(address) : string.Empty;
        }
    }
}
