/*
 * Picks a system's icon by mapping its SystemType to a key in the application's resources. Both
 * CLIQGo versions share one resource, and any other type returns null. Converting back throws
 * InvalidOperationException rather than the custom exception used by the other converters here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Resources;

using Telerik.Windows.Controls.GridView;

using CustomExceptions.ValueConverters;
using Strings;

namespace ValueConverters.Systems
{
    public class SystemTypeToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value or a non-SystemType value makes this unboxing cast throw.
            switch ((Types.Entities.Systems.SystemType)value)
            {
                case Types.Entities.Systems.SystemType.CLIQWM:
                    // FindResource throws when the key is absent from the application's resources,
                    // so each key used here must exist at runtime.
                    return Application.Current.FindResource("CLIQExpress_CLIQWMSystem");

                case Types.Entities.Systems.SystemType.CLIQGoV1:
                    return Application.Current.FindResource("CLIQExpress_CLIQGoSystem");

                case Types.Entities.Systems.SystemType.CLIQGoV2:
                    return Application.Current.FindResource("CLIQExpress_CLIQGoSystem");

                case Types.Entities.Systems.SystemType.LocalManager:
                    return Application.Current.FindResource("CLIQExpress_LocalManagerSystem");

                default:
                    // Other system types get no image.
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new InvalidOperationException();
        }
    }
}
