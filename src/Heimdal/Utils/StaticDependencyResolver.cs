/*
 * Wires one class factory from the IoC container into the static ClassFactory members of data
 * model, command, utility, report, job and dispatcher types. Code in those types can then reach
 * the factory without receiving it as a parameter. ResolveStaticDependencies resolves
 * IClassFactory once and assigns that same instance to every listed member. It also sets the
 * command base's WPF command manager from the container. The container must already resolve both
 * interfaces, and the listed types see the factory only after this call has run.
 */
using Interfaces.ClassFactory;
using IoCContainer;

namespace Heimdal.Utils
{
    public static class StaticDependencyResolver
    {
        /// <summary>
        /// Takes no arguments and returns nothing. All of its work is setting static members, so
        /// the effect is visible only to code that runs after it.
        /// </summary>
        public static void ResolveStaticDependencies()
        {
            // Resolved once and reused, so every assignment below receives this very same factory
            // instance.
            IClassFactory classFactory = IoC.Resolve<IClassFactory>();

            // A type that needs the static factory must be listed here; otherwise this method
            // never sets its ClassFactory member.
            DataModel.Installation.CompanyData.ClassFactory = classFactory;
            DataModel.Installation.User.ClassFactory = classFactory;
            DataModel.Installation.Installation.ClassFactory = classFactory;
            DataModel.ElectronicProducts.Downloader.ClassFactory = classFactory;
            DataModel.ElectronicProducts.Bootloader.ClassFactory = classFactory;
            DataModel.ElectronicProducts.Firmware.ClassFactory = classFactory;
            DataModel.ElectronicProducts.ElectronicProduct.ClassFactory = classFactory;
            DataModel.Systems.System.ClassFactory = classFactory;
            DataModel.Systems.SystemCounters.ClassFactory = classFactory;
            DataModel.Systems.MechanicalKey.ClassFactory = classFactory;
            DataModel.Systems.MechanicalPosition.ClassFactory = classFactory;
            DataModel.Systems.Cylinders.Cylinder.ClassFactory = classFactory;
            DataModel.Systems.Cylinders.CylinderSides.CylinderSideElectronic.ClassFactory = classFactory;
            DataModel.Systems.KeyGroup.ClassFactory = classFactory;
            DataModel.Systems.ElectronicKey.ClassFactory = classFactory;
            DataModel.Systems.RemotePD.ClassFactory = classFactory;
            DataModel.Systems.LocalPD.ClassFactory = classFactory;
            DataModel.Systems.CKey.ClassFactory = classFactory;
            DataModel.Systems.KeyAccesses.KeyAccesses.ClassFactory = classFactory;
            DataModel.Misc.EntityLockings.ClassFactory = classFactory;
            DataModel.Systems.SystemIDCard.ClassFactory = classFactory;
            DataModel.General.BrandingCode.ClassFactory = classFactory;
            // This is the only assignment not fed from classFactory: CmdBase also gets the WPF
            // command manager, resolved directly from the container rather than through the
            // factory.
            Commands.Base.CmdBase.WPFCommandManager = IoC.Resolve<Interfaces.UI.Commands.IWPFCommandManager>();
            Commands.Base.CmdBase.ClassFactory = classFactory;
            TransceiverUtils.UserRightsParser.ClassFactory = classFactory;
            Strings.StringHelper.ClassFactory = classFactory;
            Utilities.UserRightsUtils.ClassFactory = classFactory;
            Utilities.FileVersionUtils.ClassFactory = classFactory;
            UIModel.MessageDialog.MessageDialogButtonCollection.ClassFactory = classFactory;
            DataModel.Misc.CLIQ.CLIQBaseProgrammingInformation.ClassFactory = classFactory;
            Utilities.CustomRestrictionFunctions.ClassFactory = classFactory;
            Actions.LongProcesses.Base.LongProcessBase.ClassFactory = classFactory;
            ExceptionUtils.GeneralExceptionUtilsFacade.ClassFactory = classFactory;
            DataModel.SecurityToken.SecurityTokenAuthenticationInformation.ClassFactory = classFactory;
            TransceiverUtils.Exceptions.OnlineExceptionUtils.ClassFactory = classFactory;
            DataModel.SecurityToken.SecurityTokenSessionInformation.ClassFactory = classFactory;
            CustomizationServices.ConfigurationService.ConfigurationDataParts.ConfigurationDataEmailServer.ClassFactory = classFactory;
            CustomizationServices.ConfigurationService.ConfigurationDataLoaded.ClassFactory = classFactory;
            OnlineSOUtils.Conversions.ConfigurationDataSOConversions.ClassFactory = classFactory;
            CustomizationServices.ConfigurationService.ConfigurationDataParts.ConfigurationDataPreselectedElectronicProducts.ClassFactory = classFactory;
            CustomizationServices.ConfigurationService.ConfigurationDataParts.ConfigurationDataCLIQPreparationSettings.ClassFactory = classFactory;
            ManagersUtils.SystemContext.ClassFactory = classFactory;
            FixedReports.Business_Objects.BOPINPUKListReceipt.ClassFactory = classFactory;
            FixedReports.Business_Objects.BOCKeyPINPUKListReceipt.ClassFactory = classFactory;
            DBSchemaUpdaterCommon.DatabaseUpdatePluginBase.ClassFactory = classFactory;
            DataModel.General.AAKey.ClassFactory = classFactory;
            DataModel.General.Reseller.ClassFactory = classFactory;
            JobManager.Job.ClassFactory = classFactory;
            Controls.Adorners.BusyAdorner.BusyAdornerContentControl.ClassFactory = classFactory;
            Actions.Utils.HandlerConflicts.ClassFactory = classFactory;
            Conversions.Installation.BrandingCodeFromClassFactoryProvider.ClassFactory = classFactory;
            Utilities.BrandingCodeValidator.ClassFactory = classFactory;
            DataModel.General.Customer.ClassFactory = classFactory;
            // ClientCustomCommandDispatcher and ClientRemotePDCommandDispatcher carry no namespace
            // prefix, so the compiler resolves them through this namespace, its enclosing
            // namespaces or the using directives above.
            ClientCustomCommandDispatcher.ClassFactory = classFactory;
            DataModel.SecurityToken.TokenKey.ClassFactory = classFactory;
            CLIQAPIRemotePD.RemotePDManager.ClassFactory = classFactory;
            ClientRemotePDCommandDispatcher.ClassFactory = classFactory;
        }
    }
}
