namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    using OnlineSOs.Entities;
    using OnlineSOs.Replies.Configuration;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorConfigurationServiceContractClient : System.ServiceModel.ClientBase<IAdministratorConfigurationServiceContract>, IAdministratorConfigurationServiceContract {
        
        public AdministratorConfigurationServiceContractClient() {
        }
        
        public AdministratorConfigurationServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorConfigurationServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorConfigurationServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorConfigurationServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int SetEmailServerConfiguration(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataEmailServerMessage msg) {
            return base.Channel.SetEmailServerConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetEmailServerConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataEmailServerMessage msg) {
            return base.Channel.SetEmailServerConfigurationAsync(msg);
        }
        
        public OnlineSOs.Entities.ConfigurationDCSSO GetDCSConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataDCSMessage msg) {
            return base.Channel.GetDCSConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationDCSSO> GetDCSConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataDCSMessage msg) {
            return base.Channel.GetDCSConfigurationAsync(msg);
        }
        
        public OnlineSOs.Replies.Configuration.GetDCSDeploymentEnvironmentsServerReply GetDCSDeploymentEnvironments(OnlineSOs.Messages.Customization.Configuration.GetDCSDeploymentEnvironmentsServerMessage msg) {
            return base.Channel.GetDCSDeploymentEnvironments(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Configuration.GetDCSDeploymentEnvironmentsServerReply> GetDCSDeploymentEnvironmentsAsync(OnlineSOs.Messages.Customization.Configuration.GetDCSDeploymentEnvironmentsServerMessage msg) {
            return base.Channel.GetDCSDeploymentEnvironmentsAsync(msg);
        }

        public bool TestEmailServerConnection(OnlineSOs.Messages.Customization.Configuration.TestEmailServerConnectionServerMessage msg) {
            return base.Channel.TestEmailServerConnection(msg);
        }
        
        public System.Threading.Tasks.Task<bool> TestEmailServerConnectionAsync(OnlineSOs.Messages.Customization.Configuration.TestEmailServerConnectionServerMessage msg) {
            return base.Channel.TestEmailServerConnectionAsync(msg);
        }
        
        public int SetPreselectedElectronicProductFieldConfiguration(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataPreselectedElectronicProductServerMessage msg) {
            return base.Channel.SetPreselectedElectronicProductFieldConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetPreselectedElectronicProductFieldConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataPreselectedElectronicProductServerMessage msg) {
            return base.Channel.SetPreselectedElectronicProductFieldConfigurationAsync(msg);
        }
        
        public int SetDCSConnectionConfiguration(OnlineSOs.Messages.Customization.Configuration.SetConnectionConfigurationDataDCSServerMessage msg) {
            return base.Channel.SetDCSConnectionConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetDCSConnectionConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.SetConnectionConfigurationDataDCSServerMessage msg) {
            return base.Channel.SetDCSConnectionConfigurationAsync(msg);
        }
        
        public int SetDCSDeploymentEnvironment(OnlineSOs.Messages.Customization.Configuration.SetDCSDeploymentEnvironmentServerMessage msg) {
            return base.Channel.SetDCSDeploymentEnvironment(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetDCSDeploymentEnvironmentAsync(OnlineSOs.Messages.Customization.Configuration.SetDCSDeploymentEnvironmentServerMessage msg) {
            return base.Channel.SetDCSDeploymentEnvironmentAsync(msg);
        }
        
        public OnlineSOs.Replies.Configuration.GetValidCertificatesForDCSServerReply GetValidCertificatesForDCS(OnlineSOs.Messages.Customization.Configuration.GetValidCertificatesForDCSServerMessage msg) {
            return base.Channel.GetValidCertificatesForDCS(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Configuration.GetValidCertificatesForDCSServerReply> GetValidCertificatesForDCSAsync(OnlineSOs.Messages.Customization.Configuration.GetValidCertificatesForDCSServerMessage msg) {
            return base.Channel.GetValidCertificatesForDCSAsync(msg);
        }
        
        public OnlineSOs.Replies.Configuration.GetValidPreselectedElectronicProductsServerReply GetValidPreselectedElectronicProducts(OnlineSOs.Messages.Customization.Configuration.GetValidPreselectedElectronicProductsServerMessage msg) {
            return base.Channel.GetValidPreselectedElectronicProducts(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Configuration.GetValidPreselectedElectronicProductsServerReply> GetValidPreselectedElectronicProductsAsync(OnlineSOs.Messages.Customization.Configuration.GetValidPreselectedElectronicProductsServerMessage msg) {
            return base.Channel.GetValidPreselectedElectronicProductsAsync(msg);
        }
        
        public OnlineSOs.Entities.ConfigurationCLIQPreparationSettingsSO GetCLIQPreparationSettingsConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataCLIQPreparationSettingsServerMessage msg) {
            return base.Channel.GetCLIQPreparationSettingsConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationCLIQPreparationSettingsSO> GetCLIQPreparationSettingsConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataCLIQPreparationSettingsServerMessage msg) {
            return base.Channel.GetCLIQPreparationSettingsConfigurationAsync(msg);
        }
        
        public int SetCLIQPreparationSettingsFieldConfiguration(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataCLIQPreparationSettingsServerMessage msg) {
            return base.Channel.SetCLIQPreparationSettingsFieldConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetCLIQPreparationSettingsFieldConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataCLIQPreparationSettingsServerMessage msg) {
            return base.Channel.SetCLIQPreparationSettingsFieldConfigurationAsync(msg);
        }
        
        public OnlineSOs.Entities.ConfigurationAutomaticBackupSettingsSO GetAutomaticBackupSettingsConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataAutomaticBackupSettingsServerMessage msg) {
            return base.Channel.GetAutomaticBackupSettingsConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationAutomaticBackupSettingsSO> GetAutomaticBackupSettingsConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataAutomaticBackupSettingsServerMessage msg) {
            return base.Channel.GetAutomaticBackupSettingsConfigurationAsync(msg);
        }
        
        public int SetConfigurationDataAutomaticBackupSettings(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataAutomaticBackupSettingsFieldServerMessage msg) {
            return base.Channel.SetConfigurationDataAutomaticBackupSettings(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetConfigurationDataAutomaticBackupSettingsAsync(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataAutomaticBackupSettingsFieldServerMessage msg) {
            return base.Channel.SetConfigurationDataAutomaticBackupSettingsAsync(msg);
        }
    }
}
