using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DataModel.Misc.CreateNewInstallation;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.AdminTool;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.GetFieldResults;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Functionality;
using Messages.Installations;
using MessagesManager.Messages.AAKeyList;
using MessagesManager.Messages.AdminTool;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.Installations;
using MessagesManager.Messages.Systems;
using ParametersManager.Parameters.Admintool;
using Types;
using Types.Entities.Installations;
using Types.General;
using Types.Views;

namespace Actions.InstallationActions
{
    /// <summary>
    /// Shows, creates and edits installations and their rights through the installation services.
    /// </summary>
    public class InstallationActions : ActionBase, IInstallationActions
    {
        private readonly IClassFactory _classFactory;
        private readonly IInternationalPhoneCodesService _phoneCodesService;

        public InstallationActions(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService)
        {
            _classFactory = classFactory;
            _phoneCodesService = phoneCodesService;
        }

        private IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        private IInstallationService InstallationService => _classFactory.Managers.ServiceManager().GetService<IInstallationService>();

        private IInstallationRightsService InstallationRightsService => _classFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();

        public void ShowInstallationCard(IInstallation installation)
        {
            ShowCard(new ShowInstallationCardParameter(installation, UIBehaviour.Update), FrameType.SimpleInstallationCard);
        }

        public void ShowNewInstallationCard()
        {
            ShowCard(new ShowInstallationCardParameter(_classFactory, UIBehaviour.Add), FrameType.SimpleNewInstallationCard);
        }

        private void ShowCard(ShowInstallationCardParameter parameter, FrameType frameType)
        {
            _classFactory.Managers.ParameterManager().AddParameter(parameter);
            MessageManager.Send(new ShowFrameMessage(frameType));
        }

        /// <summary>
        /// The reseller's phone prefix is kept as its country's ISO code; the server also gets the
        /// dialling code of that country.
        /// </summary>
        public async Task CreateInstallation(IReseller reseller, IUser user, IInstallation installation, ObservableCollection<IInstallationRightsItem> installationRights)
        {
            var result = await InstallationService.CreateNewInstallationAsync(
                new CreateNewExpressInstallationInfo { Name = installation.Name, Notes = installation.Notes },
                InstallationRightsService.ConvertToInstallationRightsValue(installation.InstallationType, installationRights),
                new CreateNewInstallationUserInformation { Username = user.Username, Language = user.Language },
                new CreateNewInstallationResellerInformation
                {
                    Name = reseller.DisplayName,
                    MobilePhone = reseller.MobilePhone,
                    MobilePhonePrefix = reseller.PrefixPhone,
                    Email = reseller.Email,
                    CountryCode = _phoneCodesService.GetInternationalPhoneCodeByIso(reseller.PrefixPhone)?.CountryCode ?? string.Empty,
                    ResellerNumber = reseller.ResellerNumber,
                });

            MessageManager.Send(new InstallationCreatedMessage(result.Installation));
            MessageManager.Send(new RemoveFrameMessage(FrameType.SimpleNewInstallationCard));
        }

        public IGetInstallationFieldResult GetInstallationField(int idInstallation, int idField)
        {
            var installation = InstallationService.GetInstallationByID(idInstallation);
            object value;

            switch ((InstallationField)idField)
            {
                case InstallationField.Name: value = installation.Name; break;
                case InstallationField.Notes: value = installation.Notes; break;
                case InstallationField.IsActive: value = installation.Active; break;
                default: value = null; break;
            }

            return new InstallationFieldResult { IDInstallation = idInstallation, IDField = idField, Value = value };
        }

        /// <summary>
        /// A refused edit puts the old value back in the card; one that met another user's edit
        /// asks which to keep.
        /// </summary>
        public void SetInstallationField(IInstallation installation, int idInstallation, int idField, object oldValue, object newValue)
        {
            try
            {
                installation.RecordVersion = InstallationService.SetInstallationField(idInstallation, installation.RecordVersion, idField, oldValue, newValue);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleInstallationsEditConflict(InstallationService.GetInstallationByID(idInstallation), installation, idInstallation, idField, newValue);
                return;
            }
            catch
            {
                MessageManager.Send(new InstallationFieldCancelUpdateMessage(idField, oldValue, installation));
                throw;
            }

            MessageManager.Send(new InstallationUpdatedMessage(installation));
        }

        public async Task SetInstallationRightAsync(IInstallation installation, InstallationRightId idInstallationRight, object oldValue, object newValue)
        {
            var current = InstallationRightsService.GetInstallationRightsByID(installation.ID);
            IInstallationRights rights;
            try
            {
                rights = await InstallationRightsService.SetInstallationRightFieldAsync(installation.ID, current.RecordVersion, oldValue, newValue, idInstallationRight);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleInstallationRightsEditConflict(installation.ID, InstallationRightsService.GetInstallationRightsByID(installation.ID));
                return;
            }
            catch
            {
                MessageManager.Send(new InstallationRightsCancelUpdateMessage(installation.ID));
                throw;
            }

            MessageManager.Send(new InstallationRightsUpdateMessage(installation.ID, rights));
        }

        /// <summary>
        /// The user signed in works there with the rights the sign-in reads for an installation;
        /// the lists of the installation's users and AA keys, and the installation list whose
        /// commands those rights gate, are then told to read it (the last message is heard too
        /// by the main menu and the system list, which those rights and the installation gate).
        /// </summary>
        public async Task SetCurrentInstallation(IInstallation installation)
        {
            var rights = InstallationRightsService.GetInstallationRightsByID(installation.ID);
            InstallationRightsService.LoadInstallationRights(rights);
            var context = _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
            context.Installation.CurrentInstallationRights = rights;
            context.Installation.CurrentInstallation = installation;
            // Rights already read for the user there (at the sign-in) are not read again.
            var user = context.User.AuthenticatedUser;
            var held = context.User.UserRights;
            if (user != null && (held == null || held.IDInstallation != installation.ID || held.IDUser != user.ID))
            {
                context.User.UserRights = await _classFactory.Managers.ServiceManager().GetService<IUsersService>().GetUserRightsAsync(installation.ID, user.ID, user.UserType);
            }

            MessageManager.Send(new RefreshUserListMessage(installation.Name, installation.ID));
            MessageManager.Send(new RefreshAAKeyListMessage(installation.Name, installation.ID));
            MessageManager.Send(new RefreshInstallationListMessage());
        }

        private class InstallationFieldResult : IGetInstallationFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
