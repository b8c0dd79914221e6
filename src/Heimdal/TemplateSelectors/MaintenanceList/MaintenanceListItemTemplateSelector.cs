/*
 * Gives every non-null row of the maintenance list the same MaintenanceListItem template, whatever
 * the item's type. The constructor stores the class factory and fetches the data template service
 * from it once; SelectTemplate only reads that service.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal.TemplateSelectors.MaintenanceList
{
    public class MaintenanceListItemTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;
        private IClassFactory _ClassFactory;

        #endregion

        #region Constructors

        public MaintenanceListItemTemplateSelector(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            _DataTemplateService = classFactory.Managers.ServiceManager().GetService<IDataTemplateService>();
        }

        #endregion

        #region Properties

        private IDataTemplateService DataTemplateService { get { return _DataTemplateService; } }
        private IClassFactory ClassFactory { get { return _ClassFactory; } }

        #endregion

        #region Functions

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // There is no cast or type check, so any object, not only maintenance entries, gets
            // this template; only a null item returns null.
            return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.MaintenanceListItem);
        }

        #endregion
    }
}
