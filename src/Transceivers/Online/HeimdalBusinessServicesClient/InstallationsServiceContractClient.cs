namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System.Diagnostics;

    /// <summary>
    /// Represents an installations service client.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class InstallationsServiceContractClient : System.ServiceModel.ClientBase<IInstallationsServiceContract>, IInstallationsServiceContract {
        
        public InstallationsServiceContractClient() {
        }
        
        public InstallationsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public InstallationsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InstallationsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InstallationsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.InstallationSO GetInstallationByID(OnlineSOs.Messages.Installations.GetInstallationByIDServerMessage msg) {
            return base.Channel.GetInstallationByID(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.InstallationSO> GetInstallationByIDAsync(OnlineSOs.Messages.Installations.GetInstallationByIDServerMessage msg) {
            return base.Channel.GetInstallationByIDAsync(msg);
        }
    }
}
