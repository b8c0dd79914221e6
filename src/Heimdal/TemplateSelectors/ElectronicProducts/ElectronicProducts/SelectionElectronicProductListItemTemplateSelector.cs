/*
 * Selects templates for electronic product rows in a selection list. WPF gives it the
 * IElectronicProductListItem itself rather than a multi-level wrapper, and the code switches
 * directly on that item's ItemType. The group and electronic item kinds map to the same templates
 * as in the multi-level list; only the fallback differs. The data template service comes from the
 * class factory once, in the constructor.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using System.Windows;
using System.Windows.Controls;
using Types.ElectronicProducts.ElectronicProductList;

namespace Heimdal.TemplateSelectors.ElectronicProducts.ElectronicProducts
{
    public class SelectionElectronicProductListItemTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        public SelectionElectronicProductListItemTemplateSelector(IClassFactory classFactory)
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

            // The item must implement IElectronicProductListItem, or the cast throws.
            switch (((IElectronicProductListItem)item).ItemType)
            {
                case ElectronicProductListItemType.Category:
                case ElectronicProductListItemType.Subcategory:
                case ElectronicProductListItemType.SecurityClassTitle:
                case ElectronicProductListItemType.Bundle:
                case ElectronicProductListItemType.BundleSecurityGuard:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.ElectronicProductListItemGroup);
                // These are the same nine device and software kinds as in the multi-level
                // selector, listed in another order. The order of case labels inside one group
                // makes no difference to the result.
                case ElectronicProductListItemType.Product:
                case ElectronicProductListItemType.Firmware:
                case ElectronicProductListItemType.Downloader:
                case ElectronicProductListItemType.UserInterface:
                case ElectronicProductListItemType.UserInterfaceSecurityGuard:
                case ElectronicProductListItemType.Firmware2:
                case ElectronicProductListItemType.Bootloader2:
                case ElectronicProductListItemType.SecurityGuardHardware:
                case ElectronicProductListItemType.Signature:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.ElectronicProductListItemElectronicItem);
                // Every other kind gets ElectronicProductListItemSelection. A non-null item
                // therefore never falls through to null here, unless the service itself returns
                // null.
                default:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.ElectronicProductListItemSelection);
            }
        }
        #endregion
    }
}
