using Commands.AdminTool;
using Commands.CmdParameters.AdminTool;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using OnlineSOs.Misc;
using ViewModels.Base;

namespace ViewModels.Setup
{
    /// <summary>
    /// View model of the e-mail server configuration card: the server, port and account the
    /// configuration holds, edited here; the server and port can be tried before the whole is
    /// saved. The password typed replaces the stored one; none typed keeps it.
    /// </summary>
    public class VMEmailServerConfigurationCard : VMBase
    {
        public VMEmailServerConfigurationCard(IClassFactory classFactory)
        {
            IConfigurationDataEmailServer configuration = classFactory.Managers.ServiceManager().GetService<IConfigurationService>().GetConfigurationDataEmailServer();
            CmdParamsSaveEmailServerConfiguration = new CmdParamsSaveEmailServerConfiguration
            {
                EmailServer = configuration.EmailServer,
                EmailServerPort = configuration.EmailServerPort,
                EmailServerUsername = configuration.EmailServerUsername,
                EmailServerPassword = configuration.EmailServerPassword,
                RecordVersion = configuration.RecordVersion
            };
            CmdParamsTestEmailServerConfiguration = new CmdParamsTestEmailServerConfiguration
            {
                EmailServer = configuration.EmailServer,
                EmailServerPort = configuration.EmailServerPort
            };
            CmdTestEmailServerConfiguration = classFactory.Commands.ResolveCommand<CmdTestEmailServerConfiguration>();
            CmdSaveEmailServerConfiguration = classFactory.Commands.ResolveCommand<CmdSaveEmailServerConfiguration>();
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

        public CmdParamsTestEmailServerConfiguration CmdParamsTestEmailServerConfiguration { get; }

        public CmdSaveEmailServerConfiguration CmdSaveEmailServerConfiguration { get; }

        public CmdParamsSaveEmailServerConfiguration CmdParamsSaveEmailServerConfiguration { get; }
    }
}
