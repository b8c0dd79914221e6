using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.GetFieldResults;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.Services.SetupOptions;
using Interfaces.Services.SetupOptions.SubParts;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Types.KeyList;
using Types.SetupOptions;
using Types.Views;

namespace Actions.SetupOptions
{
    /// <summary>
    /// The setup options of the installation, the user and this computer, and the show/hide
    /// choices of the active system's key list and lock chart.
    /// </summary>
    public class SetupOptionsActions : ActionBase, ISetupOptionsActions
    {
        private readonly IClassFactory _classFactory;

        public SetupOptionsActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        /// <summary>
        /// The user's field of the lock chart's orientation, as FlipLockchartCommand saves it.
        /// </summary>
        private const int LockchartFlippedFieldId = 1;

        private ISetupOptionsService SetupOptionsService => _classFactory.Managers.ServiceManager().GetService<ISetupOptionsService>();

        private IApplicationContextService ApplicationContextService => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();

        /// <summary>
        /// The mode tells which of the three parts the card changed; All saves each of them. The
        /// card closes once they are saved.
        /// </summary>
        public async void SaveSetupOptions(IInstallationSetupOptionsCombinedData installationOptions, IUserSetupOptionsCombinedData userOptions,
                IComputerSetupOptionsCombinedData computerOptions, SetupOptionsUpdateMode mode)
        {
            await SaveSetupOptionsAsync(installationOptions, userOptions, computerOptions, mode);
            _classFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.SetupOptions));
        }

        /// <summary>
        /// The installation part goes last: its service operation may be missing, and that must
        /// not keep the user and computer parts from being saved.
        /// </summary>
        private async Task SaveSetupOptionsAsync(IInstallationSetupOptionsCombinedData installationOptions, IUserSetupOptionsCombinedData userOptions,
                IComputerSetupOptionsCombinedData computerOptions, SetupOptionsUpdateMode mode)
        {
            ISetupOptionsService options = SetupOptionsService;
            bool all = mode == SetupOptionsUpdateMode.All;

            if ((all || mode == SetupOptionsUpdateMode.User) && userOptions != null)
            {
                options.UserOptions.Lockchart.LockchartFlipped = userOptions.LockchartFlipped;
                await options.UserOptions.SaveUserSetupOptionsFieldAsync(ApplicationContextService.Installation.CurrentInstallation.ID,
                    ApplicationContextService.User.AuthenticatedUser.ID, LockchartFlippedFieldId, userOptions.LockchartFlipped);
            }

            if ((all || mode == SetupOptionsUpdateMode.Computer) && computerOptions != null)
            {
                options.ComputerOptions.GeneralSettings.HomeTimeZone = computerOptions.ComputerTimeZone;
                await options.ComputerOptions.SaveLocalPDComputerSetupOptionsAsync(ApplicationContextService.Computer.IDComputer, computerOptions.LocalPDPort, computerOptions.LocalPDPortSpeed);
            }

            if ((all || mode == SetupOptionsUpdateMode.Installation) && installationOptions != null)
            {
                options.InstallationOptions.SetOptionsFromCombinedData(installationOptions);
                await options.InstallationOptions.SaveInstallationSetupOptionsToDatabaseAsync(ApplicationContextService.Installation.CurrentInstallation.ID);
            }
        }

        public void ShowHideOptionInKeyList(KeyListShowHideOption option, bool enabled)
        {
            ActiveSystemKeyList().ChangeShowHideOption(option, enabled);
        }

        public void ShowHideOptionInLockchart(KeyListShowHideOption optionType, bool enabled)
        {
            ActiveSystemKeyList().ChangeShowHideOption(optionType, enabled);
        }

        private Interfaces.Actions.SystemActions.IKeyListActions ActiveSystemKeyList()
        {
            return _classFactory.Managers.ActionManager().SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).KeyListActions;
        }

        /// <summary>
        /// The local PD's port and speed the program uses, read where CmdUpdatePDSetupField writes
        /// them and under its fields: the port under field 1, whose encoder takes the port number,
        /// and the speed under field 2.
        /// </summary>
        public IGetPDSetupFieldResult GetPDSetupField(int idInstallation, int idUser, int idField)
        {
            IApplicationContextServiceLocalPDSettings localPD = ApplicationContextService.LocalPDSettings;
            object value;
            switch ((ComputerSetupOptionsField)idField)
            {
                case ComputerSetupOptionsField.COMPortSpeed: value = localPD.Speed; break;
                case ComputerSetupOptionsField.CommunicationFormat: value = localPD.Port; break;
                default: value = null; break;
            }

            return new PDSetupFieldResult { IDInstallation = idInstallation, IDUser = idUser, IDField = idField, Value = value };
        }

        public Task SaveComputerSetupOptionsFieldAsync(string idComputer, int idField, object value)
        {
            return SetupOptionsService.ComputerOptions.SaveComputerSetupOptionsFieldAsync(idComputer, idField, value);
        }

        private class PDSetupFieldResult : IGetPDSetupFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDUser { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
