/*
 * Turns a StylesSelector value into the matching cell style selector object by resolving that
 * concrete class from the IoC container. Generate is the public entry and only forwards to
 * Resolve, which holds a single switch with one case per supported value. The result is typed as
 * object, so callers must cast it to the selector type they expect. Any enum value without a case,
 * including an undefined integer cast to the enum, ends in NotSupportedException.
 */
using System;
using Types.Services.Customization.Styles;
using Heimdal.StyleSelectors.KeyList;
using Heimdal.StyleSelectors.SystemList;
using Heimdal.StyleSelectors.UserList;
using Heimdal.StyleSelectors.CKeyList;
using Heimdal.StyleSelectors.AAKeyList;
using Heimdal.StyleSelectors.AdminToolUserList;
using Heimdal.StyleSelectors.PDList;
using Heimdal.StyleSelectors.ElectronicProducts.ElectronicProducts;
using Heimdal.StyleSelectors.ElectronicProducts.Firmwares;
using Heimdal.StyleSelectors.ElectronicProducts.Bootloaders;
using Heimdal.StyleSelectors.ElectronicProducts.Downloaders;
using Heimdal.StyleSelectors.InstallationList;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryCellStyleSelectors : Interfaces.ClassFactory.Parts.IClassFactoryCellStyleSelectors
    {
        /// <summary>
        /// Adds nothing beyond Resolve; each call goes back to the container, so whether two calls
        /// yield the same instance depends on how each class is registered there.
        /// </summary>
        public object Generate(StylesSelector styleSelector)
        {
            return Resolve(styleSelector);
        }

        private object Resolve(StylesSelector styleSelector)
        {
            // Each case names one concrete class, so adding a StylesSelector value needs a new
            // case here, and that class must be resolvable by the container.
            switch (styleSelector)
            {
                case StylesSelector.KeyList:
                    return IoCContainer.IoC.Resolve<KeyListCellStyleSelector>();
                case StylesSelector.CylinderList:
                    return IoCContainer.IoC.Resolve<CylinderListCellStyleSelector>();
                case StylesSelector.SystemList:
                    return IoCContainer.IoC.Resolve<SystemListCellStyleSelector>();
                case StylesSelector.UserList:
                    return IoCContainer.IoC.Resolve<UserListCellStyleSelector>();
                case StylesSelector.DownloaderList:
                    return IoCContainer.IoC.Resolve<DownloaderListCellStyleSelector>();
                case StylesSelector.BootloaderList:
                    return IoCContainer.IoC.Resolve<BootloaderListCellStyleSelector>();
                case StylesSelector.CKeyList:
                    return IoCContainer.IoC.Resolve<CKeyListCellStyleSelector>();
                case StylesSelector.PDList:
                    return IoCContainer.IoC.Resolve<PDListCellStyleSelector>();
                case StylesSelector.FirmwareList:
                    return IoCContainer.IoC.Resolve<FirmwareListCellStyleSelector>();
                case StylesSelector.InstallationList:
                    return IoCContainer.IoC.Resolve<InstallationListCellStyleSelector>();
                case StylesSelector.DatabaseUpdateList:
                    return IoCContainer.IoC.Resolve<DatabaseUpdateListCellStyleSelector>();
                case StylesSelector.AdminToolUserList:
                    return IoCContainer.IoC.Resolve<AdminToolUserListCellStyleSelector>();
                case StylesSelector.AAKeyList:
                    return IoCContainer.IoC.Resolve<AAKeyListCellStyleSelector>();
                case StylesSelector.ElectronicProductList:
                    return IoCContainer.IoC.Resolve<ElectronicProductListCellStyleSelector>();
                // The exception carries no message, so the caller is not told which enum value
                // failed.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
