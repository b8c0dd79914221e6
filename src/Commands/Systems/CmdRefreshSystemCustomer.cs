using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.Communication;
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using MessagesManager.Messages.Systems;
using Optional.Unsafe;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Types.General;

namespace Commands.Systems
{
    /// <summary>Command to reload all the data related to a system customer, including its details</summary>
    public class CmdRefreshSystemCustomer : ICommandAsync, ICommand
    {
        #region Attributes

        /// <summary>
        /// Process indicator to manage the command
        /// </summary>
        private readonly IUiProcessIndicator _progressIndicator;

        /// <summary>
        /// System service to load the required system data
        /// </summary>
        private readonly ISystemsService _systemsService;

        /// <summary>
        /// Customer service to load the required customer data
        /// </summary>
        private readonly ICustomersService _customersService;

        /// <summary>
        /// Communication to receive responses from the needed services
        /// </summary>
        private readonly IRequestIssue _errorIssue;

        /// <summary>
        /// Mesages manager necessary to send to inform the other elements about the changes on the customer
        /// </summary>
        private readonly IMessageManager _messageManager;

        #endregion

        #region Constructors
        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="progressIndicator">Progress indicator belonging to the UI to lock the screen and show the progress</param>
        /// <param name="customersService">Customers service</param>
        /// <param name="systemsService">Systems service</param>
        /// <param name="messageManager">Messages manager</param>
        /// <param name="errorIssue">Request manager for controlled issues</param>
        public CmdRefreshSystemCustomer(IUiProcessIndicator progressIndicator, ICustomersService customersService, ISystemsService systemsService, IMessageManager messageManager, IRequestIssue errorIssue = null)
        {
            // All services are stored as given; only errorIssue may be null, in which case
            // failures are reported to nobody.
            _progressIndicator = progressIndicator;
            _customersService = customersService;
            _systemsService = systemsService;
            _messageManager = messageManager;
            _errorIssue = errorIssue;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Command <see cref="ICommandAsync"/> execution
        /// </summary>
        /// <param name="parameter">Command parameter</param>
        public async void Execute(object parameter)
        {
            // async void so it fits ICommand.Execute; exceptions escaping ExecuteAsync are not
            // observed by a caller here.
            await ExecuteAsync(parameter);
        }

        /// <summary>
        /// Command <see cref="ICommandAsync"/> execution with Async keywords to subscribe it directly to the commands.
        /// </summary>
        /// <param name="parameter">Command parameter</param>
        public async Task ExecuteAsync(object parameter)
        {
            // Non-system parameters end the command before the progress indicator is involved, so
            // no screen lock happens for them.
            if (!CanExecute(parameter))
            {
                return;
            }

            /// The command is sent to a process indicator which can lock the screen while everything goes well
            await _progressIndicator.ExecuteAsync(async () =>
            {
                /// The service request is done with a try-catch block to be able to manage the possible errors
                try
                {
                    // The parameter is known to be an ISystem because CanExecute was checked just
                    // above.
                    ISystem currentSystem = (ISystem)parameter;

                    /// The customer ID is saved, in case the filtering process overrides the system object
                    int customerId = currentSystem.Customer.ValueOrFailure().ID;

                    /// The customer is loaded by its ID in the database
                    ICustomer customer = await _customersService.GetCustomerByIDAsync(customerId);

                    /// The system is loaded by its ID in the database, based on the installation ID and its own ID
                    ISystem system = await _systemsService.GetSystemByIDAsync(currentSystem.Ref_IDInstallation, currentSystem.ID);

                    /// Both the customer and the system are sent to the corresponding parts of the UI to fix inconsistencies in them
                    _messageManager.Send(new CustomerUpdatedMessage(customer));
                    // The customer message is sent before the system message, so listeners see the
                    // refreshed customer first.
                    _messageManager.Send(new SystemUpdatedMessage(system));
                }
                /// If any exception happens, the command is aborted and the command listeners are warned about the issue
                catch (Exception)
                {
                    /// An element to manage commands issues is required and an issue should be shown, otherwise the command won't inform anything
                    _errorIssue?.Show();

                    // Any failure, including a system without a customer (ValueOrFailure throws),
                    // ends here; no message is sent, so listeners keep their old data.
                    return;
                }
            }, JobType.System);
        }

        /// <summary>
        /// Checks whether the parameter is a system.
        /// </summary>
        /// <param name="parameter">System object</param>
        /// <returns>Returns whether the command can be executed.</returns>
        public bool CanExecute(object parameter)
        {
            // A null parameter yields false, since the "is" test fails on null.
            return parameter is ISystem;
        }

        /// <summary>
        /// Event to notify that the execution's state changed
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // The accessors are empty, so subscribers are never told of changes and the UI queries
            // CanExecute only when it decides to.
            add { }
            remove { }
        }
        #endregion
    }
}
