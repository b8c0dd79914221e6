/*
 * Decides whether a programming action indicator is visible. It tests the value against three
 * action enums in turn and collapses the element when the action is idle or finished. Any other
 * value shows it. ConvertBack always throws, so the converter suits one-way bindings only.
 */
using System;
using System.Windows;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Types.Programming;

namespace ValueConverters.Programming {
    public class ProgrammingActionToVisibilityConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // A null value, such as before any action is assigned, hides the indicator instead of
            // reaching the type tests.
            if (value == null)
                return Visibility.Collapsed;

            if (value is ProgrammingActionType) {
                var programmingAction = (ProgrammingActionType)value;

                if (programmingAction == ProgrammingActionType.None || programmingAction == ProgrammingActionType.Done)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }

            if (value is ProgrammingJobAction) {
                var programmingAction = (ProgrammingJobAction)value;

                // Job actions also hide on PresentElement, which the other two enums lack. For
                // example, PresentElement gives Collapsed while Insert gives Visible.
                if (programmingAction == ProgrammingJobAction.None || programmingAction == ProgrammingJobAction.PresentElement ||
                    programmingAction == ProgrammingJobAction.Done)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }

            if (value is WipeActionType) {
                var wipeAction = (WipeActionType)value;

                // For wipe actions only None and Done hide; every other wipe step, for example
                // Insert, stays visible.
                if (wipeAction == WipeActionType.None || wipeAction == WipeActionType.Done)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }

            // A value of none of the three enum types, such as a string, is shown rather than
            // hidden.
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
