using System.Threading.Tasks;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Interfaces.GetFieldResults;
using Interfaces.Services;
using Messages.CKeyList;
using MessagesManager.Messages.CKeyList;
using MessagesManager.Messages.Cylinder;
using ParametersManager.Parameters.CKeyList;
using ParametersManager.Parameters.Programming;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Types.General;

namespace Actions.System.SubActions
{
    /// <summary>
    /// The C-keys of one opened system. Field ids are those the server's C-key fields take; a
    /// refused edit puts the old value back in the list; one that met another user's edit asks
    /// which to keep.
    /// </summary>
    public class CKeysActions : SystemSubActionsBase, ICKeysActions
    {
        public CKeysActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext)
        {
        }

        private ICKeysService CKeysService => Services.CKeysService;

        public async Task SetCKeyFieldAsync(ICKey cKey, int idCKey, int idField, object oldValue, object newValue)
        {
            try
            {
                cKey.RecordVersion = await CKeysService.SetCKeyFieldAsync(idCKey, cKey.RecordVersion, idField, oldValue, newValue);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleCKeyEditConflict(CKeysService.GetCKeyByID(idCKey), cKey, idCKey, idField, newValue);
                return;
            }
            catch
            {
                MessageManager.Send(new CKeyFieldCancelUpdateMessage(idField, oldValue));
                throw;
            }

            MessageManager.Send(new CurrentCKeyUpdatedMessage(cKey));
        }

        public void ShowCKeyCard(ICKey cKey, UIBehaviour behaviour)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(new ShowCKeyCardParameter(cKey, behaviour));
            MessageManager.Send(new ShowSimpleCKeyCardInListMessage(cKey, behaviour));
        }

        public Task<ICKey> CreateNormalCKeyAsync() => CreateAsync(CKeysService.CreateNormalCKeyAsync());

        public Task<ICKey> CreateMasterCKeyAsync() => CreateAsync(CKeysService.CreateMasterCKeyAsync());

        public Task<ICKey> CreateSubMasterCKeyAsync() => CreateAsync(CKeysService.CreateSubMasterCKeyAsync());

        private async Task<ICKey> CreateAsync(Task<ICKey> create)
        {
            ICKey cKey = await create;
            MessageManager.Send(new CKeyCreatedMessage(cKey));
            return cKey;
        }

        public IGetCKeyFieldResult GetCKeyField(int idInstallation, int idSystem, int idCKey, int idField)
        {
            ICKey cKey = CKeysService.GetCKeyByID(idCKey);
            object value = idField == (int)ClientCKeysGetFieldValueFieldsIDs.Notes ? cKey.Notes : null;

            return new FieldResult { IDInstallation = idInstallation, IDSystem = idSystem, IDCKey = idCKey, IDField = idField, Value = value };
        }

        /// <summary>
        /// The server answers with the number of C-keys after the range was added.
        /// </summary>
        public async Task CreateNormalCKeyRangeAsync(int quantity, bool isCliqConnect)
        {
            int total = await CKeysService.CreateNormalCKeyRangeAsync(quantity, isCliqConnect);
            MessageManager.Send(new CKeyRangeCreatedMessage(total, isCliqConnect));
        }

        public async Task DeleteCKeyAsync(ICKey cKey)
        {
            await CKeysService.DeleteCKeyAsync(cKey.ID);
            MessageManager.Send(new CKeyDeletedMessage(cKey, CKeysService.GetCKeysRangeBySystem(1, 1).TotalCKeys));
        }

        /// <summary>
        /// Opens the programming card for the C-key; the card programs it.
        /// </summary>
        public void ProgramCKeyAsync(ICKey cKey)
        {
            ShowProgrammingCard(new ShowProgrammingCardParameter(cKey.ID, cKey.Name, cKey.ForCLIQConnect, cKey));
        }

        public Task<IPinPukListResult> GetPinPukListAsync() => CKeysService.GetPinPukListAsync();

        private class FieldResult : IGetCKeyFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDSystem { get; set; }
            public int IDCKey { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
