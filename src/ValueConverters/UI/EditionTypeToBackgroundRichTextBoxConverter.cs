/*
 * Chooses a background brush for a rich text box in the same way as the general background
 * converter. The one difference is that View mode returns a viewer brush specific to rich text
 * boxes. Edition types that are None or not handled return null, and converting back throws.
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
    public class EditionTypeToBackgroundRichTextBoxConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {            
            // View mode wins before the parameter is read, so the parameter has no effect while
            // viewing.
            if ((UIBehaviour)value == UIBehaviour.View)
                return Application.Current.FindResource("Brush_Background_Viewer_RichTextBox");            
            else
            {
                EditionType editionType;
                // The TryParse result is ignored. On failure, editionType keeps
                // default(EditionType), the enum's zero value.
                Enum.TryParse((string)parameter, out editionType);

                // None yields no brush.
                if (editionType == EditionType.None)
                    return null;

                switch (editionType)
                {
                    case EditionType.Editable:
                        // The editable, partially editable and read-only brushes share their keys
                        // with the general background converter.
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
