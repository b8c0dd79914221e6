/*
 * Maps a TemplatesSelector value to a data template selector object resolved from the IoC
 * container. Both Generate overloads end in the same Resolve switch; the two-argument form first
 * wraps its argument array in an IoCParameterData and stores it in a field that lives as long as
 * this factory object. Several values come in pairs such as FirmwareListItem and
 * SelectionFirmwareListItem, and each member of a pair resolves its own class. Results are
 * returned as object, and a value with no case throws NotSupportedException.
 */
using Heimdal.TemplateSelectors.CKeyList;
using Heimdal.TemplateSelectors.ElectronicProducts.Firmwares;
using Heimdal.TemplateSelectors.SystemKeyList;
using Heimdal.TemplateSelectors.UserList;
using Heimdal.TemplateSelectors.UserRights;
using IoCContainer;
using Types.Services.Customization.DataTemplates;
using Heimdal.TemplateSelectors.KeyList;
using Heimdal.TemplateSelectors.PD;
using Heimdal.TemplateSelectors.ElectronicProducts.ElectronicProducts;
using Heimdal.TemplateSelectors.ElectronicProducts.Bootloader;
using Heimdal.TemplateSelectors.ElectronicProducts.Downloaders;
using Heimdal.TemplateSelectors.InstallationList;
using Heimdal.TemplateSelectors.DatabaseUpdateList;
using Heimdal.TemplateSelectors.AAKeyList;
using System;
using Heimdal.TemplateSelectors.SystemList;
using Heimdal.TemplateSelectors.CylinderList;
using Heimdal.TemplateSelectors.OpenFileDialog;
using Heimdal.TemplateSelectors.DCSCertificate;
using Heimdal.TemplateSelectors.AuditEvents;
using Heimdal.TemplateSelectors.MaintenanceList;
using Heimdal.TemplateSelectors.RemotePDList;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryDataTemplateSelectors : Interfaces.ClassFactory.Parts.IClassFactoryDataTemplateSelectors
    {
        /// <summary>
        /// Set only by the two-argument Generate, which replaces it on every such call; the
        /// one-argument overload neither sets nor clears it, so an earlier value stays in the
        /// field.
        /// </summary>
        IoCParameterData _ParamList;
        public object Generate(TemplatesSelector dataTemplateSelector)
        {
            return Resolve(dataTemplateSelector);
        }

        /// <summary>
        /// The param array is passed straight to the IoCParameterData constructor; a null or empty
        /// array is not checked here.
        /// </summary>
        public object Generate(TemplatesSelector dataTemplateSelector, object[] param)
        {
            _ParamList = new IoCParameterData(param);
            return Resolve(dataTemplateSelector);
        }

        /// <summary>
        /// Shared by both Generate overloads; it takes only the enum value, so the class chosen
        /// never depends on the parameters passed to the second overload.
        /// </summary>
        private object Resolve(TemplatesSelector dataTemplateSelector)
        {
            // Case labels and class names mostly match, but a label alone does not always tell
            // which class is built, so check the case before renaming either side.
            switch (dataTemplateSelector)
            {
                case TemplatesSelector.SystemList:
                    return IoC.Resolve<SystemListTemplateSelector>();
                case TemplatesSelector.UserRights:
                    return IoC.Resolve<UserRightsTemplateSelector>();
                case TemplatesSelector.KeyList:
                    return IoC.Resolve<KeyListTemplateSelector>();
                case TemplatesSelector.CylinderList:
                    return IoC.Resolve<CylinderListTemplateSelector>();
                case TemplatesSelector.SystemKeyList:
                    return IoC.Resolve<SystemKeyListTemplateSelector>();
                case TemplatesSelector.DownloaderList:
                    return IoC.Resolve<DownloaderListTemplateSelector>();
                case TemplatesSelector.DownloaderListItem:
                    return IoC.Resolve<DownloaderListItemTemplateSelector>();
                case TemplatesSelector.SelectionDownloaderListItem:
                    return IoC.Resolve<SelectionDownloaderListItemTemplateSelector>();
                case TemplatesSelector.BootloaderListItem:
                    return IoC.Resolve<BootloaderListItemTemplateSelector>();
                case TemplatesSelector.SelectionBootloaderListItem:
                    return IoC.Resolve<SelectionBootloaderListItemTemplateSelector>();
                case TemplatesSelector.UserList:
                    return IoC.Resolve<UserListTemplateSelector>();
                case TemplatesSelector.CKeyList:
                    return IoC.Resolve<CKeyListTemplateSelector>();
                case TemplatesSelector.PDList:
                    return IoC.Resolve<PDListTemplateSelector>();
                case TemplatesSelector.FirmwareList:
                    return IoC.Resolve<FirmwareListTemplateSelector>();
                case TemplatesSelector.FirmwareListItem:
                    return IoC.Resolve<FirmwareListItemTemplateSelector>();
                case TemplatesSelector.SelectionFirmwareListItem:
                    return IoC.Resolve<SelectionFirmwareListItemTemplateSelector>();
                case TemplatesSelector.InstallationList:
                    return IoC.Resolve<InstallationListTemplateSelector>();
                case TemplatesSelector.DatabaseUpdateList:
                    return IoC.Resolve<DatabaseUpdateListTemplateSelector>();
                case TemplatesSelector.AAKeyList:
                    return IoC.Resolve<AAKeyListTemplateSelector>();
                case TemplatesSelector.ElectronicProductList:
                    return IoC.Resolve<ElectronicProductListTemplateSelector>();
                case TemplatesSelector.ElectronicProductListItem:
                    return IoC.Resolve<ElectronicProductListItemTemplateSelector>();
                case TemplatesSelector.AnaTimeZone:
                    return IoC.Resolve<AnaTimeZoneTemplateSelector>();
                case TemplatesSelector.SelectionElectronicProductListItem:
                    return IoC.Resolve<SelectionElectronicProductListItemTemplateSelector>();
                case TemplatesSelector.KeyListItem:
                    return IoC.Resolve<KeyListItemTemplateSelector>();
                case TemplatesSelector.KeyListGoItem:
                    return IoC.Resolve<KeyListGoItemTemplateSelector>();
                case TemplatesSelector.CylinderListItem:
                    return IoC.Resolve<CylinderListItemTemplateSelector>();
                case TemplatesSelector.OpenFileDialog:
                    return IoC.Resolve<OpenFileDialogTemplateSelector>();
                // DCSCertificateListItem has no plain selector here: it resolves the Selection
                // variant class, unlike the other ListItem values, which have a separate Selection
                // case.
                case TemplatesSelector.DCSCertificateListItem:
                    return IoC.Resolve<SelectionDCSCertificateListItemTemplateSelector>();
                case TemplatesSelector.AuditEventListItem:
                    return IoC.Resolve<AuditEventListItemTemplateSelector>();
                // The label AuditEventListDataItem maps to a class named
                // AuditEventDataItemTemplateSelector, without the word List.
                case TemplatesSelector.AuditEventListDataItem:
                    return IoC.Resolve<AuditEventDataItemTemplateSelector>();
                case TemplatesSelector.MaintenanceListItem:
                    return IoC.Resolve<MaintenanceListItemTemplateSelector>();
                case TemplatesSelector.RemotePDListItem:
                    return IoC.Resolve<RemotePDListItemTemplateSelector>();
                // Any value without a case, such as a newly added enum member, throws
                // NotSupportedException with no message, after the two-argument overload has
                // already stored its parameters.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
