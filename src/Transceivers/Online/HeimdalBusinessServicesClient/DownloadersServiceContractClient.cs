namespace Transceivers.Online.HeimdalBusinessServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DownloadersServiceContractClient : System.ServiceModel.ClientBase<IDownloadersServiceContract>, IDownloadersServiceContract
    {
        
        /**
         * Constructor that uses the default endpoint configuration
         */
        public DownloadersServiceContractClient() { }

        /**
         * Constructor that uses the endpoint configuration <endpointConfigurationName>
         */
        public DownloadersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) { }
        
        public DownloadersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public DownloadersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public DownloadersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) { }
        
        
        public OnlineSOs.Entities.DownloaderSO GetDownloaderByID(OnlineSOs.Messages.Downloaders.GetDownloaderByIDServerMessage msg)
        {
            return base.Channel.GetDownloaderByID(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Entities.DownloaderSO> GetDownloaderByIDAsync(OnlineSOs.Messages.Downloaders.GetDownloaderByIDServerMessage msg)
        {
            return base.Channel.GetDownloaderByIDAsync(msg);
        }
    }
}
