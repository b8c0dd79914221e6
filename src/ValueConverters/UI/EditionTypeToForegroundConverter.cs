/*
 * Chooses a foreground brush resource from the same inputs as the background converters. View mode
 * always returns the viewer foreground brush. Otherwise the EditionType named by the parameter
 * selects its brush, and None or unhandled types return null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using CustomExceptions.ValueConverters;
using Types.General;
using Types.UI;

namespace ValueConverters.UI
{
    public class EditionTypeToForegroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {            
            // A value that is not a UIBehaviour makes this cast throw.
            if ((UIBehaviour)value == UIBehaviour.View)
                return Application.Current.FindResource("Brush_Foreground_Viewer");            
            else
            {
                EditionType editionType;
                // The parse result is ignored. A parameter that fails to parse leaves editionType
                // at default(EditionType).
                Enum.TryParse((string)parameter, out editionType);

                if (editionType == EditionType.None)
                    return null;

                switch (editionType)
                {
                    case EditionType.Editable:
                        // FindResource throws when a key is missing, so each key here must exactly
                        // match a name defined in the application's resources.
                        return Application.Current.FindResource("Brush_Foregound_Editable");
                    case EditionType.PartiallyEditable:
                        return Application.Current.FindResource("Brush_Foreground_PartiallyEditable");
                    case EditionType.ReadOnly:
                        return Application.Current.FindResource("Brush_Foregound_ReadOnly");
                    default:
                        // An unhandled edition type gives no brush.
                        return null;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
