namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System.Diagnostics;

    /// <summary>
    /// Represents a installation rights service client.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class InstallationRightsServiceContractClient : System.ServiceModel.ClientBase<IInstallationRightsServiceContract>, IInstallationRightsServiceContract {
        
        public InstallationRightsServiceContractClient() {
        }
        
        public InstallationRightsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public InstallationRightsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InstallationRightsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InstallationRightsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.InstallationRightsSO GetInstallationRightsByID(OnlineSOs.Messages.InstallationRights.GetInstallationRightsByIDServerMessage msg) {
            return base.Channel.GetInstallationRightsByID(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.InstallationRightsSO> GetInstallationRightsByIDAsync(OnlineSOs.Messages.InstallationRights.GetInstallationRightsByIDServerMessage msg) {
            return base.Channel.GetInstallationRightsByIDAsync(msg);
        }
    }
}
