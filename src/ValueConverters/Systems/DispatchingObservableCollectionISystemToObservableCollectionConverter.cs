/*
 * Lets a WPF binding pass a dispatching collection of system contexts to a target that expects an
 * ObservableCollection of ISystemContext. Conversion is one-way: null stays null, any other value
 * goes through a two-step cast, and converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Resources;
using Telerik.Windows.Controls.GridView;
using CustomExceptions.ValueConverters;
using Strings;
using Interfaces.Services;
using Interfaces.Collections;
using Types.General;
using System.Collections.ObjectModel;                        

namespace ValueConverters.Systems
{
    public class DispatchingObservableCollectionISystemToObservableCollectionConverter : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            // Both casts are plain reference casts, so this succeeds only when the runtime object
            // really is an ObservableCollection<ISystemContext>; otherwise it throws
            // InvalidCastException.
            return (ObservableCollection<ISystemContext>)(IDispatchingObservableCollection<ISystemContext>)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
