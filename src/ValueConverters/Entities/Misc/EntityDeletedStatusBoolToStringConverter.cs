using System;
using System.Globalization;
using System.Windows.Data;
using Strings;

namespace ValueConverters.Entities.Misc
{
    /// <summary>
    /// A converter converting a boolean value to a title string, identifying if 
    /// the selected entity is deleted or not. This converter is for the 
    /// Delete / Undelete buttons found in a object header.
    /// </summary>
    public class EntityDeletedStatusBoolToStringConverter : IValueConverter
    {
        /// <summary>
        /// For a deleted entity the button offers to remove the deleted mark; otherwise it offers
        /// to mark it as deleted.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
            {
                // Two spaces on each side pad the caption inside the button.
                return "  " + StringHelper.StringGroups.StringGroup_Entity.RemoveTheDeletedMark + "  ";
            }

            return "  " + StringHelper.StringGroups.StringGroup_Entity.MarkAsDeleted + "  ";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
