using System.Threading.Tasks;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using MessagesManager.Messages.SaveSystem;

namespace Actions.System.SubActions
{
    /// <summary>
    /// Saves what the system's services hold unsaved; a service without pending changes is left
    /// alone.
    /// </summary>
    public class SaveSystemActions : SystemSubActionsBase, ISaveSystemActions
    {
        public SaveSystemActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext)
        {
        }

        public async Task SaveSystem()
        {
            MessageManager.Send(new BeginSaveSystemMessage(SystemContext));

            if (Services.KeyGroupsService?.AreTherePendingChanges() == true)
                await Services.KeyGroupsService.SavePendingChanges();
            if (Services.ElectronicKeysService?.AreTherePendingChanges() == true)
                await Services.ElectronicKeysService.SavePendingChanges();
            if (Services.MechanicalKeysService?.AreTherePendingChanges() == true)
                await Services.MechanicalKeysService.SavePendingChanges();
            if (Services.MechanicalPositionsService?.AreTherePendingChanges() == true)
                await Services.MechanicalPositionsService.SavePendingChanges();
            if (Services.LocalPDsService?.AreTherePendingChanges() == true)
                await Services.LocalPDsService.SavePendingChanges();
            if (Services.SystemCountersService?.AreTherePendingChanges() == true)
                await Services.SystemCountersService.SavePendingChanges();

            SystemContext.PendingChanges = false;
        }
    }
}
