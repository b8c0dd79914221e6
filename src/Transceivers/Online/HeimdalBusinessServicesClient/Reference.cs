namespace Transceivers.Online.HeimdalBusinessServicesClient {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MaintenanceServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalBusinessServicesClient.IMaintenanceServiceContract>, Transceivers.Online.HeimdalBusinessServicesClient.IMaintenanceServiceContract {
        
        public MaintenanceServiceContractClient() {
        }
        
        public MaintenanceServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MaintenanceServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MaintenanceServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MaintenanceServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Maintenance.MaintenanceListServerReply GetMaintenanceWindowsToInform(OnlineSOs.Messages.Maintenance.GetMaintenanceListServerMessage msg) {
            return base.Channel.GetMaintenanceWindowsToInform(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Maintenance.MaintenanceListServerReply> GetMaintenanceWindowsToInformAsync(OnlineSOs.Messages.Maintenance.GetMaintenanceListServerMessage msg) {
            return base.Channel.GetMaintenanceWindowsToInformAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WipeServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalBusinessServicesClient.IWipeServiceContract>, Transceivers.Online.HeimdalBusinessServicesClient.IWipeServiceContract {
        
        public WipeServiceContractClient() {
        }
        
        public WipeServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WipeServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WipeServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WipeServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply WipeElement(OnlineSOs.Messages.Wipe.WipeElementServerMessage msg) {
            return base.Channel.WipeElement(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> WipeElementAsync(OnlineSOs.Messages.Wipe.WipeElementServerMessage msg) {
            return base.Channel.WipeElementAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BootloadersServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalBusinessServicesClient.IBootloadersServiceContract>, Transceivers.Online.HeimdalBusinessServicesClient.IBootloadersServiceContract {
        
        public BootloadersServiceContractClient() {
        }
        
        public BootloadersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BootloadersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BootloadersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BootloadersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.BootloaderSO GetBootloaderByID(OnlineSOs.Messages.Downloaders.GetBootloaderByIDServerMessage msg) {
            return base.Channel.GetBootloaderByID(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.BootloaderSO> GetBootloaderByIDAsync(OnlineSOs.Messages.Downloaders.GetBootloaderByIDServerMessage msg) {
            return base.Channel.GetBootloaderByIDAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemotePDsServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalBusinessServicesClient.IRemotePDsServiceContract>, Transceivers.Online.HeimdalBusinessServicesClient.IRemotePDsServiceContract {
        
        public RemotePDsServiceContractClient() {
        }
        
        public RemotePDsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RemotePDsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RemotePDsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RemotePDsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public OnlineSOs.Replies.RemotePDs.GetRemotePDsRangeByTypeServerReply GetRemotePDsRangeByType(OnlineSOs.Messages.RemotePDs.GetRemotePDsRangeByTypeServerMessage msg) {
            return base.Channel.GetRemotePDsRangeByType(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.RemotePDs.GetRemotePDsRangeByTypeServerReply> GetRemotePDsRangeByTypeAsync(OnlineSOs.Messages.RemotePDs.GetRemotePDsRangeByTypeServerMessage msg) {
            return base.Channel.GetRemotePDsRangeByTypeAsync(msg);
        }

        public OnlineSOs.Replies.RemotePDs.GetRemotePDsSummaryByTypeServerReply GetRemotePDsSummaryByType(OnlineSOs.Messages.RemotePDs.GetRemotePDsSummaryByTypeServerMessage msg) {
            return base.Channel.GetRemotePDsSummaryByType(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.RemotePDs.GetRemotePDsSummaryByTypeServerReply> GetRemotePDsSummaryByTypeAsync(OnlineSOs.Messages.RemotePDs.GetRemotePDsSummaryByTypeServerMessage msg) {
            return base.Channel.GetRemotePDsSummaryByTypeAsync(msg);
        }

        public OnlineSOs.Entities.RemotePDSO GetRemotePDByID(OnlineSOs.Messages.RemotePDs.GetRemotePDByIDServerMessage msg) {
            return base.Channel.GetRemotePDByID(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.RemotePDSO> GetRemotePDByIDAsync(OnlineSOs.Messages.RemotePDs.GetRemotePDByIDServerMessage msg) {
            return base.Channel.GetRemotePDByIDAsync(msg);
        }
        
        public OnlineSOs.Entities.RemotePDSO CreateRemotePD(OnlineSOs.Messages.AAKeys.CreateRemotePDServerMessage msg) {
            return base.Channel.CreateRemotePD(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.RemotePDSO> CreateRemotePDAsync(OnlineSOs.Messages.AAKeys.CreateRemotePDServerMessage msg) {
            return base.Channel.CreateRemotePDAsync(msg);
        }
        
        public void DeleteRemotePD(OnlineSOs.Messages.Cylinders.DeleteRemotePDServerMessage msg) {
            base.Channel.DeleteRemotePD(msg);
        }
        
        public System.Threading.Tasks.Task DeleteRemotePDAsync(OnlineSOs.Messages.Cylinders.DeleteRemotePDServerMessage msg) {
            return base.Channel.DeleteRemotePDAsync(msg);
        }
        
        public int SetRemotePDField(OnlineSOs.Messages.RemotePDs.SetRemotePDFieldServerMessage msg) {
            return base.Channel.SetRemotePDField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetRemotePDFieldAsync(OnlineSOs.Messages.RemotePDs.SetRemotePDFieldServerMessage msg) {
            return base.Channel.SetRemotePDFieldAsync(msg);
        }
        
        public int CreateRemotePDsRange(OnlineSOs.Messages.RemotePDs.CreateRemotePDsRangeServerMessage msg) {
            return base.Channel.CreateRemotePDsRange(msg);
        }
        
        public System.Threading.Tasks.Task<int> CreateRemotePDsRangeAsync(OnlineSOs.Messages.RemotePDs.CreateRemotePDsRangeServerMessage msg) {
            return base.Channel.CreateRemotePDsRangeAsync(msg);
        }

        public OnlineSOs.Replies.RemotePDs.GetRemotePDsToProgramServerReply GetRemotePDToProgram(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg) {
            return base.Channel.GetRemotePDToProgram(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.RemotePDs.GetRemotePDsToProgramServerReply> GetRemotePDToProgramAsync(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg) {
            return base.Channel.GetRemotePDToProgramAsync(msg);
        }

        public OnlineSOs.Replies.RemotePDs.GetRemotePDsRangeBySystemServerReply GetRemotePDsRangeBySystem(OnlineSOs.Messages.RemotePDs.GetRemotePDsRangeBySystemServerMessage msg) {
            return base.Channel.GetRemotePDsRangeBySystem(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.RemotePDs.GetRemotePDsRangeBySystemServerReply> GetRemotePDsRangeBySystemAsync(OnlineSOs.Messages.RemotePDs.GetRemotePDsRangeBySystemServerMessage msg) {
            return base.Channel.GetRemotePDsRangeBySystemAsync(msg);
        }

        public OnlineSOs.Replies.Special.MulticommandServerReply ProgramRemotePD(OnlineSOs.Messages.RemotePDs.ProgramRemotePDServerMessage msg) {
            return base.Channel.ProgramRemotePD(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramRemotePDAsync(OnlineSOs.Messages.RemotePDs.ProgramRemotePDServerMessage msg) {
            return base.Channel.ProgramRemotePDAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BackupsServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalBusinessServicesClient.IBackupsServiceContract>, Transceivers.Online.HeimdalBusinessServicesClient.IBackupsServiceContract {
        
        public BackupsServiceContractClient() {
        }
        
        public BackupsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BackupsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BackupsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BackupsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Downloaders.GetBackupsInformationRangeByCYMENEXServerReply GetBackupsInformationRangeByCYMENEX(OnlineSOs.Messages.Backups.GetBackupsInformationRangeByCYMENEXServerMessage msg) {
            return base.Channel.GetBackupsInformationRangeByCYMENEX(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Downloaders.GetBackupsInformationRangeByCYMENEXServerReply> GetBackupsInformationRangeByCYMENEXAsync(OnlineSOs.Messages.Backups.GetBackupsInformationRangeByCYMENEXServerMessage msg) {
            return base.Channel.GetBackupsInformationRangeByCYMENEXAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply RequestManualBackup(OnlineSOs.Messages.Backups.RequestManualBackupServerMessage msg) {
            return base.Channel.RequestManualBackup(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> RequestManualBackupAsync(OnlineSOs.Messages.Backups.RequestManualBackupServerMessage msg) {
            return base.Channel.RequestManualBackupAsync(msg);
        }
        
        public OnlineSOs.Replies.Backups.GetBackupSystemsStatusByUserServerReply GetBackupRequestsSummary(OnlineSOs.Messages.Backups.BackupSystemsStatusByUserMessage msg) {
            return base.Channel.GetBackupRequestsSummary(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Backups.GetBackupSystemsStatusByUserServerReply> GetBackupRequestsSummaryAsync(OnlineSOs.Messages.Backups.BackupSystemsStatusByUserMessage msg) {
            return base.Channel.GetBackupRequestsSummaryAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply RequestRestoreBackup(OnlineSOs.Messages.Backups.RequestRestoreBackupServerMessage msg) {
            return base.Channel.RequestRestoreBackup(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> RequestRestoreBackupAsync(OnlineSOs.Messages.Backups.RequestRestoreBackupServerMessage msg) {
            return base.Channel.RequestRestoreBackupAsync(msg);
        }
        
        public void CleanManualRestoreRequests(OnlineSOs.Messages.Backups.CleanManualRestoreRequestsServerMessage msg) {
            base.Channel.CleanManualRestoreRequests(msg);
        }
        
        public System.Threading.Tasks.Task CleanManualRestoreRequestsAsync(OnlineSOs.Messages.Backups.CleanManualRestoreRequestsServerMessage msg) {
            return base.Channel.CleanManualRestoreRequestsAsync(msg);
        }

        public OnlineSOs.Replies.Backups.GetRestoringSystemInformationServerReply GetRestoringSystemInformation(OnlineSOs.Messages.Backups.GetRestoringSystemInformation msg) {
            return base.Channel.GetRestoringSystemInformation(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Backups.GetRestoringSystemInformationServerReply> GetRestoringSystemInformationAsync(OnlineSOs.Messages.Backups.GetRestoringSystemInformation msg) {
            return base.Channel.GetRestoringSystemInformationAsync(msg);
        }
        
        public int CancelRestoreSystemBackup(OnlineSOs.Messages.Backups.CancelRestoringSystemMessage msg) {
            return base.Channel.CancelRestoreSystemBackup(msg);
        }
        
        public System.Threading.Tasks.Task<int> CancelRestoreSystemBackupAsync(OnlineSOs.Messages.Backups.CancelRestoringSystemMessage msg) {
            return base.Channel.CancelRestoreSystemBackupAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DiagnosticsServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalBusinessServicesClient.IDiagnosticsServiceContract>, Transceivers.Online.HeimdalBusinessServicesClient.IDiagnosticsServiceContract {
        
        public DiagnosticsServiceContractClient() {
        }
        
        public DiagnosticsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DiagnosticsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DiagnosticsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DiagnosticsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetSIQFile(OnlineSOs.Messages.Diagnostics.GetSIQFileServerMessage msg) {
            return base.Channel.GetSIQFile(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetSIQFileAsync(OnlineSOs.Messages.Diagnostics.GetSIQFileServerMessage msg) {
            return base.Channel.GetSIQFileAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ExecuteProtectedCommand(OnlineSOs.Messages.Diagnostic.ExecuteProtectedCommandMessage msg) {
            return base.Channel.ExecuteProtectedCommand(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ExecuteProtectedCommandAsync(OnlineSOs.Messages.Diagnostic.ExecuteProtectedCommandMessage msg) {
            return base.Channel.ExecuteProtectedCommandAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CylinderGroupsServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalBusinessServicesClient.ICylinderGroupsServiceContract>, Transceivers.Online.HeimdalBusinessServicesClient.ICylinderGroupsServiceContract {
        
        public CylinderGroupsServiceContractClient() {
        }
        
        public CylinderGroupsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CylinderGroupsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CylinderGroupsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CylinderGroupsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.SystemCylinderGroupsSO GetCylinderGroupsRange(OnlineSOs.Messages.KeyGroups.GetGroupsRangeServerMessage msg) {
            return base.Channel.GetCylinderGroupsRange(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.SystemCylinderGroupsSO> GetCylinderGroupsRangeAsync(OnlineSOs.Messages.KeyGroups.GetGroupsRangeServerMessage msg) {
            return base.Channel.GetCylinderGroupsRangeAsync(msg);
        }
    }
}
