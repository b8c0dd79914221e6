/*
 * Maps each row of the multi-level electronic product list to one of three templates. WPF hands
 * SelectTemplate a row object that wraps the real list item. The code unwraps it through
 * ElectronicProductListItem, switches on its ItemType and asks the data template service, fetched
 * once in the constructor, for the template. Container kinds get the group template, device and
 * software kinds get the electronic item template, and any other kind gets the default template.
 */
using Interfaces.ClassFactory;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal.TemplateSelectors.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductListItemTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        /// <summary>
        /// The only constructor takes a factory, so XAML cannot create this selector as a bare
        /// element; code must build it with a factory. The service lookup runs once here, and every
        /// later SelectTemplate call reuses the result.
        /// </summary>
        public ElectronicProductListItemTemplateSelector(IClassFactory classFactory)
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

            // The row must implement IElectronicProductListItemMultiLevel and expose a non-null
            // ElectronicProductListItem, or the cast or the property read throws.
            switch (((IElectronicProductListItemMultiLevel)item).ElectronicProductListItem.ItemType)
            {
                // These five container kinds share ElectronicProductListItemGroup, so for example
                // a Subcategory row renders like a Category row.
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Category:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Subcategory:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.SecurityClassTitle:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Bundle:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.BundleSecurityGuard:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.ElectronicProductListItemGroup);
                // These nine device and software kinds all share the
                // ElectronicProductListItemElectronicItem template.
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Product:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Firmware:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Downloader:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.UserInterface:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.UserInterfaceSecurityGuard:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Signature:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Firmware2:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.Bootloader2:
                case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.SecurityGuardHardware:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.ElectronicProductListItemElectronicItem);
                // An unlisted kind still gets a template here, ElectronicProductListItemDefault,
                // rather than null, so a new enum value shows up with the default look.
                default:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.ElectronicProductListItemDefault);
            }
        }

        #endregion
    }
}
