using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using MessagesManager.Messages.General;
using ParametersManager.Parameters.AddressInfo;
using Types.Entities.Misc;
using Types.General;
using Types.Views;

namespace Actions.Persons
{
    /// <summary>
    /// The address card; the owner of the address is told of the change by message.
    /// </summary>
    public class AddressActions : ViewActionsBase, IAddressActions
    {
        public AddressActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public void ShowAddressCard(IAddress address, AddressType addressType, UIBehaviour behaviour, ISystem system)
        {
            OpenView(new ShowAddressInfoCardParameter(address, addressType, behaviour, system), ViewType.AddressInformation);
        }

        public void UpdateAddressAndCloseCard(IAddress address, AddressType addressType, ISystem system)
        {
            MessageManager.Send(new AddressChangedMessage(address, addressType, system));
            CloseView(ViewType.AddressInformation);
        }
    }
}
