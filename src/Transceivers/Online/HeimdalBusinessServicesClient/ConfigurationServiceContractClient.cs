namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System.Diagnostics;

    /// <summary>
    /// Represents a configuration service client.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConfigurationServiceContractClient : System.ServiceModel.ClientBase<IConfigurationServiceContract>, IConfigurationServiceContract {
        
        public ConfigurationServiceContractClient() {
        }
        
        public ConfigurationServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ConfigurationServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConfigurationServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConfigurationServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.ConfigurationEmailServerSO GetEmailServerConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataEmailServerMessage msg) {
            return base.Channel.GetEmailServerConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationEmailServerSO> GetEmailServerConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataEmailServerMessage msg) {
            return base.Channel.GetEmailServerConfigurationAsync(msg);
        }

        public OnlineSOs.Entities.ConfigurationPreselectedElectronicProductsSO GetPreselectedElectronicProductsConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataPreselectedElectronicProductsServerMessage msg) {
            return base.Channel.GetPreselectedElectronicProductsConfiguration(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationPreselectedElectronicProductsSO> GetPreselectedElectronicProductsConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataPreselectedElectronicProductsServerMessage msg) {
            return base.Channel.GetPreselectedElectronicProductsConfigurationAsync(msg);
        }
    }
}
