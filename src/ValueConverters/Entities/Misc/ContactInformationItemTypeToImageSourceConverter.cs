/*
 * Maps a contact information item type to a named image resource from the application resources,
 * for the icon shown beside that item. Each listed type picks its own resource key, Skype reuses
 * the email image, and any unlisted value falls back to the custom image; converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Misc;

namespace ValueConverters.Entities.Misc
{
    public class ContactInformationItemTypeToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws if the bound value is null or a boxed value of another
            // type, so the binding must deliver a ContactInformationItemType.
            switch ((ContactInformationItemType)value)
            {
                case ContactInformationItemType.Phone:
                    // FindResource searches the application resources and throws if the key is not
                    // found there.
                    return Application.Current.FindResource("White_ContactInfo_Phone");
                case ContactInformationItemType.Mobile:
                    return Application.Current.FindResource("White_ContactInfo_Mobile");
                case ContactInformationItemType.Email:
                    return Application.Current.FindResource("White_ContactInfo_Email");
                case ContactInformationItemType.Custom:
                    return Application.Current.FindResource("White_ContactInfo_Custom");
                case ContactInformationItemType.Fax:
                    return Application.Current.FindResource("White_ContactInfo_Fax");
                case ContactInformationItemType.Webpage:
                    return Application.Current.FindResource("White_ContactInfo_WebPage");
                case ContactInformationItemType.Skype:
                    return Application.Current.FindResource("White_ContactInfo_Email");
                // Any other value, including None or a number outside the enum, shows the custom
                // image.
                default:
                    return Application.Current.FindResource("White_ContactInfo_Custom");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
