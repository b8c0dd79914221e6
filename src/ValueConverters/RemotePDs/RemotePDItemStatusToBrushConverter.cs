/*
 * Picks a brush for a remote PD entry from its deleted and programmed state. The constructor
 * caches four brushes from the application resources. Convert accepts either a list item wrapping
 * a remote PD or the remote PD itself. It unwraps the list item and passes the remote PD to
 * GetColorStatusRemotePD, which chooses among the deleted, programmed and not-programmed brushes.
 * Null and any other type get the default blue brush.
 */
using CustomExceptions.ValueConverters;
using Interfaces.Entities.Systems;
using Interfaces.UI.RemotePD;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ValueConverters.RemotePDs
{
    public class RemotePDItemStatusToBrushConverter : IValueConverter
    {
        #region Fields
        /// <summary>
        /// All four are resolved once per converter instance, and Convert returns these same
        /// objects rather than creating brushes.
        /// </summary>
        private object _DefaultColor;
        private object _ProgrammedElement;
        private object _NotProgrammedElement;
        private object _DeletedElement;
        #endregion

        #region Constructors
        public RemotePDItemStatusToBrushConverter()
        {
            _DefaultColor = Application.Current.FindResource("Brush_Blue");
            _DeletedElement = Application.Current.FindResource("Brush_DeletedItem");
            _ProgrammedElement = Application.Current.FindResource("Brush_ElementProgrammed");
            _NotProgrammedElement = Application.Current.FindResource("Brush_ElementNotProgrammed");
        }
        #endregion

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return _DefaultColor;

            // The list-item test runs first, so an object that implements both interfaces is
            // coloured by its inner Item.
            if (value is IRemotePDListItem)
            {
                IRemotePDListItem remotePDItem = (IRemotePDListItem)value;
                // The wrapped Item is cast to IRemotePD, so whatever the list item holds must
                // implement that interface.
                return GetColorStatusRemotePD((IRemotePD)remotePDItem.Item);
            }

            if (value is IRemotePD)
            {
                IRemotePD remotePDItem = (IRemotePD)value;
                return GetColorStatusRemotePD(remotePDItem);
            }

            return _DefaultColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        /// <summary>
        /// Deletion takes priority over programming state: a deleted item that was programmed still
        /// gets the deleted brush.
        /// </summary>
        private object GetColorStatusRemotePD(IRemotePD item)
        {
            if (item.Deleted)
                return _DeletedElement;
            else if (item.CLIQProgrammingInformation.Programmed)
                return _ProgrammedElement;
            else
                return _NotProgrammedElement;
        }
    }
}
