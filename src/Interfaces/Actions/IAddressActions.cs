/*
 * Declares the address card actions: opening a card for an address of a given type and system, and
 * saving that address and then closing the card.
 */
using Types.Entities.Misc;
using Types.General;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;

namespace Interfaces.Actions
{
    public interface IAddressActions
    {
        // Address
        void ShowAddressCard(IAddress address, AddressType addressType, UIBehaviour behaviour, ISystem system);
        void UpdateAddressAndCloseCard(IAddress address, AddressType addressType, ISystem system);
    }
}
