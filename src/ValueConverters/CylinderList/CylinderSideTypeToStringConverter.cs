/*
 * Maps each CylinderSideType to its display text from the cylinder string group, and uses the
 * Unknown text for values outside the enum as well. Every named member, including Unknown and
 * None, has its own string, so the switch covers five cases before the fallback. Converting text
 * back to a side type throws.
 */
using CustomExceptions.ValueConverters;
using static Strings.StringHelper.StringGroups;
using System;
using System.Globalization;
using System.Windows.Data;
using Types.Entities.Systems;

namespace ValueConverters.CylinderList
{
  /// <summary>
  /// Converts a CylinderSideType to a string value
  /// </summary>
  /// <remarks>
  /// This converter converts a CylinderSideType to a string value
  /// </remarks>
  public class CylinderSideTypeToStringConverter : IValueConverter
  {
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
            // The unboxing cast throws for null, so a missing side never reaches the Unknown text.
            var side = (CylinderSideType) value;
            switch (side)
            {
                case CylinderSideType.Unknown:
                    return Strings.StringHelper.StringGroups.StringGroup_Cylinders.SideType_Unknown;
                case CylinderSideType.None:
                    return Strings.StringHelper.StringGroups.StringGroup_Cylinders.SideType_None;
                case CylinderSideType.Mechanical:
                    return Strings.StringHelper.StringGroups.StringGroup_Cylinders.SideType_Mechanical;
                case CylinderSideType.Keyless:
                    // Keyless maps to the SideType_KeyLess entry.
                    return Strings.StringHelper.StringGroups.StringGroup_Cylinders.SideType_KeyLess;
                case CylinderSideType.Electronic:
                    return Strings.StringHelper.StringGroups.StringGroup_Cylinders.SideType_Electronic;
            }
            // Only undefined values get here, for example (CylinderSideType)99.
            return Strings.StringHelper.StringGroups.StringGroup_Cylinders.SideType_Unknown;
        }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
    }

    #endregion Public Methods
  }
}
