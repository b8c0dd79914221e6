/*
 * Chooses templates for the rows of the multi-level remote PD list. SelectTemplate unwraps each
 * row through RemotePDListItem, switches on its ItemType and fetches the template from the data
 * template service the constructor obtained from the class factory. Installation, product, session
 * and smart card rows each have their own template. Null rows and other kinds get null.
 */
using Interfaces.ClassFactory;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal.TemplateSelectors.RemotePDList
{
    public class RemotePDListItemTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        public RemotePDListItemTemplateSelector(IClassFactory classFactory)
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
            if (item == null)
            {
                return null;
            }

            // The row must implement IRemotePDListItemMultiLevel with a non-null RemotePDListItem,
            // or the cast or the property read throws.
            switch (((IRemotePDListItemMultiLevel)item).RemotePDListItem.ItemType)
            {
                // There is one template per kind; for example, a Session row gets
                // RemotePDListItemSession. No kinds share a template here, unlike in the product
                // list selectors.
                case Types.ElectronicProducts.RemotePDList.RemotePDListItemType.Installation: return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.RemotePDListItemInstallation);
                case Types.ElectronicProducts.RemotePDList.RemotePDListItemType.Product: return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.RemotePDListItemProduct);
                case Types.ElectronicProducts.RemotePDList.RemotePDListItemType.Session: return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.RemotePDListItemSession);
                case Types.ElectronicProducts.RemotePDList.RemotePDListItemType.SmartCard: return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.RemotePDListItemSmartCard);
                default: return null;
            }
        }

        #endregion
    }
}
