/*
 * Maps a CylinderInstalledStatus to an icon from the application resources, in either a list
 * variant or a general one. The optional string parameter names a TargetIconType. Only List picks
 * the List_ keys, and every other value, including General, picks the General_ keys. Unlisted
 * statuses give null, and ConvertBack always throws.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Systems;
using Types.UI;

namespace ValueConverters.CylinderList
{
  /// <summary>
  /// Converts the installed status of an cylinder to its colored icon.
  /// </summary>
  /// <remarks>
  /// This converter converts the installed status of an cylinder to its colored icon.
  /// </remarks>
  public class CylinderInstalledStatusToImageSourceConverter : IValueConverter
  {
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
            // General is kept when no parameter is given. A failed TryParse overwrites it with the
            // enum's zero value instead.
            var targetIconType = TargetIconType.General;
            if (parameter != null)
                Enum.TryParse((string) parameter, out targetIconType);

            // A null or non-CylinderInstalledStatus value throws here.
            var installedStatus = (CylinderInstalledStatus) value;
            switch (installedStatus)
            {
                case CylinderInstalledStatus.InStock:
                    // The test is != List, the inverse of the creation-place converter's ==
                    // General check, so an icon type other than List or General gets the General_
                    // icon here rather than the List_ one.
                    return targetIconType != TargetIconType.List ? Application.Current.FindResource("General_CylInStock") : Application.Current.FindResource("List_CylInStock");
                case CylinderInstalledStatus.Installed:
                    return targetIconType != TargetIconType.List ? Application.Current.FindResource("General_CylInstalled") : Application.Current.FindResource("List_CylInstalled");
            }
            // Statuses other than InStock and Installed show no icon.
            return null;
        }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
    }

    #endregion Public Methods
  }
}
