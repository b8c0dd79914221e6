/*
 * Chooses the template for each entry of a time zone schedule by whether it is a weekday entry or
 * a holiday entry. The templates come from the data template service, fetched from the class
 * factory in the constructor. Other entry types get no template.
 */
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Types.Entities.Misc;

namespace Heimdal.TemplateSelectors.UserRights
{
    public class AnaTimeZoneTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        public AnaTimeZoneTemplateSelector(IClassFactory classFactory)
        {
            _DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
        }

        #endregion

        #region Properties

        private IDataTemplateService DataTemplateService { get { return _DataTemplateService; } }

        #endregion

        #region Functions

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // There is no null check: a null item, or one not implementing IIANATimeZoneItem,
            // throws here. Only non-null time zone items may reach this selector. DayOfWeek gives
            // AnaTimeZoneDayItem and Holiday gives AnaTimeZoneHolidayItem.
            switch (((IIANATimeZoneItem)item).TimeZoneItemType)
            {
                case TimeZoneItemType.DayOfWeek: return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.AnaTimeZoneDayItem);
                case TimeZoneItemType.Holiday: return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.AnaTimeZoneHolidayItem);
                default: return null;
            }
        }

        #endregion
    }
}
