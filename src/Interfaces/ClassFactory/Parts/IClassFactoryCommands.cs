/*
 * Declares the command part of the class factory, which hands back executable commands and typed
 * parameter objects to go with them. Most features come as a pair: a ResolveCommandX method that
 * returns an ICommandBase, and a ResolveCommandParameterX method that returns an ICmdParams object
 * with settable properties. That object suits the untyped object parameter of ICommand's Execute
 * and CanExecute. The generic resolvers let a caller ask for a command or parameter object by type
 * instead of by a named method. Key group and key range creation expose only a command in this
 * interface.
 */
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.Dialogs;
using Interfaces.Managers;
using System.Windows.Input;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryCommands
    {
        /// <summary>
        /// Both delegates take a single object argument, so any typed value they need has to be
        /// cast inside the delegate.
        /// </summary>
        IRelayCommand ResolveRelayCommand(System.Predicate<object> canExecuteMethod, System.Action<object> executeMethod);
        /// <summary>
        /// Takes no arguments, so the command returned depends only on the type argument and on the
        /// implementation.
        /// </summary>
        TCommand ResolveCommand<TCommand>();

        TCommandParameter ResolveCommandParameter<TCommandParameter>();
        /// <summary>
        /// The object array is untyped, so the caller and the implementation for each
        /// TCommandParameter have to agree on the count, order and types of its elements.
        /// </summary>
        TCommandParameter ResolveCommandParameter<TCommandParameter>(object[] parameterData);

        /// <summary>
        /// Unlike the Resolve methods, these two creators receive their collaborators as arguments:
        /// a progress indicator, a message dialog and the systems actions object.
        /// </summary>
        ICommand CreateStopProcessingCustomerDataCommand(IUiProcessIndicator uiProcessIndicator, IMessageDialog messageDialog, ISystemsActions systemsActions);
        ICommand CreateDeleteCustomerPersonalDataCommand(IUiProcessIndicator uiProcessIndicator, IMessageDialog messageDialog, ISystemsActions systemsActions);

        #region Notification Center
        /// <summary>
        /// Each list in this region gets its own command and its own parameter type, because the
        /// node each one changes is a different item type: downloader, CLIQ key, PD, firmware,
        /// bootloader or electronic product.
        /// </summary>
        ICommandBase ResolveCommandDownloaderListChangeNodeState();
        ICmdParamsDownloaderListChangeNodeState ResolveCommandParametersDownloaderListChangeNodeState();

        ICommandBase ResolveCommandShowContactInformationItems();
        /// <summary>
        /// Unlike the other named parameter resolvers, this one takes data. The items must be
        /// handed in here because ICmdParamsShowContactInformationItems exposes Items with a getter
        /// only.
        /// </summary>
        ICmdParamsShowContactInformationItems ResolveCommandParameterShowContactInformationItems(System.Collections.ObjectModel.ObservableCollection<Entities.Misc.ContactInformation.IContactInformationItem> items);

        ICommandBase ResolveCommandChangeCLIQNodeState();
        ICmdParamsKeyListChangeCLIQNodeState ResolveCommandParameterChangeCLIQNodeState();
        
        ICommandBase ResolveCommandPDListChangeNodeState();
        ICmdParamsPDListChangeNodeState ResolveCommandParameterPDListChangeNodeState();

        ICmdParamsFirmwareListChangeNodeState ResolveCommandParameterFirmwareListChangeNodeState();
        ICmdParamsFirmwareListCreateFirmware ResolveCommandParameterFirmwareListCreateFirmware();

        ICommandBase ResolveCommandFirmwareListCreateFirmware();
        ICommandBase ResolveCommandFirmwareListChangeNodeState();

        ICmdParamsBootloaderListChangeNodeState ResolveCommandParameterBootloaderListChangeNodeState();
        ICmdParamsBootloaderListCreateBootloader ResolveCommandParameterBootloaderListCreateBootloader();

        ICommandBase ResolveCommandBootloaderListCreateBootloader();
        ICommandBase ResolveCommandBootloaderListChangeNodeState();

        ICmdParamsElectronicProductListChangeNodeState ResolveCommandParameterElectronicProductListChangeNodeState();
        ICommandBase ResolveCommandElectronicProductListChangeNodeState();

        ICommandBase ResolveCommandElectronicProductListCreateElectronicProduct();
        ICmdParamsElectronicProductListCreateElectronicProduct ResolveCommandParameterElectronicProductListCreateElectronicProduct();
        #endregion //Notification Center

        #region Open System
        ICmdParamsOpenSystem ResolveCommandParameterOpensystem();
        ICommandBase ResolveCommandOpenSystem();
        #endregion //Open System

        #region Launching Firmware Selection
        ICommandBase ResolveCommandLaunchFirmwareSelection();
        ICmdParamsLaunchFirmwareSelection ResolveCommandParameterLaunchFirmwareSelection();
        #endregion //Launching Firmware Selection

        #region Launching Downloader Selection
        ICommandBase ResolveCommandLaunchDownloaderSelection();
        ICmdParamsLaunchDownloaderSelection ResolveCommandParameterLaunchDownloaderSelection();
        #endregion //Launching Downloader Selection

        #region Launching Bootloader Selection
        ICommandBase ResolveCommandLaunchBootloaderSelection();
        ICmdParamsLaunchBootloaderSelection ResolveCommandParameterLaunchBootloaderSelection();
        #endregion //Launching Bootloader Selection

        #region Electronic Product
        ICommandBase ResolveCommandLaunchElectronicProductSelection();
        ICmdParamsLaunchElectronicProduct ResolveCommandParamsLaunchElectronicProduct();
        #endregion //Electronic Product

        #region Create Key Group
        ICommandBase ResolveCommandCreateKeyGroup();
        #endregion //Create Key Group

        #region Create Electronic Key
        ICommandBase ResolveCommandCreateElectronicKey();
        ICmdParamsCreateElectronicKey ResolveCommandParametersCreateElectronicKey();
        #endregion //Create Electronic Key

        #region Create Key Range
        ICommandBase ResolveCommandCreateKeyRange();
        #endregion //Create Key Range

        #region Mark System To Transfer
        ICommandBase ResolveCommandMarkSystemToTransfer();
        ICmdParamsMarkToTransfer ResolveCommandParameterMarkSystemToTransfer();
        #endregion

        #region Remote PD List
        ICommandBase ResolveCommandCreateRemotePDListItem();
        ICmdParamsCreateRemotePDListItem ResolveCommandParameterCreateRemotePDListItem();
        #endregion //Remote PD List

        #region Show and Expand Popup
        /// <summary>
        /// The remote PD show-and-expand command pairs with ICmdParamsShowExpandElements, which
        /// carries the element type and the system context.
        /// </summary>
        ICommandBase ResolveCommandShowExpandRemotePDElements();
        ICmdParamsShowExpandElements ResolveCommandParametersShowExpandRemotePDElements();
        ICmdParamsRemotePDListChangeNodeState ResolveCommandParameterRemotePDListChangeNodeState();
        ICommandBase ResolveCommandRemotePDListChangeNodeState();
        #endregion Show and Expand Popup
    }
}
