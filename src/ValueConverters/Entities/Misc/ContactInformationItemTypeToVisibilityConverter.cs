/*
 * Turns a contact information item type into a Visibility: any type other than None counts as
 * shown, Reverse inverts that, and Collapse picks Collapsed instead of Hidden for the hidden case.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Misc;


namespace ValueConverters.Entities.Misc
{
    public class ContactInformationItemTypeToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// When true, a hidden result is Collapsed and takes no layout space; when false it is
        /// Hidden and keeps its space.
        /// </summary>
        public bool Collapse { get; set; }
        /// <summary>
        /// When true, None becomes visible and every other type hidden.
        /// </summary>
        public bool Reverse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool ret;
            if ((ContactInformationItemType)value == ContactInformationItemType.None)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            // Comparing with Reverse flips the flag: Phone with Reverse false gives true != false,
            // so Visible; None with Reverse true gives false != true, so Visible too.
            if (ret != Reverse)
            {
                return Visibility.Visible;
            }
            else if (Collapse)
            {
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Hidden;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
