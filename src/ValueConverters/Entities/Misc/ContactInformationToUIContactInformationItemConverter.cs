/*
 * Builds one UI contact item from a collection of contact items, taking the name, value and type
 * of the first entry and handing them, with the whole collection, to the UI part of the class
 * factory resolved from the IoC container.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Interfaces.Entities.Misc.ContactInformation;

namespace ValueConverters.Entities.Misc
{
    public class ContactInformationToUIContactInformationItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var contactInformation = (ObservableCollection<IContactInformationItem>)value;

            // First throws on an empty collection, and a null value fails here too.
            IContactInformationItem item = contactInformation.First();

            return IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().UI.GenerateUIContactInformationItem(contactInformation, item.Name, item.Value, item.Type);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
