namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorBootloadersServiceContract")]
    public interface IAdministratorBootloadersServiceContract {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersSummar" +
            "yByType", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersSummar" +
            "yByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersSummar" +
            "yByTypeHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Bootloaders.GetBootloadersSummaryByTypeServerReply GetBootloadersSummaryByType(OnlineSOs.Messages.Bootloaders.GetBootloadersSummaryByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersSummar" +
            "yByType", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersSummar" +
            "yByTypeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Bootloaders.GetBootloadersSummaryByTypeServerReply> GetBootloadersSummaryByTypeAsync(OnlineSOs.Messages.Bootloaders.GetBootloadersSummaryByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersRange" +
            "ByType", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersRange" +
            "ByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersRange" +
            "ByTypeHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Bootloaders.GetBootloadersRangeByTypeServerReply GetBootloadersRangeByType(OnlineSOs.Messages.Firmwares.GetBootloadersRangeByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersRange" +
            "ByType", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/GetBootloadersRange" +
            "ByTypeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Bootloaders.GetBootloadersRangeByTypeServerReply> GetBootloadersRangeByTypeAsync(OnlineSOs.Messages.Firmwares.GetBootloadersRangeByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/CreateBootloader", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/CreateBootloaderResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorBootloadersServiceContract/CreateBootloaderHeimd" +
            "alServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply CreateBootloader(OnlineSOs.Messages.Downloaders.CreateBootloaderServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/CreateBootloader", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/CreateBootloaderResp" +
            "onse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateBootloaderAsync(OnlineSOs.Messages.Downloaders.CreateBootloaderServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/DeleteBootloader", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/DeleteBootloader" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorBootloadersServiceContract/DeleteBootloaderHeimda" +
            "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply DeleteBootloader(OnlineSOs.Messages.Downloaders.DeleteBootloaderServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/DeleteBootloader", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/DeleteBootloader" +
            "Response")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteBootloaderAsync(OnlineSOs.Messages.Downloaders.DeleteBootloaderServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetElectronicPr" +
            "oductAssignableBootloaders", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/GetElectronicPr" +
            "oductAssignableBootloadersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetElectronicPr" +
            "oductAssignableBootloadersHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Bootloaders.GetElectronicProductAssignableBootloadersServerReply GetElectronicProductAssignableBootloaders(OnlineSOs.Messages.Bootloaders.GetElectronicProductAssignableBootloadersServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/GetElectronicPr" +
            "oductAssignableBootloaders", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/GetElectronicPr" +
            "oductAssignableBootloadersResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Bootloaders.GetElectronicProductAssignableBootloadersServerReply> GetElectronicProductAssignableBootloadersAsync(OnlineSOs.Messages.Bootloaders.GetElectronicProductAssignableBootloadersServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/SetBootloaderField", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/SetBootloa" +
            "derFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorBootloadersServiceContract/SetBootloa" +
            "derFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetBootloaderField(OnlineSOs.Messages.Bootloaders.SetBootloaderFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorBootloadersServiceContract/SetBootloaderField", ReplyAction="http://tempuri.org/IAdministratorBootloadersServiceContract/SetBootloa" +
            "derFieldResponse")]
        System.Threading.Tasks.Task<int> SetBootloaderFieldAsync(OnlineSOs.Messages.Bootloaders.SetBootloaderFieldServerMessage msg);
    }
}
