/*
 * Chooses a background brush resource for an input control. In View mode the viewer brush is
 * returned whatever the parameter says. Otherwise the parameter names an EditionType, and that
 * type's brush is looked up in the application's resources. Edition types that are None or not
 * handled return null.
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
    public class EditionTypeToBackgroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {            
            // A value that is not a UIBehaviour makes this cast throw.
            if ((UIBehaviour)value == UIBehaviour.View)
                return Application.Current.FindResource("Brush_Background_Viewer");            
            else
            {
                EditionType editionType;
                // The TryParse result is ignored. A null, misspelled or wrongly cased parameter
                // leaves editionType at default(EditionType), its zero value.
                Enum.TryParse((string)parameter, out editionType);

                // None returns null, which gives the target no brush.
                if (editionType == EditionType.None)
                    return null;

                switch (editionType)
                {
                    case EditionType.Editable:
                        // FindResource throws when a key is missing, so these keys must exist in
                        // the application's resources.
                        return Application.Current.FindResource("Brush_Background_Editable");
                    case EditionType.PartiallyEditable:
                        return Application.Current.FindResource("Brush_Background_PartiallyEditable");
                    case EditionType.ReadOnly:
                        return Application.Current.FindResource("Brush_Background_ReadOnly");
                    default:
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
