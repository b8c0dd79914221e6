namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    using OnlineSOs.Replies.Bootloaders;
    using OnlineSOs.Replies.Special;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorBootloadersServiceContractClient : System.ServiceModel.ClientBase<IAdministratorBootloadersServiceContract>, IAdministratorBootloadersServiceContract {
        
        public AdministratorBootloadersServiceContractClient() {
        }
        
        public AdministratorBootloadersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorBootloadersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorBootloadersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorBootloadersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Bootloaders.GetBootloadersSummaryByTypeServerReply GetBootloadersSummaryByType(OnlineSOs.Messages.Bootloaders.GetBootloadersSummaryByTypeServerMessage msg) {
            return base.Channel.GetBootloadersSummaryByType(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Bootloaders.GetBootloadersSummaryByTypeServerReply> GetBootloadersSummaryByTypeAsync(OnlineSOs.Messages.Bootloaders.GetBootloadersSummaryByTypeServerMessage msg) {
            return base.Channel.GetBootloadersSummaryByTypeAsync(msg);
        }
        
        public OnlineSOs.Replies.Bootloaders.GetBootloadersRangeByTypeServerReply GetBootloadersRangeByType(OnlineSOs.Messages.Firmwares.GetBootloadersRangeByTypeServerMessage msg) {
            return base.Channel.GetBootloadersRangeByType(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Bootloaders.GetBootloadersRangeByTypeServerReply> GetBootloadersRangeByTypeAsync(OnlineSOs.Messages.Firmwares.GetBootloadersRangeByTypeServerMessage msg) {
            return base.Channel.GetBootloadersRangeByTypeAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply CreateBootloader(OnlineSOs.Messages.Downloaders.CreateBootloaderServerMessage msg) {
            return base.Channel.CreateBootloader(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateBootloaderAsync(OnlineSOs.Messages.Downloaders.CreateBootloaderServerMessage msg) {
            return base.Channel.CreateBootloaderAsync(msg);
        }

        public OnlineSOs.Replies.Special.MulticommandServerReply DeleteBootloader(OnlineSOs.Messages.Downloaders.DeleteBootloaderServerMessage msg) {
            return base.Channel.DeleteBootloader(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteBootloaderAsync(OnlineSOs.Messages.Downloaders.DeleteBootloaderServerMessage msg) {
            return base.Channel.DeleteBootloaderAsync(msg);
        }
        
        public OnlineSOs.Replies.Bootloaders.GetElectronicProductAssignableBootloadersServerReply GetElectronicProductAssignableBootloaders(OnlineSOs.Messages.Bootloaders.GetElectronicProductAssignableBootloadersServerMessage msg) {
            return base.Channel.GetElectronicProductAssignableBootloaders(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Bootloaders.GetElectronicProductAssignableBootloadersServerReply> GetElectronicProductAssignableBootloadersAsync(OnlineSOs.Messages.Bootloaders.GetElectronicProductAssignableBootloadersServerMessage msg) {
            return base.Channel.GetElectronicProductAssignableBootloadersAsync(msg);
        }
        
        public int SetBootloaderField(OnlineSOs.Messages.Bootloaders.SetBootloaderFieldServerMessage msg) {
            return base.Channel.SetBootloaderField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetBootloaderFieldAsync(OnlineSOs.Messages.Bootloaders.SetBootloaderFieldServerMessage msg) {
            return base.Channel.SetBootloaderFieldAsync(msg);
        }
    }
}
