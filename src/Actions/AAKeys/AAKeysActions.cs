using System.Threading.Tasks;
using Interfaces.Actions.AAKeysActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.FixedReports;
using Interfaces.GetFieldResults;
using Interfaces.Managers;
using Interfaces.Services;
using Messages.AAKeyList;
using MessagesManager.Messages.AAKeyList;
using MessagesManager.Messages.AdminTool;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using ParametersManager.Parameters.AAKey;
using ParametersManager.Parameters.AAKeyList;
using ParametersManager.Parameters.Programming;
using Types.Entities.General;
using Types.General;
using Types.Views;

namespace Actions.AAKeys
{
    /// <summary>
    /// The AA keys and R keys of the installations: their card, fields, PIN and PUK, and the
    /// programming and replacement of keys. Field edits go to the server, which answers with the
    /// new record version; a refused edit puts the old value back in the card; one that met another user's edit asks which to keep.
    /// </summary>
    public class AAKeysActions : ActionBase, IAAKeysActions
    {
        private readonly IClassFactory _classFactory;

        public AAKeysActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        private IAAKeysService AAKeysService => _classFactory.Managers.ServiceManager().GetService<IAAKeysService>();

        private IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        private void OpenView(ParametersManager.Parameters.Base.BaseParameter parameter, ViewType viewType)
        {
            _classFactory.Managers.ParameterManager().AddParameter(parameter);
            MessageManager.Send(new OpenViewMessage(viewType));
        }

        public void ShowAAKeyCard(IAAKey aaKey, UIBehaviour behaviour)
        {
            _classFactory.Managers.ParameterManager().AddParameter(new ShowAAKeyCardParameter(aaKey, behaviour));
            MessageManager.Send(new ShowSimpleAAKeyCardInListMessage(aaKey, behaviour));
        }

        public void ShowChangeAAKeyPinCard()
        {
            MessageManager.Send(new OpenViewMessage(ViewType.ChangeAAKeyPinCard));
        }

        /// <summary>
        /// The key is authenticated with its current PIN; the two new PINs must agree.
        /// </summary>
        public void ValidateChangeAAKeyPin(ProtectedString currentPin, ProtectedString newPin1, ProtectedString newPin2)
        {
            if (newPin1.GetData() != newPin2.GetData())
            {
                return;
            }

            AAKeysService.ChangeAAKeyPin(Authentication(AuthenticationType.Pin, currentPin), newPin1);
            MessageManager.Send(new CloseViewMessage(ViewType.ChangeAAKeyPinCard));
        }

        public bool ValidateChangeAAKeyPinUsingPuk(ProtectedString currentPuk, ProtectedString newPin)
        {
            try
            {
                AAKeysService.ChangeAAKeyPin(Authentication(AuthenticationType.Puk, currentPuk), newPin);
            }
            catch (global::System.Exception)
            {
                return false;
            }

            return true;
        }

        private static AuthenticationData Authentication(AuthenticationType type, ProtectedString value)
        {
            return new AuthenticationData { AuthenticationType = type, PinOrPukValue = ProtectedStringSerializable.From(value) };
        }

        /// <summary>
        /// An R key belongs to the installation it is made for; an AA key to no installation.
        /// </summary>
        public async Task<IAAKey> CreateAAKeyProcess(KeyType keyType, KeyMode keyMode, IInstallation installation)
        {
            IAAKey aaKey = keyMode == KeyMode.RKey
                ? await AAKeysService.CreateNewRKeyAsync(installation.ID)
                : await AAKeysService.CreateNewAAKeyAsync();
            MessageManager.Send(new AAKeyCreatedMessage(aaKey));
            return aaKey;
        }

        public async Task DeleteAAKeyAsync(IAAKey aaKey)
        {
            await AAKeysService.DeleteAAKeyAsync(aaKey.ID);
            MessageManager.Send(new AAKeyDeletedMessage(aaKey));
        }

        public async Task DeleteRKeyAsync(IAAKey aaKey)
        {
            await AAKeysService.DeleteRKeyAsync(aaKey.ID, aaKey.Ref_IDInstallation);
            MessageManager.Send(new AAKeyDeletedMessage(aaKey));
        }

        public IGetAAKeyFieldResult GetAAKeyField(int idInstallation, int idAAKey, int idField)
        {
            IAAKey aaKey = AAKeysService.GetAAKeyByID(idAAKey);
            object value;
            switch ((AAKeyField)idField)
            {
                case AAKeyField.Name: value = aaKey.Name; break;
                case AAKeyField.Notes: value = aaKey.Notes; break;
                case AAKeyField.IsActive: value = aaKey.Active; break;
                default: value = null; break;
            }

            return new FieldResult { IDInstallation = idInstallation, IDAAkey = idAAKey, IDField = idField, Value = value };
        }

        public void SetAAKeyField(IAAKey aaKey, int idInstallation, int idAAKey, int idField, object oldValue, object newValue)
        {
            try
            {
                aaKey.RecordVersion = AAKeysService.SetAAKeyField(idAAKey, aaKey.RecordVersion, idField, oldValue, newValue);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleAAKeysEditConflict(aaKey, idInstallation, idAAKey, idField, newValue);
                return;
            }
            catch
            {
                MessageManager.Send(new AAKeyFieldCancelUpdateMessage(idField, oldValue));
                throw;
            }

            MessageManager.Send(new AAKeyChangedMessage(aaKey));
        }

        /// <summary>
        /// Opens the programming card for the key; the card programs it.
        /// </summary>
        public void ProgramCLIQExpressKeyAsync(IAAKey aaKey)
        {
            OpenView(new ShowProgrammingCardParameter(aaKey.ID, aaKey.Name, aaKey), ViewType.ProgrammingCard);
        }

        public void ProgramAAKeyAsync(IAAKey aaKey)
        {
            OpenView(new ShowProgrammingCardParameter(aaKey.ID, aaKey.Name, aaKey), ViewType.ProgrammingCard);
        }

        public Task<IPinPukListResult> GetPinPukListByInstallationAsync(int idInstallation)
        {
            return AAKeysService.GetPinPukListByInstallationAsync(idInstallation);
        }

        /// <summary>
        /// An R key answers as a system key, an AA key as an AES AA key.
        /// </summary>
        public async Task GetPINPUKInformationByIDAsync(IAAKey aakey)
        {
            CLIQFCode fcode = aakey.KeyMode == KeyMode.RKey ? CLIQFCode.SystemKey : CLIQFCode.AAKeyAES;
            IPinPukListItem information = await AAKeysService.GetPINPUKInformationByIDAsync(aakey.ID, fcode);
            OpenView(new ShowAAKeyPINParameter(information.PIN, information.PUK), ViewType.ShowAAKeyPINCard);
        }

        /// <summary>
        /// Once the one-time password is taken, the replacement key is programmed on the card.
        /// </summary>
        public void ValidateMasterAAKeyReplacementOTP(ProtectedString password)
        {
            AAKeysService.ValidateMasterAAKeyReplacementOTP(password);
            OpenView(new ShowProgrammingCardParameter(true), ViewType.ProgrammingCard);
        }

        public void StartPaperKeysProcess()
        {
            MessageManager.Send(new OpenViewMessage(ViewType.CertificateSelectionPaperKeys));
        }

        public async void ValidatePaperKeysOTP(ProtectedString password)
        {
            await AAKeysService.ValidatePaperKeysOTP(password);
            OpenView(new ShowProgrammingCardParameter(true, true, null), ViewType.ProgrammingCard);
        }

        private class FieldResult : IGetAAKeyFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDAAkey { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
