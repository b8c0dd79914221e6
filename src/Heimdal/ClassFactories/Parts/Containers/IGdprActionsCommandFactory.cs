/*
 * Contract for building the commands that stop processing customer data and delete customer
 * personal data, each from a process indicator, a message dialog and the system actions.
 */
using System.Windows.Input;
using Interfaces.Actions;
using Interfaces.Dialogs;
using Interfaces.Managers;

namespace Heimdal.ClassFactories.Parts.Containers
{
    public interface IGdprActionsCommandFactory
    {
        ICommand StopProcessingCustomerDataCommand(IUiProcessIndicator uiProcessIndicator, IMessageDialog messageDialog, ISystemsActions systemsActions);
        ICommand DeleteCustomerPersonalDataCommand(IUiProcessIndicator uiProcessIndicator, IMessageDialog messageDialog,
            ISystemsActions systemsActions);
    }
}
