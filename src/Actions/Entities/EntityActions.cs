using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.UI.PDList;
using MessagesManager.Messages.PDList;
using MessagesManager.Messages.RemotePDList;

namespace Actions.Entities
{
    /// <summary>
    /// What is done alike to the entities of a system: their manual locking, deleting the
    /// selected PDs and bringing a deleted entity back. The system keeps the changes until it is
    /// saved.
    /// </summary>
    public class EntityActions : ViewActionsBase, IEntityActions
    {
        public EntityActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        /// <summary>
        /// The manual locking is the one the user sets.
        /// </summary>
        public void ChangeEntityLockingsState(IEntityLockings entityLockings)
        {
            entityLockings.Manually = !entityLockings.Manually;
        }

        public async void DeleteSelectedEntities(ISystemContext systemContext, ObservableCollection<object> selectedEntities)
        {
            var services = systemContext.ServicesCache;
            foreach (IPDListItem item in selectedEntities.OfType<IPDListItem>().ToList())
            {
                switch (item.Item)
                {
                    case ILocalPD localPD:
                        await services.LocalPDsService.SetLocalPDAsDeletedAsync(localPD);
                        break;
                    case IRemotePD remotePD:
                        await services.RemotePDsService.DeleteRemotePDAsync(remotePD.ID);
                        MessageManager.Send(new RemotePDDeletedMessage(remotePD));
                        break;
                    default:
                        continue;
                }

                systemContext.PendingChanges = true;
            }
        }

        public async Task SetEntityAsNotDeleted(ISystemContext systemContext, object item)
        {
            var services = systemContext.ServicesCache;
            switch (item)
            {
                case IKeyGroup keyGroup: await services.KeyGroupsService.SetKeyGroupAsNotDeletedAsync(keyGroup); break;
                case IElectronicKey electronicKey: await services.ElectronicKeysService.SetElectronicKeyAsNotDeletedAsync(electronicKey); break;
                case IMechanicalKey mechanicalKey: await services.MechanicalKeysService.SetKeyAsNotDeletedAsync(mechanicalKey); break;
                case IMechanicalPosition mechanicalPosition: await services.MechanicalPositionsService.SetMechanicalPositionAsNotDeletedAsync(mechanicalPosition); break;
                case ILocalPD localPD: await services.LocalPDsService.SetLocalPDAsNotDeletedAsync(localPD); break;
                default: return;
            }

            systemContext.PendingChanges = true;
            MessageManager.Send(new SetAsNotDeletedMessage());
        }
    }
}
