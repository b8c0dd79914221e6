namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorCustomTasksServiceCo" +
        "ntract")]
    public interface IAdministratorCustomTasksServiceContract {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorCustomTasksServiceContract/StartRebuildingB" +
            "ackupInfoList", ReplyAction="http://tempuri.org/IAdministratorCustomTasksServiceContract/StartRebuildingB" +
            "ackupInfoListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorCustomTasksServiceContract/StartRebuildingB" +
            "ackupInfoListHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Messages.CustomTasks.RebuildBackupInfoListSO StartRebuildingBackupInfoList(OnlineSOs.Messages.CustomTasks.StartRebuildingBackupInfoListServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorCustomTasksServiceContract/StartRebuildingB" +
            "ackupInfoList", ReplyAction="http://tempuri.org/IAdministratorCustomTasksServiceContract/StartRebuildingB" +
            "ackupInfoListResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Messages.CustomTasks.RebuildBackupInfoListSO> StartRebuildingBackupInfoListAsync(OnlineSOs.Messages.CustomTasks.StartRebuildingBackupInfoListServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorCustomTasksServiceContract/GetRebuildingBac" +
            "kInfoListState", ReplyAction="http://tempuri.org/IAdministratorCustomTasksServiceContract/GetRebuildingBac" +
            "kInfoListStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorCustomTasksServiceContract/GetRebuildingBac" +
            "kInfoListStateHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Messages.CustomTasks.RebuildBackupInfoListSO GetRebuildingBackInfoListState(OnlineSOs.Messages.CustomTasks.GetRebuildingBackupInfoListStateServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorCustomTasksServiceContract/GetRebuildingBac" +
            "kInfoListState", ReplyAction="http://tempuri.org/IAdministratorCustomTasksServiceContract/GetRebuildingBac" +
            "kInfoListStateResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Messages.CustomTasks.RebuildBackupInfoListSO> GetRebuildingBackInfoListStateAsync(OnlineSOs.Messages.CustomTasks.GetRebuildingBackupInfoListStateServerMessage msg);
    }
}
