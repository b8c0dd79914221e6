namespace Transceivers.Online.HeimdalBusinessServicesClient {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IPublishingServiceContract")]
    public interface IPublishingServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishingServiceContract/PublishSystem", ReplyAction="http://tempuri.org/IPublishingServiceContract/PublishSystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IPublishingServiceContract/PublishSystemHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply PublishSystem(OnlineSOs.Messages.Publishing.PublishSystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishingServiceContract/PublishSystem", ReplyAction="http://tempuri.org/IPublishingServiceContract/PublishSystemResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> PublishSystemAsync(OnlineSOs.Messages.Publishing.PublishSystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishingServiceContract/GetPublishingRequestsSummary", ReplyAction="http://tempuri.org/IPublishingServiceContract/GetPublishingRequestsSummaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IPublishingServiceContract/GetPublishingRequestsSummaryHeimdalServ" +
            "icesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.PublishingRequests.GetPublishingSystemsStatusByUserServerReply GetPublishingRequestsSummary(OnlineSOs.Messages.Publishing.PublishgSystemsStatusByUserMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishingServiceContract/GetPublishingRequestsSummary", ReplyAction="http://tempuri.org/IPublishingServiceContract/GetPublishingRequestsSummaryResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.PublishingRequests.GetPublishingSystemsStatusByUserServerReply> GetPublishingRequestsSummaryAsync(OnlineSOs.Messages.Publishing.PublishgSystemsStatusByUserMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IRemotePDsServiceContract")]
    public interface IRemotePDsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeByType", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeByTypeHeimdalServicesF" +
            "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.RemotePDs.GetRemotePDsRangeByTypeServerReply GetRemotePDsRangeByType(OnlineSOs.Messages.RemotePDs.GetRemotePDsRangeByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeByType", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeByTypeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.RemotePDs.GetRemotePDsRangeByTypeServerReply> GetRemotePDsRangeByTypeAsync(OnlineSOs.Messages.RemotePDs.GetRemotePDsRangeByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsSummaryByType", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsSummaryByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsSummaryByTypeHeimdalServices" +
            "FaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.RemotePDs.GetRemotePDsSummaryByTypeServerReply GetRemotePDsSummaryByType(OnlineSOs.Messages.RemotePDs.GetRemotePDsSummaryByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsSummaryByType", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsSummaryByTypeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.RemotePDs.GetRemotePDsSummaryByTypeServerReply> GetRemotePDsSummaryByTypeAsync(OnlineSOs.Messages.RemotePDs.GetRemotePDsSummaryByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDByID", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDByIDHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.RemotePDSO GetRemotePDByID(OnlineSOs.Messages.RemotePDs.GetRemotePDByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDByID", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDByIDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.RemotePDSO> GetRemotePDByIDAsync(OnlineSOs.Messages.RemotePDs.GetRemotePDByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePD", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePDHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.RemotePDSO CreateRemotePD(OnlineSOs.Messages.AAKeys.CreateRemotePDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePD", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.RemotePDSO> CreateRemotePDAsync(OnlineSOs.Messages.AAKeys.CreateRemotePDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/DeleteRemotePD", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/DeleteRemotePDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/DeleteRemotePDHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void DeleteRemotePD(OnlineSOs.Messages.Cylinders.DeleteRemotePDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/DeleteRemotePD", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/DeleteRemotePDResponse")]
        System.Threading.Tasks.Task DeleteRemotePDAsync(OnlineSOs.Messages.Cylinders.DeleteRemotePDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/SetRemotePDField", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/SetRemotePDFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/SetRemotePDFieldHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetRemotePDField(OnlineSOs.Messages.RemotePDs.SetRemotePDFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/SetRemotePDField", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/SetRemotePDFieldResponse")]
        System.Threading.Tasks.Task<int> SetRemotePDFieldAsync(OnlineSOs.Messages.RemotePDs.SetRemotePDFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePDsRange", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePDsRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePDsRangeHeimdalServicesFault" +
            "Fault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int CreateRemotePDsRange(OnlineSOs.Messages.RemotePDs.CreateRemotePDsRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePDsRange", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/CreateRemotePDsRangeResponse")]
        System.Threading.Tasks.Task<int> CreateRemotePDsRangeAsync(OnlineSOs.Messages.RemotePDs.CreateRemotePDsRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDToProgram", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDToProgramResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDToProgramHeimdalServicesFa" +
            "ultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.RemotePDs.GetRemotePDsToProgramServerReply GetRemotePDToProgram(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDToProgram", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDToProgramResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.RemotePDs.GetRemotePDsToProgramServerReply> GetRemotePDToProgramAsync(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeBySystem", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeBySystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeBySystemHeimdalService" +
            "sFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.RemotePDs.GetRemotePDsRangeBySystemServerReply GetRemotePDsRangeBySystem(OnlineSOs.Messages.RemotePDs.GetRemotePDsRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeBySystem", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/GetRemotePDsRangeBySystemResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.RemotePDs.GetRemotePDsRangeBySystemServerReply> GetRemotePDsRangeBySystemAsync(OnlineSOs.Messages.RemotePDs.GetRemotePDsRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/ProgramRemotePD", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/ProgramRemotePDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IRemotePDsServiceContract/ProgramRemotePDHeimdalServicesFaultFa" +
            "ult", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply ProgramRemotePD(OnlineSOs.Messages.RemotePDs.ProgramRemotePDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRemotePDsServiceContract/ProgramRemotePD", ReplyAction="http://tempuri.org/IRemotePDsServiceContract/ProgramRemotePDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramRemotePDAsync(OnlineSOs.Messages.RemotePDs.ProgramRemotePDServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IResellersServiceContract")]
    public interface IResellersServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResellersServiceContract/GetResellerByID", ReplyAction="http://tempuri.org/IResellersServiceContract/GetResellerByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IResellersServiceContract/GetResellerByIDHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ResellerSO GetResellerByID(OnlineSOs.Messages.Resellers.GetResellerByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResellersServiceContract/GetResellerByID", ReplyAction="http://tempuri.org/IResellersServiceContract/GetResellerByIDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ResellerSO> GetResellerByIDAsync(OnlineSOs.Messages.Resellers.GetResellerByIDServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.ISetupOptionsServiceContract")]
    public interface ISetupOptionsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/GetComputerSetupOptions", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/GetComputerSetupOptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISetupOptionsServiceContract/GetComputerSetupOptionsHeimdalServices" +
            "FaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Misc.SetupOptions.ComputerSetupOptionsSO GetComputerSetupOptions(OnlineSOs.Messages.Customization.SetupOptions.GetComputerSetupOptionsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/GetComputerSetupOptions", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/GetComputerSetupOptionsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Misc.SetupOptions.ComputerSetupOptionsSO> GetComputerSetupOptionsAsync(OnlineSOs.Messages.Customization.SetupOptions.GetComputerSetupOptionsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/SetComputerSetupOptionsField", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/SetComputerSetupOptionsFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISetupOptionsServiceContract/SetComputerSetupOptionsFieldHeimdalServ" +
            "icesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void SetComputerSetupOptionsField(OnlineSOs.Messages.Customization.SetupOptions.SetComputerSetupOptionsFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/SetComputerSetupOptionsField", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/SetComputerSetupOptionsFieldResponse")]
        System.Threading.Tasks.Task SetComputerSetupOptionsFieldAsync(OnlineSOs.Messages.Customization.SetupOptions.SetComputerSetupOptionsFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/SetLocalPDComputerSetupOptions", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/SetLocalPDComputerSetupOptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISetupOptionsServiceContract/SetLocalPDComputerSetupOptionsHeimda" +
            "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void SetLocalPDComputerSetupOptions(OnlineSOs.Messages.Customization.SetupOptions.SetLocalPDComputerSetupOptionsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/SetLocalPDComputerSetupOptions", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/SetLocalPDComputerSetupOptionsResponse")]
        System.Threading.Tasks.Task SetLocalPDComputerSetupOptionsAsync(OnlineSOs.Messages.Customization.SetupOptions.SetLocalPDComputerSetupOptionsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/GetUserSetupOptions", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/GetUserSetupOptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISetupOptionsServiceContract/GetUserSetupOptionsHeimdalServicesFaul" +
            "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Misc.SetupOptions.UserSetupOptionsSO GetUserSetupOptions(OnlineSOs.Messages.Customization.SetupOptions.GetUserSetupOptionsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/GetUserSetupOptions", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/GetUserSetupOptionsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Misc.SetupOptions.UserSetupOptionsSO> GetUserSetupOptionsAsync(OnlineSOs.Messages.Customization.SetupOptions.GetUserSetupOptionsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/SetUserSetupOptionsField", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/SetUserSetupOptionsFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISetupOptionsServiceContract/SetUserSetupOptionsFieldHeimdalServices" +
            "FaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void SetUserSetupOptionsField(OnlineSOs.Messages.Customization.SetupOptions.SetUserSetupOptionsFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISetupOptionsServiceContract/SetUserSetupOptionsField", ReplyAction="http://tempuri.org/ISetupOptionsServiceContract/SetUserSetupOptionsFieldResponse")]
        System.Threading.Tasks.Task SetUserSetupOptionsFieldAsync(OnlineSOs.Messages.Customization.SetupOptions.SetUserSetupOptionsFieldServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IStatisticsServiceContract")]
    public interface IStatisticsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsServiceContract/GetSystemStatistics", ReplyAction="http://tempuri.org/IStatisticsServiceContract/GetSystemStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IStatisticsServiceContract/GetSystemStatisticsHeimdalServicesFaultF" +
            "ault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.SystemStatisticsSO GetSystemStatistics(OnlineSOs.Messages.Statistics.GetSystemStatisticsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsServiceContract/GetSystemStatistics", ReplyAction="http://tempuri.org/IStatisticsServiceContract/GetSystemStatisticsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.SystemStatisticsSO> GetSystemStatisticsAsync(OnlineSOs.Messages.Statistics.GetSystemStatisticsServerMessage msg);
    }
}
