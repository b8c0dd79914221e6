using Commands.AdminTool;
using Commands.CmdParameters.AdminTool;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using MessagesManager.Messages.Customization;
using OnlineSOs.Misc;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Setup
{
    /// <summary>
    /// View model of the e-mail server configuration card: the server, port and account the
    /// configuration holds, edited here; the server and port can be tried before the whole is
    /// saved. The password typed replaces the stored one; none typed keeps it. A save that met
    /// another user's announces the configuration as stored, which the card shows from then on.
    /// </summary>
    public class VMEmailServerConfigurationCard : VMBase
    {
        private readonly SubscriptionCache _subscriptions;

        public VMEmailServerConfigurationCard(IClassFactory classFactory)
        {
            Show(classFactory.Managers.ServiceManager().GetService<IConfigurationService>().GetConfigurationDataEmailServer());
            CmdTestEmailServerConfiguration = classFactory.Commands.ResolveCommand<CmdTestEmailServerConfiguration>();
            CmdSaveEmailServerConfiguration = classFactory.Commands.ResolveCommand<CmdSaveEmailServerConfiguration>();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<EmailConfigurationChangedMessage>(m => Show(m.ConfigurationDataEmailServer));
        }

        public string EmailServer
        {
            get => CmdParamsSaveEmailServerConfiguration.EmailServer;
            set => CmdParamsSaveEmailServerConfiguration.EmailServer = CmdParamsTestEmailServerConfiguration.EmailServer = value;
        }

        public int EmailServerPort
        {
            get => CmdParamsSaveEmailServerConfiguration.EmailServerPort;
            set => CmdParamsSaveEmailServerConfiguration.EmailServerPort = CmdParamsTestEmailServerConfiguration.EmailServerPort = value;
        }

        public string EmailServerUsername
        {
            get => CmdParamsSaveEmailServerConfiguration.EmailServerUsername;
            set => CmdParamsSaveEmailServerConfiguration.EmailServerUsername = value;
        }

        public string EmailServerPassword
        {
            get => string.Empty;
            set => CmdParamsSaveEmailServerConfiguration.EmailServerPassword = ProtectedString.From(value);
        }

        public CmdTestEmailServerConfiguration CmdTestEmailServerConfiguration { get; }

        public CmdParamsTestEmailServerConfiguration CmdParamsTestEmailServerConfiguration { get; } = new CmdParamsTestEmailServerConfiguration();

        public CmdSaveEmailServerConfiguration CmdSaveEmailServerConfiguration { get; }

        public CmdParamsSaveEmailServerConfiguration CmdParamsSaveEmailServerConfiguration { get; } = new CmdParamsSaveEmailServerConfiguration();

        private void Show(IConfigurationDataEmailServer configuration)
        {
            EmailServer = configuration.EmailServer;
            EmailServerPort = configuration.EmailServerPort;
            EmailServerUsername = configuration.EmailServerUsername;
            CmdParamsSaveEmailServerConfiguration.EmailServerPassword = configuration.EmailServerPassword;
            CmdParamsSaveEmailServerConfiguration.RecordVersion = configuration.RecordVersion;
            Changed(nameof(EmailServer));
            Changed(nameof(EmailServerPort));
            Changed(nameof(EmailServerUsername));
        }

        /// <summary>
        /// The message manager is the program's one: the card stops listening when it closes.
        /// </summary>
        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();
    }
}
