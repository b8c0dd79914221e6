namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorCustomTasksServiceContractClient : System.ServiceModel.ClientBase<IAdministratorCustomTasksServiceContract>, IAdministratorCustomTasksServiceContract {
        
        public AdministratorCustomTasksServiceContractClient() {
        }
        
        public AdministratorCustomTasksServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorCustomTasksServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorCustomTasksServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorCustomTasksServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Messages.CustomTasks.RebuildBackupInfoListSO StartRebuildingBackupInfoList(OnlineSOs.Messages.CustomTasks.StartRebuildingBackupInfoListServerMessage msg) {
            return base.Channel.StartRebuildingBackupInfoList(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Messages.CustomTasks.RebuildBackupInfoListSO> StartRebuildingBackupInfoListAsync(OnlineSOs.Messages.CustomTasks.StartRebuildingBackupInfoListServerMessage msg) {
            return base.Channel.StartRebuildingBackupInfoListAsync(msg);
        }
        
        public OnlineSOs.Messages.CustomTasks.RebuildBackupInfoListSO GetRebuildingBackInfoListState(OnlineSOs.Messages.CustomTasks.GetRebuildingBackupInfoListStateServerMessage msg) {
            return base.Channel.GetRebuildingBackInfoListState(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Messages.CustomTasks.RebuildBackupInfoListSO> GetRebuildingBackInfoListStateAsync(OnlineSOs.Messages.CustomTasks.GetRebuildingBackupInfoListStateServerMessage msg) {
            return base.Channel.GetRebuildingBackInfoListStateAsync(msg);
        }
    }
}
