using System;
using System.Threading.Tasks;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ.SubClasses;
using Interfaces.Entities.Systems;
using Interfaces.GetFieldResults;
using Interfaces.Services;
using Messages.KeyList;
using MessagesManager.Messages.ElectronicKey;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.CLIQ;
using ParametersManager.Parameters.Programming;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Types.General;
using Types.KeyList;
using Types.Programming;

namespace Actions.System.SubActions
{
    /// <summary>
    /// The electronic keys of one opened system. Field ids are those the server's electronic key
    /// fields take; a refused edit puts the old value back in the list; one that met another user's edit asks which to keep.
    /// </summary>
    public class ElectronicKeysActions : SystemSubActionsBase, IElectronicKeysActions
    {
        /// <summary>
        /// CLIQ Go keys are not in a group the user chooses; their range goes to the first group.
        /// </summary>
        private const int CLIQGoKeyGroup = 1;

        public ElectronicKeysActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext)
        {
        }

        private IElectronicKeysService ElectronicKeysService => Services.ElectronicKeysService;

        public async Task UpdateElectronicKeyField(IElectronicKey electronicKey, int idElecKey, int idField, object oldValue, object newValue)
        {
            try
            {
                electronicKey.RecordVersion = await ElectronicKeysService.SetElectronicKeyFieldAsync(idElecKey, electronicKey.RecordVersion, idField, oldValue, newValue);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleElectronicKeyConflict(ElectronicKeysService.GetElectronicKeyByID(idElecKey), electronicKey, idElecKey, idField, newValue);
                return;
            }
            catch
            {
                MessageManager.Send(new ElecKeyFieldCancelUpdateMessage(idField, oldValue));
                throw;
            }

            MessageManager.Send(new ElectronicKeyUpdatedMessage(electronicKey));
        }

        public void ShowElectronicKeyCard(IElectronicKey electronicKey, UIBehaviour behaviour)
        {
            MessageManager.Send(new ShowSimpleKeyCardInListMessage(electronicKey.ID, KeyListItemType.Key, behaviour));
        }

        /// <summary>
        /// The element information card shows what the parameter holds.
        /// </summary>
        public void ShowOptionsInfoCard(ICLIQOptionsInformation CLIQOptionsInformation)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(new ShowOptionsInformationParameter(CLIQOptionsInformation));
            MessageManager.Send(new OpenViewMessage(Types.Views.ViewType.ElectronicInformationCard));
        }

        public void ShowWaferInfoCard(ICLIQWaferInformation CLIQWaferInformation)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(new ShowWaferInformationParameter(CLIQWaferInformation));
            MessageManager.Send(new OpenViewMessage(Types.Views.ViewType.ElectronicInformationCard));
        }

        public IGetElecKeyFieldResult GetElecKeyField(int idInstallation, int idSystem, int idKeyGroup, int idElecKey, int idField)
        {
            IElectronicKey electronicKey = ElectronicKeysService.GetElectronicKeyByID(idElecKey);
            object value;
            switch ((ElectronicKeyField)idField)
            {
                case ElectronicKeyField.InternalName: value = electronicKey.Name; break;
                case ElectronicKeyField.Description: value = electronicKey.Notes; break;
                default: value = null; break;
            }

            return new FieldResult { IDInstallation = idInstallation, IDSystem = idSystem, IDKeyGroup = idKeyGroup, IDElecKey = idElecKey, IDField = idField, Value = value };
        }

        public async Task CreateCLIQGoElectronicKey()
        {
            MessageManager.Send(new ElectronicKeyCreatedMessage(await ElectronicKeysService.CreateNewCLIQGOElectronicKeyAsync()));
        }

        public async Task CreateCWMElectronicKey(int idKeyGroup)
        {
            MessageManager.Send(new ElectronicKeyCreatedMessage(await ElectronicKeysService.CreateNewElectronicKeyAsync(idKeyGroup)));
        }

        public Task CreateCLIQGoElectronicKeyRange(int quantity, bool isCliqConnect) => CreateCWMElectronicKeyRange(CLIQGoKeyGroup, quantity, isCliqConnect);

        /// <summary>
        /// The server answers with the first id of the range.
        /// </summary>
        public async Task CreateCWMElectronicKeyRange(int idKeyGroup, int quantity, bool isCliqConnect)
        {
            int fromId = await ElectronicKeysService.CreateElectronicKeysRangeAsync(idKeyGroup, quantity, isCliqConnect);
            MessageManager.Send(new ElectronicKeyRangeCreatedMessage(fromId, quantity, isCliqConnect, idKeyGroup));
        }

        public async Task DeleteElectronicKeyAsync(ProgrammingElectronicKey key)
        {
            await ElectronicKeysService.DeleteElectronicKeyAsync(key.Id);
            MessageManager.Send(new ElectronicKeyDeletedMessage(key));
        }

        /// <summary>
        /// Opens the programming card for the key; the card programs it.
        /// </summary>
        public void ProgramElectronicKeyAsync(IElectronicKey electronicKey)
        {
            ShowProgrammingCard(new ShowProgrammingCardParameter(electronicKey.ID, electronicKey.Name, electronicKey.ForCLIQConnect, electronicKey));
        }

        private class FieldResult : IGetElecKeyFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDSystem { get; set; }
            public int IDKeyGroup { get; set; }
            public int IDElecKey { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
