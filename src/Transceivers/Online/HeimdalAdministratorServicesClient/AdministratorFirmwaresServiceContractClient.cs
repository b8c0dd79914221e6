namespace Transceivers.Online.HeimdalAdministratorServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorFirmwaresServiceContractClient : System.ServiceModel.ClientBase<IAdministratorFirmwaresServiceContract>, IAdministratorFirmwaresServiceContract
    {
        
        public AdministratorFirmwaresServiceContractClient()
        {
        }
        
        public AdministratorFirmwaresServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public AdministratorFirmwaresServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AdministratorFirmwaresServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AdministratorFirmwaresServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public OnlineSOs.Replies.Firmwares.GetFirmwaresRangeByTypeServerReply GetFirmwaresRangeByType(OnlineSOs.Messages.Firmwares.GetFirmwaresRangeByTypeServerMessage msg)
        {
            return base.Channel.GetFirmwaresRangeByType(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Firmwares.GetFirmwaresRangeByTypeServerReply> GetFirmwaresRangeByTypeAsync(OnlineSOs.Messages.Firmwares.GetFirmwaresRangeByTypeServerMessage msg)
        {
            return base.Channel.GetFirmwaresRangeByTypeAsync(msg);
        }
        
        public int SetFirmwareField(OnlineSOs.Messages.Firmwares.SetFirmwareFieldServerMessage msg)
        {
            return base.Channel.SetFirmwareField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetFirmwareFieldAsync(OnlineSOs.Messages.Firmwares.SetFirmwareFieldServerMessage msg)
        {
            return base.Channel.SetFirmwareFieldAsync(msg);
        }
        
        public OnlineSOs.Replies.Firmwares.GetFirmwaresSummaryByTypeServerReply GetFirmwaresSummaryByType(OnlineSOs.Messages.Firmwares.GetFirmwaresSummaryByTypeServerMessage msg)
        {
            return base.Channel.GetFirmwaresSummaryByType(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Firmwares.GetFirmwaresSummaryByTypeServerReply> GetFirmwaresSummaryByTypeAsync(OnlineSOs.Messages.Firmwares.GetFirmwaresSummaryByTypeServerMessage msg)
        {
            return base.Channel.GetFirmwaresSummaryByTypeAsync(msg);
        }
        
        public OnlineSOs.Replies.Firmwares.GetElectronicProductAssignableFirmwaresServerReply GetElectronicProductAssignableFirmwares(OnlineSOs.Messages.Firmwares.GetElectronicProductAssignableFirmwaresServerMessage msg)
        {
            return base.Channel.GetElectronicProductAssignableFirmwares(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Firmwares.GetElectronicProductAssignableFirmwaresServerReply> GetElectronicProductAssignableFirmwaresAsync(OnlineSOs.Messages.Firmwares.GetElectronicProductAssignableFirmwaresServerMessage msg)
        {
            return base.Channel.GetElectronicProductAssignableFirmwaresAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply CreateFirmware(OnlineSOs.Messages.Firmwares.CreateFirmwareServerMessage msg)
        {
            return base.Channel.CreateFirmware(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateFirmwareAsync(OnlineSOs.Messages.Firmwares.CreateFirmwareServerMessage msg)
        {
            return base.Channel.CreateFirmwareAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply DeleteFirmware(OnlineSOs.Messages.Downloaders.DeleteFirmwareServerMessage msg)
        {
            return base.Channel.DeleteFirmware(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteFirmwareAsync(OnlineSOs.Messages.Downloaders.DeleteFirmwareServerMessage msg)
        {
            return base.Channel.DeleteFirmwareAsync(msg);
        }
    }
}
