/*
 * Picks templates for firmware rows in a selection list, where WPF passes the IFirmwareListItem
 * itself rather than a multi-level wrapper. It switches on ItemType and asks the data template
 * service, taken from the class factory in the constructor, for the template. Non-task kinds map
 * exactly as in FirmwareListItemTemplateSelector, while all five mobile task kinds collapse into
 * one template. Null items and unlisted kinds return null.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.Firmwares;
using System.Windows;
using System.Windows.Controls;
using Types.ElectronicProducts.Firmwares;

namespace Heimdal.TemplateSelectors.ElectronicProducts.Firmwares
{
    public class SelectionFirmwareListItemTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private IDataTemplateService _DataTemplateService;

        #endregion

        #region Constructors

        public SelectionFirmwareListItemTemplateSelector(IClassFactory classFactory)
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

            // The item must implement IFirmwareListItem; any other object makes the cast throw.
            switch (((IFirmwareListItem)item).ItemType)
            {
                // This mapping matches the multi-level selector: BundleRegular gives
                // FirmwareListItemFirmwareSingle, Product gives FirmwareListItemBundle and Key
                // gives FirmwareListItemPD. Changing one selector without the other makes the two
                // lists render the same kind differently.
                case FirmwareListItemType.BundleRegular:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemFirmwareSingle);
                case FirmwareListItemType.BundleSecurityGuard:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemBundleSecurityGuard);
                case FirmwareListItemType.Firmware:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemGroup);
                case FirmwareListItemType.Key:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemPD);
                case FirmwareListItemType.Language:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemLanguage);
                case FirmwareListItemType.Product:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemBundle);
                case FirmwareListItemType.SecurityGuardHardware:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemFirmwareGroupSecurityGuard);
                // SendToMobile, SetWorkingMode, SetBatteryRestriction, UpdateBatteryStatus and
                // SetWorkingModeAndBatteryRestriction all fall through to
                // FirmwareListItemMobileTask. In this list, a SetWorkingMode row therefore looks
                // the same as an UpdateBatteryStatus row.
                case FirmwareListItemType.SendToMobile:
                case FirmwareListItemType.SetWorkingMode:
                case FirmwareListItemType.SetBatteryRestriction:
                case FirmwareListItemType.UpdateBatteryStatus:
                case FirmwareListItemType.SetWorkingModeAndBatteryRestriction:
                    return (DataTemplate)DataTemplateService.GetDataTemplate<object>(Types.Services.Customization.DataTemplates.DataTemplateType.FirmwareListItemMobileTask);
                default:
                    return null;
            }
        }

        #endregion
    }
}
