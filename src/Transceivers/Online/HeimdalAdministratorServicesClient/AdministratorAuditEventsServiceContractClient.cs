namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorAuditEventsServiceContractClient : System.ServiceModel.ClientBase<IAdministratorAuditEventsServiceContract>, IAdministratorAuditEventsServiceContract {
        
        public AdministratorAuditEventsServiceContractClient() {
        }
        
        public AdministratorAuditEventsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorAuditEventsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorAuditEventsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorAuditEventsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetAuditEventsRange(OnlineSOs.Messages.AuditEvents.GetAuditEventsRangeServerMessage msg) {
            return base.Channel.GetAuditEventsRange(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetAuditEventsRangeAsync(OnlineSOs.Messages.AuditEvents.GetAuditEventsRangeServerMessage msg) {
            return base.Channel.GetAuditEventsRangeAsync(msg);
        }
    }
}
