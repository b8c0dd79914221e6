/*
 * Gives each row of the multi-level firmware list its own template. SelectTemplate unwraps the row
 * through FirmwareListItem, switches on its ItemType and requests the template from the data
 * template service that the constructor took from the class factory. Every kind listed has a
 * separate template, including one for each mobile task kind; the selection variant of this list
 * merges those tasks into a single template. Null rows and unlisted kinds get null.
 */
using Interfaces.ClassFactory;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal.TemplateSelectors.ElectronicProducts.Firmwares
{
    public class FirmwareListItemTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        public FirmwareListItemTemplateSelector(IClassFactory classFactory)
        {
            // The service is fetched once here. If it came back null, nothing fails until
            // SelectTemplate reaches a listed kind and calls it.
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

            // Requires an IFirmwareListItemMultiLevel with a non-null FirmwareListItem; anything
            // else throws on the cast or the property read.
            switch (((IFirmwareListItemMultiLevel)item).FirmwareListItem.ItemType)
            {
                // Template names do not follow the kind names one to one. BundleRegular takes
                // FirmwareListItemFirmwareSingle, Firmware takes FirmwareListItemGroup, Product
                // takes FirmwareListItemBundle and Key takes FirmwareListItemPD.
                // SelectionFirmwareListItemTemplateSelector repeats this mapping, so changing only
                // one of them makes the two lists show the same kind differently.
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.BundleRegular:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemFirmwareSingle);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.BundleSecurityGuard:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemBundleSecurityGuard);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.Firmware:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemGroup);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.Key:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemPD);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.Language:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemLanguage);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.Product:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemBundle);
                // SecurityGuardHardware rows use the security guard firmware group template, not
                // FirmwareListItemBundleSecurityGuard, which the BundleSecurityGuard case uses.
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.SecurityGuardHardware:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemFirmwareGroupSecurityGuard);
                // Each mobile task kind gets its own template here; for example, SetWorkingMode
                // takes FirmwareListItemSetWorkingMode.
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.SetBatteryRestriction:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemSetBatteryRestriction);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.SetWorkingMode:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemSetWorkingMode);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.SendToMobile:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemSendToMobile);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.SetWorkingModeAndBatteryRestriction:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemSetWorkingModeAndBatteryRestriction);
                case Types.ElectronicProducts.Firmwares.FirmwareListItemType.UpdateBatteryStatus:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemUpdateBatteryStatus);
                // A FirmwareListItemType value that is not listed above gets null from this
                // selector.
                default:
                    return null;
            }
        }

        #endregion
    }
}
