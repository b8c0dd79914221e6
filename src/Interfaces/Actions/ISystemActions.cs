/*
 * Declares the bundle of actions for one system. It groups per-system sub-actions for cylinders,
 * keys, key groups, PDs, lists and saving as read-only properties, and DestroyActions releases the
 * bundle.
 */
namespace Interfaces.Actions
{
    using Interfaces.Actions.SystemActions;

    public interface ISystemActions
    {
        // System
        void DestroyActions();

        ICylindersActions CylindersActions {get;}
        IElectronicKeysActions ElectronicKeysActions {get;}
        IKeyGroupsActions KeyGroupsActions {get;}
        IRemotePDsActions RemotePDsActions {get;}
        ILocalPDsActions LocalPDsActions { get; }
        IKeyListActions KeyListActions { get; }
        ICylinderListActions CylinderListActions { get; }
        IPDListActions PDListActions { get; }
        ISaveSystemActions SaveSystemActions { get; }
        ICKeysActions CKeysActions { get; }
    }
}
