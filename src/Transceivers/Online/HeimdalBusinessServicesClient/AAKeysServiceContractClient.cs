namespace Transceivers.Online.HeimdalBusinessServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AAKeysServiceContractClient : System.ServiceModel.ClientBase<IAAKeysServiceContract>, IAAKeysServiceContract
    {
        /**
         * Constructor that uses the default endpoint configuration
         */
        public AAKeysServiceContractClient() { }

        /**
         * Constructor that uses the endpoint configuration <endpointConfigurationName>
         */
        public AAKeysServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) { }
        
        public AAKeysServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public AAKeysServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public AAKeysServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) { }
        
        
        public OnlineSOs.Entities.AAKeySO GetKeyByID(OnlineSOs.Messages.AAKeys.GetKeyByIDServerMessage msg)
        {
            return base.Channel.GetKeyByID(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Entities.AAKeySO> GetKeyByIDAsync(OnlineSOs.Messages.AAKeys.GetKeyByIDServerMessage msg)
        {
            return base.Channel.GetKeyByIDAsync(msg);
        }
        
        public OnlineSOs.Replies.AAKeys.GetIssuableKeysByInstallationServerReply GetIssuableKeysByInstallation(OnlineSOs.Messages.AAKeys.GetIssuableKeysByInstallationServerMessage msg)
        {
            return base.Channel.GetIssuableKeysByInstallation(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.AAKeys.GetIssuableKeysByInstallationServerReply> GetIssuableKeysByInstallationAsync(OnlineSOs.Messages.AAKeys.GetIssuableKeysByInstallationServerMessage msg)
        {
            return base.Channel.GetIssuableKeysByInstallationAsync(msg);
        }
    }
}
