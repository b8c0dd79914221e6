/*
 * Maps a boolean binding value to where a RadGridView places its new row. The conversion is
 * one-way only.
 */
namespace Heimdal.Frames.Lists.ElectronicProducts
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using Telerik.Windows.Controls.GridView;

    internal class BoolToNewRowPositionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True gives Top, while false, null or any non-bool value gives Bottom.
            return (value as bool? ?? false) ? GridViewNewRowPosition.Top : GridViewNewRowPosition.Bottom;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // UnsetValue tells the binding to leave the source unchanged.
            return DependencyProperty.UnsetValue;
        }
    }
}
