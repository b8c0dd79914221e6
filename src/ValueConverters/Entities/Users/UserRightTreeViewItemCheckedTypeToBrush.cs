/*
 * Gives the background for a user-right tree item's check state: white when unchecked or for any
 * unlisted state, yellow when indeterminate, and an application brush resource for full rights.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Types.Services.Users.UserRights;

namespace ValueConverters.Entities.Users
{
    /// <summary>
    /// Convert the user right tree view item checkd type to the corresponding background brush
    /// </summary>
    public class UserRightTreeViewItemCheckedTypeToBrush : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch((UserRightTreeViewItemCheckedType)value)
            {
                case UserRightTreeViewItemCheckedType.Unchecked:
                {
                    // Brushes.White and Brushes.Yellow return shared frozen brushes, so every item
                    // gets the same brush object.
                    return Brushes.White;
                }
                case UserRightTreeViewItemCheckedType.FullRights:
                {
                    // Only this state reads the resource dictionary; FindResource throws if the
                    // key is missing.
                    return Application.Current.FindResource("Brush_FullRightsCheckboxBackground");
                }
                case UserRightTreeViewItemCheckedType.Indeterminate:
                {
                    return Brushes.Yellow;
                }
                // Any state not listed above gets the unchecked look.
                default:
                {
                    return Brushes.White;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
