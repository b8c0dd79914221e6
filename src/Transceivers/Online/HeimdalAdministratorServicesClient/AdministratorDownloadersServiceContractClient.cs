namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    using OnlineSOs.Replies.Downloaders;
    using OnlineSOs.Replies.Special;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorDownloadersServiceContractClient : System.ServiceModel.ClientBase<IAdministratorDownloadersServiceContract>, IAdministratorDownloadersServiceContract {
        
        public AdministratorDownloadersServiceContractClient() {
        }
        
        public AdministratorDownloadersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorDownloadersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorDownloadersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorDownloadersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Downloaders.GetDownloadersRangeServerReply GetDownloadersRange(OnlineSOs.Messages.Downloaders.GetDownloadersRangeServerMessage msg) {
            return base.Channel.GetDownloadersRange(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Downloaders.GetDownloadersRangeServerReply> GetDownloadersRangeAsync(OnlineSOs.Messages.Downloaders.GetDownloadersRangeServerMessage msg) {
            return base.Channel.GetDownloadersRangeAsync(msg);
        }
        
        public int SetDownloaderField(OnlineSOs.Messages.Downloaders.SetDownloaderFieldServerMessage msg) {
            return base.Channel.SetDownloaderField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetDownloaderFieldAsync(OnlineSOs.Messages.Downloaders.SetDownloaderFieldServerMessage msg) {
            return base.Channel.SetDownloaderFieldAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply CreateDownloader(OnlineSOs.Messages.Downloaders.CreateDownloaderServerMessage msg) {
            return base.Channel.CreateDownloader(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateDownloaderAsync(OnlineSOs.Messages.Downloaders.CreateDownloaderServerMessage msg) {
            return base.Channel.CreateDownloaderAsync(msg);
        }
        
        public OnlineSOs.Replies.Downloaders.GetElectronicProductAssignableDownloadersServerReply GetElectronicProductAssignableDownloaders(OnlineSOs.Messages.Downloaders.GetElectronicProductAssignableDownloadersServerMessage msg) {
            return base.Channel.GetElectronicProductAssignableDownloaders(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Downloaders.GetElectronicProductAssignableDownloadersServerReply> GetElectronicProductAssignableDownloadersAsync(OnlineSOs.Messages.Downloaders.GetElectronicProductAssignableDownloadersServerMessage msg) {
            return base.Channel.GetElectronicProductAssignableDownloadersAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply DeleteDownloader(OnlineSOs.Messages.Downloaders.DeleteDownloaderServerMessage msg) {
            return base.Channel.DeleteDownloader(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteDownloaderAsync(OnlineSOs.Messages.Downloaders.DeleteDownloaderServerMessage msg) {
            return base.Channel.DeleteDownloaderAsync(msg);
        }
    }
}
