using System;
using System.Threading.Tasks;
using Conversions.RemotePDs;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Programming;
using Interfaces.Services;
using Messages.RemotePDs;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.Programming;
using MessagesManager.Messages.RemotePDList;
using Optional;
using ParametersManager.Parameters.PDList;
using Types.ElectronicProducts.RemotePDList;
using Types.General;
using Types.Views;

namespace Actions.System.SubActions
{
    /// <summary>
    /// Creates, edits, deletes and programs the remote PDs of one system through its remote PDs
    /// service; the remote PD list hears of each change.
    /// </summary>
    public class RemotePDsActions : SystemSubActionsBase, IRemotePDsActions
    {
        // The fields of a remote PD as the server's SetRemotePDField procedure numbers them.
        private const int NameField = 1;
        private const int NotesField = 2;
        private const int LabelField = 4;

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

        public void ShowRemotePDCard(IRemotePD remotePD, UIBehaviour behaviour)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(new ShowRemotePDCardParameter(remotePD, behaviour));
            MessageManager.Send(new ShowFrameMessage(FrameType.RemoteProgrammingDeviceCard));
        }

        /// <summary>
        /// The card's copy is saved field by field into the device it was made from, each field
        /// under the record version the one before left; then the card closes. A refused field
        /// keeps its stored value.
        /// </summary>
        public async Task UpdateRemotePDAndCloseCard(IRemotePD remotePD, IRemotePD remotePDSource)
        {
            await SetChangedField(remotePDSource, NameField, remotePDSource.Name, remotePD.Name, v => remotePDSource.Name = v);
            await SetChangedField(remotePDSource, NotesField, remotePDSource.Notes, remotePD.Notes, v => remotePDSource.Notes = v);
            await SetChangedField(remotePDSource, LabelField, remotePDSource.Label, remotePD.Label, v => remotePDSource.Label = v);
            MessageManager.Send(new RemoveFrameMessage(FrameType.RemoteProgrammingDeviceCard));
        }

        private async Task SetChangedField(IRemotePD remotePD, int idField, string oldValue, string newValue, Action<string> set)
        {
            if (oldValue == newValue)
            {
                return;
            }

            set(newValue);
            try
            {
                await SetRemotePDField(remotePD, remotePD.ID, idField, oldValue, newValue);
            }
            catch
            {
                set(oldValue);
                throw;
            }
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
