using System.Threading.Tasks;
using Conversions.RemotePDs;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Programming;
using Interfaces.Services;
using Messages.RemotePDs;
using MessagesManager.Messages.Programming;
using MessagesManager.Messages.RemotePDList;
using Optional;
using Types.ElectronicProducts.RemotePDList;

namespace Actions.System.SubActions
{
    /// <summary>
    /// Creates, edits, deletes and programs the remote PDs of one system through its remote PDs
    /// service; the remote PD list hears of each change.
    /// </summary>
    public class RemotePDsActions : SystemSubActionsBase, IRemotePDsActions
    {
        public RemotePDsActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext)
        {
        }

        private IRemotePDsService RemotePDsService => Services.RemotePDsService;

        public async Task CreateRemotePD(RemotePDListItemType type)
        {
            var remotePD = await RemotePDsService.CreateRemotePDAsync(RemotePDListConversions.RemotePDListItemTypeToRemotePDType(type));
            // None comes back when the service's error was shown: nothing was created.
            if (remotePD != null)
            {
                MessageManager.Send(new RemotePDCreatedMessage(remotePD));
            }
        }

        public async Task CreateRemotePDRange(RemotePDListItemType type, int quantity)
        {
            var remotePDType = RemotePDListConversions.RemotePDListItemTypeToRemotePDType(type);
            int created = await RemotePDsService.CreateRemotePDRangeAsync(remotePDType, quantity);
            MessageManager.Send(new RemotePDCreateRangeMessage(remotePDType, created, quantity));
        }

        public async Task DeleteRemotePD(IRemotePD remotePD)
        {
            await RemotePDsService.DeleteRemotePDAsync(remotePD.ID);
            MessageManager.Send(new RemotePDDeletedMessage(remotePD));
        }

        /// <summary>
        /// A refused edit puts the old value back in the card; one that met another user's edit
        /// asks which to keep.
        /// </summary>
        public async Task SetRemotePDField(IRemotePD remotePD, int idRemotePD, int idField, object oldValue, object newValue)
        {
            try
            {
                remotePD.RecordVersion = await RemotePDsService.SetRemotePDField(idRemotePD, remotePD.RecordVersion, idField, oldValue, newValue);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleRemotePDConflict(RemotePDsService.GetRemotePDByID(idRemotePD), remotePD, idRemotePD, idField, newValue);
                return;
            }
            catch
            {
                MessageManager.Send(new RemotePDFieldCancelUpdateMessage(idField, oldValue));
                throw;
            }

            MessageManager.Send(new RemotePDChangedMessage(remotePD));
        }

        /// <summary>
        /// The remote PD keeps its marking; the service's result, or its error, goes to the caller,
        /// and the list hears of a programmed device.
        /// </summary>
        public async Task<IRemotePDProgrammingResult> ProgramRemotePDAsync(IRemotePD remotePD)
        {
            IRemotePDProgrammingResult result = await RemotePDsService.ProgramRemotePDAsync(remotePD.ID, Option.None<string>());
            MessageManager.Send(new RemotePDProgrammedMessage(remotePD));
            return result;
        }
    }
}
