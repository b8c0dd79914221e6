/*
 * Chooses a brush for a cylinder row from its flags. Deleted cylinders get the deleted-item brush,
 * broken ones get the broken-cylinder brush, and all others, as well as a null value, get the blue
 * default. The three brushes are looked up once in the constructor and kept in fields, so the
 * converter must be created while Application.Current and its resources exist.
 */
using CustomExceptions.ValueConverters;
using Interfaces.Entities.Systems.Cylinders;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Systems;
using Types.UI;

namespace ValueConverters.CylinderList
{
    public class CylinderItemStatusToBrushConverter : IValueConverter
    {
        #region Construction and Destruction

        public CylinderItemStatusToBrushConverter()
        {
            // FindResource throws when a key is missing, so a missing brush fails at construction
            // rather than during binding.
            _DefaultColor = Application.Current.FindResource("Brush_Blue");
            _BrokenCylinder = Application.Current.FindResource("Brush_BrokenCylinder");
            _DeletedElement = Application.Current.FindResource("Brush_DeletedItem");
        }

        #endregion

        #region Public Methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // Non-null values that do not implement ICylinder throw InvalidCastException here.
                var cyl = (ICylinder)value;
                return GetColorStatusCylinder(cyl);
            }
            return _DefaultColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        private object GetColorStatusCylinder(ICylinder cyl)
        {
            // Deleted is checked before Broken, so a cylinder that is both deleted and broken
            // shows the deleted brush.
            if (cyl.Deleted)
            {
                return _DeletedElement;
            }
            if (cyl.Broken)
            {
                return _BrokenCylinder;
            }
            return _DefaultColor;
        }

        #endregion Public Methods

        #region Member Fields

        private object _DefaultColor;
        private object _BrokenCylinder;
        private object _DeletedElement;

        #endregion
    }
}
