namespace Heimdal.ClassFactories.Parts.Containers
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using Commands;
    using Commands.BootloaderList;
    using Commands.CmdParameters.ContactInfo;
    using Commands.CmdParameters.ElectronicProducts.Bootloaders;
    using Commands.CmdParameters.ElectronicProducts.Downloaders;
    using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
    using Commands.CmdParameters.ElectronicProducts.Firmwares;
    using Commands.CmdParameters.Lists.BootloaderList;
    using Commands.CmdParameters.Lists.KeyList;
    using Commands.CmdParameters.Lists.PDList;
    using Commands.CmdParameters.Lists.RemotePDList;
    using Commands.CmdParameters.RemotePD;
    using Commands.CmdParameters.Systems;
    using Commands.ContactInfo;
    using Commands.DownloaderList;
    using Commands.ElectronicProducts.Bootloaders;
    using Commands.ElectronicProducts.Downloaders;
    using Commands.ElectronicProducts.ElectronicProducts;
    using Commands.ElectronicProducts.Firmwares;
    using Commands.KeyList;
    using Commands.PDList;
    using Commands.RemotePDList;
    using Commands.Systems;
    using Interfaces.Actions;
    using Interfaces.ClassFactory;
    using Interfaces.ClassFactory.Parts;
    using Interfaces.Commands;
    using Interfaces.Dialogs;
    using Interfaces.Entities.Misc.ContactInformation;
    using Interfaces.Managers;
    using Strings;

    /// <summary>
    /// CommandFactory creates
    /// </summary>
    public class ClassFactoryCommands : IClassFactoryCommands
    {
        /// <summary>
        /// The customer data-protection commands are delegated to this factory, because they are
        /// composed by hand rather than resolved from the container.
        /// </summary>
        private readonly IGdprActionsCommandFactory _gdprActionsCommandFactory;

        public ClassFactoryCommands(IGdprActionsCommandFactory gdprActionsCommandFactory)
        {
            _gdprActionsCommandFactory = gdprActionsCommandFactory;
        }

        #region RelayCommand

        /// <summary>
        /// Resolves in creating a command for RelayCommands.
        /// </summary>
        /// <param name="canExecuteMethod">Condition for command to be executed.</param>
        /// <param name="executeMethod">The method containing the actual commands to be executed.</param>
        /// <returns>RelayCommand command.</returns>
        public IRelayCommand ResolveRelayCommand(Predicate<object> canExecuteMethod, Action<object> executeMethod)
        {
            return RelayCommand.CreateFrom(canExecuteMethod, executeMethod);
        }

        #endregion

        #region GenericCommand

        /// <summary>
        /// Resolves any command type from the container, so lifetime and dependencies follow the
        /// container's registration for that type.
        /// </summary>
        public TCommand ResolveCommand<TCommand>()
        {
            return IoCContainer.IoC.Resolve<TCommand>();
        }

        /// <summary>
        /// Resolves in creating a command parameter.
        /// </summary>
        /// <typeparam name="TCommandParameter">The generic type of the command parameter that should be returned by this function.</typeparam>
        /// <returns>Interface containing the command parameters.</returns>
        public TCommandParameter ResolveCommandParameter<TCommandParameter>()
        {
            return IoCContainer.IoC.Resolve<TCommandParameter>();
        }

        /// <summary>
        /// Resolves in creating a command parameter.
        /// </summary>
        /// <typeparam name="TCommandParameter">The generic type of the command parameter that should be returned by this function.</typeparam>
        /// <param name="parameterData">Parameter data used by the IOC container to populate the command parameters.</param>
        /// <returns>Interface containing the command parameters.</returns>
        public TCommandParameter ResolveCommandParameter<TCommandParameter>(object[] parameterData)
        {
            // The raw array is wrapped for the container, which uses it to supply constructor
            // values when building the parameter object.
            return IoCContainer.IoC.Resolve<TCommandParameter>(new IoCContainer.IoCParameterData(parameterData));
        }
        #endregion
        #region Downloader Command Factories
        /// <summary>
        /// Creates the cmd downloader list change node state.
        /// </summary>
        public ICommandBase ResolveCommandDownloaderListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdDownloaderListChangeNodeState>();
        }

        /// <summary>
        /// Creates the cmd parameters downloader list change node state.
        /// </summary>
        public ICmdParamsDownloaderListChangeNodeState ResolveCommandParametersDownloaderListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdParamsDownloaderListChangeNodeState>();
        }
        #endregion

        #region Bootloader Command Factories
        /// <summary>
        /// Creates the Command For Changing Node State for exapnding and contracting containers.
        /// </summary>
        /// <returns>Command for changing the state</returns>
        public ICommandBase ResolveCommandBootloaderListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdBootloaderListChangeNodeState>();
        }

        /// <summary>
        /// Creates the Command Parameters For Changing Node State for exapnding and contracting containers.
        /// </summary>
        /// <returns>Command Parameters for changing the state</returns>
        public ICmdParamsBootloaderListChangeNodeState ResolveCommandParametersBootloaderListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdParamsBootloaderListChangeNodeState>();
        }
        #endregion

        #region "ContaxInfoCommands"

        /// <summary>
        /// Command for taking to the detail cards for contracts and subscriptions
        /// </summary>
        /// <returns>Command for detail cards for contracts and subscriptions</returns>
        public ICommandBase ResolveCommandShowContactInformationItems()
        {
            return IoCContainer.IoC.Resolve<CmdShowContactInformationItems>();
        }

        /// <summary>
        /// Command for taking to the detail cards for contracts and subscriptions
        /// Parameters for the command showing the information details
        /// </summary>
        /// <param name="items">The contract or subscription items for populating the details card</param>
        /// <returns>Command parameters for detail cards for contracts and subscriptions</returns>
        public ICmdParamsShowContactInformationItems ResolveCommandParameterShowContactInformationItems(ObservableCollection<IContactInformationItem> items)
        {
            return IoCContainer.IoC.Resolve<CmdParamsShowContactInformationItems>(
                new IoCContainer.IoCParameterData(nameof(items), items));
        }

        #endregion

        #region "Key List"

        /// <summary>
        /// Command for sorting the Key List
        /// </summary>
        /// <returns>Command to sort the Key List</returns>
        public ICommandBase ResolveCommandChangeCLIQNodeState()
        {
            // Despite the summary, this resolves the key list node-state command, which expands
            // and contracts nodes.
            return IoCContainer.IoC.Resolve<CmdKeyListChangeCLIQNodeState>();
        }

        /// <summary>
        /// Command Parameter for sorting the Key List
        /// </summary>
        /// <returns>Command Parameter to sort the Key List</returns>
        public ICmdParamsKeyListChangeCLIQNodeState ResolveCommandParameterChangeCLIQNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdParamsKeyListChangeCLIQNodeState>();
        }
        #endregion

        #region "PD List"
        /// <summary>
        /// Command for sorting the PD List
        /// </summary>
        /// <returns>Command to sort the PD List</returns>
        public ICommandBase ResolveCommandPDListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdPDListChangeNodeState>();
        }

        /// <summary>
        /// Command Parameter for sorting the PD List
        /// </summary>
        /// <returns>Command Parameter to sort the PD List</returns>
        public ICmdParamsPDListChangeNodeState ResolveCommandParameterPDListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdParamsPDListChangeNodeState>();
        }
        #endregion

        #region "Firmware List"
        /// <summary>
        /// Command Parameter for sorting the Firmware List
        /// </summary>
        /// <returns>Command Parameter to sort the Firmware List</returns>
        public ICmdParamsFirmwareListChangeNodeState ResolveCommandParameterFirmwareListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdParamsFirmwareListChangeNodeState>();
        }

        /// <summary>
        /// Command Parameter for creating a new Firmware
        /// </summary>
        /// <returns>Command Parameter to create a new Firmware</returns>
        public ICmdParamsFirmwareListCreateFirmware ResolveCommandParameterFirmwareListCreateFirmware()
        {
            return IoCContainer.IoC.Resolve<CmdParamsCreateFirmware>();
        }
        #endregion

        #region "Bootloader List"
        /// <summary>
        /// Command Parameter for sorting the Bootloader List
        /// </summary>
        /// <returns>Command Parameter to sort the Bootloader List</returns>
        public ICmdParamsBootloaderListChangeNodeState ResolveCommandParameterBootloaderListChangeNodeState()
        {
            // Resolves the same type as ResolveCommandParametersBootloaderListChangeNodeState.
            return IoCContainer.IoC.Resolve<CmdParamsBootloaderListChangeNodeState>();
        }

        /// <summary>
        /// Command Parameter for creating a new Bootloader
        /// </summary>
        /// <returns>Command Parameter to create a new Bootloader</returns>
        public ICmdParamsBootloaderListCreateBootloader ResolveCommandParameterBootloaderListCreateBootloader()
        {
            return IoCContainer.IoC.Resolve<CmdParamsCreateBootloader>();
        }
        #endregion

        #region "Firmware List"
        /// <summary>
        /// Command for creating a new Firmware
        /// </summary>
        /// <returns>Command to create a new Firmware</returns>
        public ICommandBase ResolveCommandFirmwareListCreateFirmware()
        {
            return IoCContainer.IoC.Resolve<CmdCreateFirmware>();
        }
        #endregion

        #region "Bootloader List"
        /// <summary>
        /// Command for creating a new BootLoader
        /// </summary>
        /// <returns>Command to create a new BootLoader</returns>
        public ICommandBase ResolveCommandBootloaderListCreateBootloader()
        {
            return IoCContainer.IoC.Resolve<CmdCreateBootloader>();
        }
        #endregion

        #region ModifyMasterStandards
        /// <summary>
        /// Command Factory.
        /// </summary>
        public ICommandBase ResolveCommandFirmwareListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdFirmwareListChangeNodeState>();
        }

        /// <summary>
        /// Command Factory.
        /// </summary>
        public ICmdParamsElectronicProductListChangeNodeState ResolveCommandParameterElectronicProductListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdParamsElectronicProductListChangeNodeState>();
        }

        /// <summary>
        /// Command Factory.
        /// </summary>
        public ICommandBase ResolveCommandElectronicProductListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdElectronicProductListChangeNodeState>();
        }

        /// <summary>
        /// Command Factory.
        /// </summary>
        public ICommandBase ResolveCommandElectronicProductListCreateElectronicProduct()
        {
            return IoCContainer.IoC.Resolve<CmdCreateElectronicProduct>();
        }

        /// <summary>
        /// Command Factory.
        /// </summary>
        public ICmdParamsElectronicProductListCreateElectronicProduct ResolveCommandParameterElectronicProductListCreateElectronicProduct()
        {
            return IoCContainer.IoC.Resolve<CmdParamsCreateElectronicProduct>();
        }
        #endregion

        #region OpenSystem

        /// <summary>
        /// Resolves in creating a command for opening a system.
        /// </summary>
        /// <returns>Interface containing the command, refers specifically to OpenSystem class (which implements this interface).</returns>
        public ICommandBase ResolveCommandOpenSystem()
        {
            return IoCContainer.IoC.Resolve<CmdOpenSystem>();
        }

        /// <summary>
        /// Resolves in creating a command parameter for opening a system.
        /// </summary>
        /// <returns>Interface containing the command parameters, refers specifically to CmdParamsOpenSystem class (which implements this interface).</returns>
        public ICmdParamsOpenSystem ResolveCommandParameterOpensystem()
        {
            return IoCContainer.IoC.Resolve<CmdParamsOpenSystem>();
        }

        #endregion

        #region Firmware
        /// <summary>
        /// Resolves in creating a command for launching the Firmware Query Card.
        /// </summary>
        /// <returns>Interface containing the command, refers specifically to CmdLaunchFirmwareSelection class (which implements this interface).</returns>
        public ICommandBase ResolveCommandLaunchFirmwareSelection()
        {
            return IoCContainer.IoC.Resolve<CmdLaunchFirmwareSelection>();
        }

        /// <summary>
        /// Resolves in creating a command parameter for launching the Firmware Query Card.
        /// </summary>
        /// <returns>Interface containing the command parameters, refers specifically to ICmdParamsLaunchFirmwareSelection.</returns>
        public ICmdParamsLaunchFirmwareSelection ResolveCommandParameterLaunchFirmwareSelection()
        {
            return IoCContainer.IoC.Resolve<CmdParamsLaunchFirmwareSelection>();
        }
        #endregion

        #region Downloader
        /// <summary>
        /// Resolves in creating a command for launching the Downloader Query Card.
        /// </summary>
        /// <returns>Interface containing the command, refers specifically to CmdLaunchDownloaderSelection class (which implements this interface).</returns>
        public ICommandBase ResolveCommandLaunchDownloaderSelection()
        {
            return IoCContainer.IoC.Resolve<CmdLaunchDownloaderSelection>();
        }

        /// <summary>
        /// Resolves in creating a command parameter for launching the Downloader Query Card.
        /// </summary>
        /// <returns>Interface containing the command parameters, refers specifically to ICmdParamsLaunchDownloaderSelection.</returns>
        public ICmdParamsLaunchDownloaderSelection ResolveCommandParameterLaunchDownloaderSelection()
        {
            return IoCContainer.IoC.Resolve<CmdParamsLaunchDownloaderSelection>();
        }
        #endregion

        #region Bootloader
        /// <summary>
        /// Resolves in creating a command for launching the Bootloader Query Card.
        /// </summary>
        /// <returns>Interface containing the command, refers specifically to CmdLaunchBootloaderSelection class (which implements this interface).</returns>
        public ICommandBase ResolveCommandLaunchBootloaderSelection()
        {
            return IoCContainer.IoC.Resolve<CmdLaunchBootloaderSelection>();
        }

        /// <summary>
        /// Resolves in creating a command parameter for launching the Bootloader Query Card.
        /// </summary>
        /// <returns>Interface containing the command parameters, refers specifically to ICmdParamsLaunchBootloaderSelection.</returns>
        public ICmdParamsLaunchBootloaderSelection ResolveCommandParameterLaunchBootloaderSelection()
        {
            return IoCContainer.IoC.Resolve<CmdParamsLaunchBootloaderSelection>();
        }
        #endregion

        #region "ElectronicProductCommandFactory"
        /// <summary>
        /// Resolves in creating a command for launching the GlobalElectronicProductSelect Query Card with the option of adding SubType and ModificationStatus.
        /// </summary>
        /// <returns>Interface containing the command, refers specifically to CmdLaunchElectronicProductSelection class (which implements this interface).</returns>
        public ICommandBase ResolveCommandLaunchElectronicProductSelection()
        {
            return IoCContainer.IoC.Resolve<CmdLaunchElectronicProductSelection>();
        }

        /// <summary>
        /// Command Factory for command parameters to Launch Electronic Product Master Standard Selection
        /// </summary>
        public ICmdParamsLaunchElectronicProduct ResolveCommandParamsLaunchElectronicProduct()
        {
            return IoCContainer.IoC.Resolve<CmdParamsLaunchElectronicProductSelection>();
        }
        #endregion

        #region KeyCommands

        /// <summary>
        /// Resolves in creating a KeyGroup command.
        /// </summary>
        /// <returns>Interface containing the command, refers specifically to CmdCreateNewKeyGroup class (which implements this interface).</returns>
        public ICommandBase ResolveCommandCreateKeyGroup()
        {
            return IoCContainer.IoC.Resolve<CmdCreateNewKeyGroup>();
        }

        /// <summary>
        /// Resolves in creating a key command.
        /// </summary>
        /// <returns>Interface containing the command, refers specifically to CmdCreateNewKey class (which implements this interface).</returns>
        public ICommandBase ResolveCommandCreateElectronicKey()
        {
            return IoCContainer.IoC.Resolve<CmdCreateNewKey>();
        }

        /// <summary>
        /// Resolves in creating a key command parameters.
        /// </summary>
        /// <returns>Interface containing the command parameters, refers specifically to CmdParamsCreateNewKey class (which implements this interface).</returns>
        public ICmdParamsCreateElectronicKey ResolveCommandParametersCreateElectronicKey()
        {
            return IoCContainer.IoC.Resolve<CmdParamsCreateNewKey>();
        }

        /// <summary>
        /// Resolves in creating a command for creating a key range.
        /// </summary>
        /// <returns>Interface containing the command for creating a key range.</returns>
        public ICommandBase ResolveCommandCreateKeyRange()
        {
            // Created directly rather than resolved from the container, so it receives no injected
            // dependencies.
            return new CmdCreateKeyRange();
        }
        #endregion

        /// <summary>
        /// Resolves the command for marking a system to be transferred to another service provider.
        /// </summary>
        /// <returns>The command instance.</returns>
        public ICommandBase ResolveCommandMarkSystemToTransfer()
        {
            return IoCContainer.IoC.Resolve<CmdMarkSystemToTransfer>();
        }

        /// <summary>
        /// Resolves the command parameter for CmdMarkSystemToTransfer.
        /// </summary>
        /// <returns>the command parameter instance.</returns>
        public ICmdParamsMarkToTransfer ResolveCommandParameterMarkSystemToTransfer()
        {
            return IoCContainer.IoC.Resolve<CmdParamsMarkSystemToTransfer>();
        }

        #region RemotePD
        #region Command for creating an item in the RemotePDList
        /// <summary>
        /// Command factory for command that creates a new item in the RemotePDList
        /// </summary>
        /// <returns>A command for creating a new item in the RemotePDList</returns>
        public ICommandBase ResolveCommandCreateRemotePDListItem()
        {
            return IoCContainer.IoC.Resolve<CmdCreateRemotePDListItem>();
        }

        /// <summary>
        /// Factory for command parameters for the command that processes the RemotePD requests, and then add a new item in the
        /// RemotePDList
        /// </summary>
        /// <returns>A command parameters instance</returns>
        public ICmdParamsCreateRemotePDListItem ResolveCommandParameterCreateRemotePDListItem()
        {
            return IoCContainer.IoC.Resolve<CmdParamsCreateRemotePDListItem>();
        }
        #endregion

        #region Command for launchin and quitting the expand a RemotePD requests
        /// <summary>
        /// Command factory for command that launches the expansion of the remote PD request in a full screen
        /// </summary>
        /// <returns>A command instance for launching the expansion of the remote PD request in a full screen</returns>
        public ICommandBase ResolveCommandShowExpandRemotePDElements()
        {
            return IoCContainer.IoC.Resolve<CmdShowExpandRemotePDElementsCard>();
        }

        /// <summary>
        /// Command factory for command parameters for the command that launches the expansion of the remote PD request in a full screen
        /// </summary>
        /// <returns>A command parameters instance used by the command for launching the expansion of the remote PD request in a full screen</returns>
        public ICmdParamsShowExpandElements ResolveCommandParametersShowExpandRemotePDElements()
        {
            return IoCContainer.IoC.Resolve<CmdParamsShowExpandElements>();
        }
        #endregion

        #region Command for expanding and contracting RemotePDListItem
        /// <summary>
        /// Factory for command parameters for the command that expands and contracts RemotePD Request description
        /// </summary>
        /// <returns>A command parameters instance used by the command command that expands and contracts RemotePD Request description</returns>
        public ICmdParamsRemotePDListChangeNodeState ResolveCommandParameterRemotePDListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdParamsRemotePDListChangeNodeState>();
        }

        /// <summary>
        /// Command factory for command that rexpands and contracts RemotePD Request descriptions
        /// </summary>
        /// <returns>A command instance for command that expands and contracts RemotePD Request description</returns>
        public ICommandBase ResolveCommandRemotePDListChangeNodeState()
        {
            return IoCContainer.IoC.Resolve<CmdRemotePDListChangeNodeState>();
        }
        #endregion
        #endregion

        /// <summary>
        /// Creats the command that stop processing customers data.
        /// </summary>
        /// <param name="uiProcessIndicator">The ui process indicator.</param>
        /// <param name="messageDialog">The message dialog.</param>
        public ICommand CreateStopProcessingCustomerDataCommand(IUiProcessIndicator uiProcessIndicator,
                                                                IMessageDialog messageDialog,
                                                                ISystemsActions systemsActions)
        {
            // Returns a new command on each call, built from the given indicator, dialog and
            // actions.
            return _gdprActionsCommandFactory.StopProcessingCustomerDataCommand(uiProcessIndicator, messageDialog, systemsActions);
        }

        public ICommand CreateDeleteCustomerPersonalDataCommand(IUiProcessIndicator uiProcessIndicator,
                                                                IMessageDialog messageDialog,
                                                                ISystemsActions systemsActions)
        {
            return _gdprActionsCommandFactory.DeleteCustomerPersonalDataCommand(uiProcessIndicator, messageDialog, systemsActions);
        }
    }
}
