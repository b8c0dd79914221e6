namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    using OnlineSOs.Entities;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorInstallationRightsServiceContractClient : System.ServiceModel.ClientBase<IAdministratorInstallationRightsServiceContract>, IAdministratorInstallationRightsServiceContract {
        
        public AdministratorInstallationRightsServiceContractClient() {
        }
        
        public AdministratorInstallationRightsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorInstallationRightsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorInstallationRightsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorInstallationRightsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.InstallationRightsSO SetInstallationRightField(OnlineSOs.Messages.InstallationRights.SetInstallationRightFieldServerMessage msg) {
            return base.Channel.SetInstallationRightField(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.InstallationRightsSO> SetInstallationRightFieldAsync(OnlineSOs.Messages.InstallationRights.SetInstallationRightFieldServerMessage msg) {
            return base.Channel.SetInstallationRightFieldAsync(msg);
        }
    }
}
