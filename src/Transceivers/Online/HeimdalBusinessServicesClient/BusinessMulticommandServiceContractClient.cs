namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System.Diagnostics;
    using System.Runtime.Remoting.Messaging;
    

    /// <summary>
    /// Represents a business multicommand service client.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BusinessMulticommandServiceContractClient : System.ServiceModel.ClientBase<IBusinessMulticommandServiceContract>, Interfaces.PDCommandProcessor.IMulticommandResultsServiceClient, IBusinessMulticommandServiceContract {
        public BusinessMulticommandServiceContractClient() {
        }
        
        public BusinessMulticommandServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BusinessMulticommandServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BusinessMulticommandServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BusinessMulticommandServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply SendMulticommandResults(OnlineSOs.Messages.Special.MulticommandServerMessage msg) {
            return base.Channel.SendMulticommandResults(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> SendMulticommandResultsAsync(OnlineSOs.Messages.Special.MulticommandServerMessage msg) {
            return base.Channel.SendMulticommandResultsAsync(msg);
        }
    }
}
