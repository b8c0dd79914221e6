using System.Windows.Input;
using Interfaces.ClassFactory;
using ViewModels.Base;

namespace ViewModels.Customers
{
    /// <summary>
    /// The customer search: the text typed is searched for by the customer actions, which show the
    /// customers found.
    /// </summary>
    public class VMSearchCustomer : VMBase
    {
        public VMSearchCustomer(IClassFactory classFactory)
        {
            CmdSearchCustomer = classFactory.Commands.ResolveRelayCommand(
                p => !string.IsNullOrWhiteSpace(Filter),
                p => classFactory.Managers.ActionManager().CustomerActions.SearchCustomer(Filter));
        }

        public string Filter { get; set; }

        public ICommand CmdSearchCustomer { get; }
    }
}
