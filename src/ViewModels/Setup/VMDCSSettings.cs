using System.Collections.Generic;
using Commands.AdminTool;
using Commands.CmdParameters.AdminTool;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using Interfaces.UI.Configuration;
using MessagesManager.Messages.Customization;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Setup
{
    /// <summary>
    /// View model of the DCS settings card: the server's address and deployment environment as
    /// the configuration holds them; what is changed here is sent, and the card closes. The
    /// settings announced after a save are the ones shown from then on.
    /// </summary>
    public class VMDCSSettings : VMBase
    {
        private readonly SubscriptionCache _subscriptions;

        public VMDCSSettings(IClassFactory classFactory)
        {
            IConfigurationService configuration = classFactory.Managers.ServiceManager().GetService<IConfigurationService>();
            DeploymentEnvironments = configuration.GetDCSDeploymentEnvironments();
            CmdParamsUpdateDCSSettings = new CmdParamsUpdateDCSSettings { CloseView = true };
            Show(configuration.GetConfigurationDataDCS());
            CmdUpdateDCSSettings = classFactory.Commands.ResolveCommand<CmdUpdateDCSSettings>();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<DCSSettingsChangedMessage>(m => Show(m.ConfigurationDataDCS));
        }

        public List<IDCSDeploymentEnvironmentInformation> DeploymentEnvironments { get; }

        public string URL
        {
            get => CmdParamsUpdateDCSSettings.URL;
            set
            {
                CmdParamsUpdateDCSSettings.URL = value;
                CmdParamsUpdateDCSSettings.DCSURLOrDescriptionChanged = true;
            }
        }

        public IDCSDeploymentEnvironmentInformation DeploymentEnvironment
        {
            get => CmdParamsUpdateDCSSettings.DCSDeploymentEnvironmentInformation;
            set
            {
                CmdParamsUpdateDCSSettings.DCSDeploymentEnvironmentInformation = value;
                CmdParamsUpdateDCSSettings.DCSDeploymentEnvironmentChanged = true;
            }
        }

        public CmdUpdateDCSSettings CmdUpdateDCSSettings { get; }

        public CmdParamsUpdateDCSSettings CmdParamsUpdateDCSSettings { get; }

        private void Show(IConfigurationDataDCS dcs)
        {
            CmdParamsUpdateDCSSettings.URL = dcs.DCSURL;
            CmdParamsUpdateDCSSettings.DCSCertificateID = dcs.DCSCertificateID;
            CmdParamsUpdateDCSSettings.DCSDeploymentEnvironmentInformation = dcs.DeploymentEnvironment;
            CmdParamsUpdateDCSSettings.RecordVersion = dcs.RecordVersion;
            CmdParamsUpdateDCSSettings.DCSURLOrDescriptionChanged = false;
            CmdParamsUpdateDCSSettings.DCSDeploymentEnvironmentChanged = false;
            Changed(nameof(URL));
            Changed(nameof(DeploymentEnvironment));
        }

        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();
    }
}
