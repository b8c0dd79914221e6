#pragma warning disable 1591

namespace Transceivers.Online.HeimdalBusinessServicesClient {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IBackupsServiceContract")]
    public interface IBackupsServiceContract {
        
        // CODEGEN: Generating message contract since the wrapper name (GetBackupsInformationRangeByCYMENEXServerMessage) of message GetBackupsInformationRangeByCYMENEXServerMessage does not match the default value (GetBackupsInformationRangeByCYMENEX)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/GetBackupsInformationRangeByCYMENEX", ReplyAction="http://tempuri.org/IBackupsServiceContract/GetBackupsInformationRangeByCYMENEXRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBackupsServiceContract/GetBackupsInformationRangeByCYMENEXHeimdalS" +
            "ervicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Downloaders.GetBackupsInformationRangeByCYMENEXServerReply GetBackupsInformationRangeByCYMENEX(OnlineSOs.Messages.Backups.GetBackupsInformationRangeByCYMENEXServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/GetBackupsInformationRangeByCYMENEX", ReplyAction="http://tempuri.org/IBackupsServiceContract/GetBackupsInformationRangeByCYMENEXRespon" +
            "se")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Downloaders.GetBackupsInformationRangeByCYMENEXServerReply> GetBackupsInformationRangeByCYMENEXAsync(OnlineSOs.Messages.Backups.GetBackupsInformationRangeByCYMENEXServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (RequestManualBackupServerMessage) of message RequestManualBackupServerMessage does not match the default value (RequestManualBackup)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/RequestManualBackup", ReplyAction="http://tempuri.org/IBackupsServiceContract/RequestManualBackupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBackupsServiceContract/RequestManualBackupHeimdalServicesF" +
            "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply RequestManualBackup(OnlineSOs.Messages.Backups.RequestManualBackupServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/RequestManualBackup", ReplyAction="http://tempuri.org/IBackupsServiceContract/RequestManualBackupResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> RequestManualBackupAsync(OnlineSOs.Messages.Backups.RequestManualBackupServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (BackupSystemsStatusByUserMessage) of message BackupSystemsStatusByUserMessage does not match the default value (GetBackupRequestsSummary)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/GetBackupRequestsSummary", ReplyAction="http://tempuri.org/IBackupsServiceContract/GetBackupRequestsSummaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBackupsServiceContract/GetBackupRequestsSummaryHeimdalServicesF" +
            "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Backups.GetBackupSystemsStatusByUserServerReply GetBackupRequestsSummary(OnlineSOs.Messages.Backups.BackupSystemsStatusByUserMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/GetBackupRequestsSummary", ReplyAction="http://tempuri.org/IBackupsServiceContract/GetBackupRequestsSummaryResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Backups.GetBackupSystemsStatusByUserServerReply> GetBackupRequestsSummaryAsync(OnlineSOs.Messages.Backups.BackupSystemsStatusByUserMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (RequestRestoreBackupServerMessage) of message RequestRestoreBackupServerMessage does not match the default value (RequestRestoreBackup)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/RequestRestoreBackup", ReplyAction="http://tempuri.org/IBackupsServiceContract/RequestRestoreBackupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBackupsServiceContract/RequestRestoreBackupHeimdalServicesFa" +
            "ultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply RequestRestoreBackup(OnlineSOs.Messages.Backups.RequestRestoreBackupServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/RequestRestoreBackup", ReplyAction="http://tempuri.org/IBackupsServiceContract/RequestRestoreBackupResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> RequestRestoreBackupAsync(OnlineSOs.Messages.Backups.RequestRestoreBackupServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (CleanManualRestoreRequestsServerMessage) of message CleanManualRestoreRequestsServerMessage does not match the default value (CleanManualRestoreRequests)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/CleanManualRestoreRequests", ReplyAction="http://tempuri.org/IBackupsServiceContract/CleanManualRestoreRequestsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBackupsServiceContract/CleanManualRestoreRequestsHeimdalSe" +
            "rvicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void CleanManualRestoreRequests(OnlineSOs.Messages.Backups.CleanManualRestoreRequestsServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/CleanManualRestoreRequests", ReplyAction="http://tempuri.org/IBackupsServiceContract/CleanManualRestoreRequestsResponse")]
        System.Threading.Tasks.Task CleanManualRestoreRequestsAsync(OnlineSOs.Messages.Backups.CleanManualRestoreRequestsServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/GetRestoringSystemInformation", ReplyAction="http://tempuri.org/IBackupsServiceContract/GetRestoringSystemInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBackupsServiceContract/GetRestoringSystemInformationHeimd" +
            "alServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Backups.GetRestoringSystemInformationServerReply GetRestoringSystemInformation(OnlineSOs.Messages.Backups.GetRestoringSystemInformation msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/GetRestoringSystemInformation", ReplyAction="http://tempuri.org/IBackupsServiceContract/GetRestoringSystemInformationResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Backups.GetRestoringSystemInformationServerReply> GetRestoringSystemInformationAsync(OnlineSOs.Messages.Backups.GetRestoringSystemInformation msg);
        
        // CODEGEN: Generating message contract since the wrapper name (CancelRestoringSystemMessage) of message CancelRestoringSystemMessage does not match the default value (CancelRestoreSystemBackup)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/CancelRestoreSystemBackup", ReplyAction="http://tempuri.org/IBackupsServiceContract/CancelRestoreSystemBackupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBackupsServiceContract/CancelRestoreSystemBackupHeimd" +
            "alServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int CancelRestoreSystemBackup(OnlineSOs.Messages.Backups.CancelRestoringSystemMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBackupsServiceContract/CancelRestoreSystemBackup", ReplyAction="http://tempuri.org/IBackupsServiceContract/CancelRestoreSystemBackupResponse")]
        System.Threading.Tasks.Task<int> CancelRestoreSystemBackupAsync(OnlineSOs.Messages.Backups.CancelRestoringSystemMessage msg);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IBootloadersServiceContract")]
    public interface IBootloadersServiceContract {
        
        // CODEGEN: Generating message contract since the wrapper name (GetBootloaderByIDServerMessage) of message GetBootloaderByIDServerMessage does not match the default value (GetBootloaderByID)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBootloadersServiceContract/GetBootloaderByID", ReplyAction="http://tempuri.org/IBootloadersServiceContract/GetBootloaderByIDRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBootloadersServiceContract/GetBootloaderByIDHeimdalSer" +
            "vicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.BootloaderSO GetBootloaderByID(OnlineSOs.Messages.Downloaders.GetBootloaderByIDServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBootloadersServiceContract/GetBootloaderByID", ReplyAction="http://tempuri.org/IBootloadersServiceContract/GetBootloaderByIDRespons" +
            "e")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.BootloaderSO> GetBootloaderByIDAsync(OnlineSOs.Messages.Downloaders.GetBootloaderByIDServerMessage msg);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IBrandingCodesServiceContract")]
    public interface IBrandingCodesServiceContract {
        
        // CODEGEN: Generating message contract since the wrapper name (GetBrandingCodeByCodeServerMessage) of message GetBrandingCodeByCodeServerMessage does not match the default value (GetBrandingCodeByCode)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrandingCodesServiceContract/GetBrandingCodeByCode", ReplyAction="http://tempuri.org/IBrandingCodesServiceContract/GetBrandingCodeByCodeRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBrandingCodesServiceContract/GetBrandingCodeByCodeHeim" +
            "dalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.SubEntities.System.BrandingCodeSO GetBrandingCodeByCode(OnlineSOs.Messages.BrandingCode.GetBrandingCodeByCodeServerMessage code);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBrandingCodesServiceContract/GetBrandingCodeByCode", ReplyAction="http://tempuri.org/IBrandingCodesServiceContract/GetBrandingCodeByCodeRespon" +
            "se")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.SubEntities.System.BrandingCodeSO> GetBrandingCodeByCodeAsync(OnlineSOs.Messages.BrandingCode.GetBrandingCodeByCodeServerMessage code);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IBusinessMulticommandServiceContract")]
    public interface IBusinessMulticommandServiceContract {
        
        // CODEGEN: Generating message contract since the wrapper name (MulticommandServerMessage) of message MulticommandServerMessage does not match the default value (SendMulticommandResults)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBusinessMulticommandServiceContract/SendMulticommandResults", ReplyAction="http://tempuri.org/IBusinessMulticommandServiceContract/SendMulticommandRe" +
            "sultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IBusinessMulticommandServiceContract/SendMulticommandR" +
            "esultsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply SendMulticommandResults(OnlineSOs.Messages.Special.MulticommandServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBusinessMulticommandServiceContract/SendMulticommandResults", ReplyAction="http://tempuri.org/IBusinessMulticommandServiceContract/SendMulticommandRe" +
            "sultsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> SendMulticommandResultsAsync(OnlineSOs.Messages.Special.MulticommandServerMessage msg);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.ICKeysServiceContract")]
    public interface ICKeysServiceContract {
        
        // CODEGEN: Generating message contract since the wrapper name (GetCKeysRangeBySystemServerMessage) of message GetCKeysRangeBySystemServerMessage does not match the default value (GetCKeysRangeBySystem)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeysRangeBySystem", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeysRangeBySystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/GetCKeysRangeBySystemHeimdalServices" +
            "FaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.CKeys.GetCKeysRangeBySystemServerReply GetCKeysRangeBySystem(OnlineSOs.Messages.CKeys.GetCKeysRangeBySystemServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeysRangeBySystem", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeysRangeBySystemResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.CKeys.GetCKeysRangeBySystemServerReply> GetCKeysRangeBySystemAsync(OnlineSOs.Messages.CKeys.GetCKeysRangeBySystemServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCKeyByIDServerMessage) of message GetCKeyByIDServerMessage does not match the default value (GetCKeyByID)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeyByID", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeyByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/GetCKeyByIDHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.CKeySO GetCKeyByID(OnlineSOs.Messages.CKeys.GetCKeyByIDServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeyByID", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeyByIDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.CKeySO> GetCKeyByIDAsync(OnlineSOs.Messages.CKeys.GetCKeyByIDServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCKeyPositionServerMessage) of message GetCKeyPositionServerMessage does not match the default value (GetCKeyPosition)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeyPosition", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeyPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/GetCKeyPositionHeimdalServicesFault" +
            "Fault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int GetCKeyPosition(OnlineSOs.Messages.CKeys.GetCKeyPositionServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeyPosition", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeyPositionResponse")]
        System.Threading.Tasks.Task<int> GetCKeyPositionAsync(OnlineSOs.Messages.CKeys.GetCKeyPositionServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (SetCKeyFieldServerMessage) of message SetCKeyFieldServerMessage does not match the default value (SetCKeyField)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/SetCKeyField", ReplyAction="http://tempuri.org/ICKeysServiceContract/SetCKeyFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/SetCKeyFieldHeimdalServicesFaultFau" +
            "lt", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetCKeyField(OnlineSOs.Messages.CKeys.SetCKeyFieldServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/SetCKeyField", ReplyAction="http://tempuri.org/ICKeysServiceContract/SetCKeyFieldResponse")]
        System.Threading.Tasks.Task<int> SetCKeyFieldAsync(OnlineSOs.Messages.CKeys.SetCKeyFieldServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateCKeyServerMessage) of message CreateCKeyServerMessage does not match the default value (CreateNormalCKey)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/CreateNormalCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/CreateNormalCKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/CreateNormalCKeyHeimdalServicesFaul" +
            "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.CKeySO CreateNormalCKey(OnlineSOs.Messages.CKeys.CreateCKeyServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/CreateNormalCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/CreateNormalCKeyResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.CKeySO> CreateNormalCKeyAsync(OnlineSOs.Messages.CKeys.CreateCKeyServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateCKeysRangeServerMessage) of message CreateCKeysRangeServerMessage does not match the default value (CreateCKeysRange)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/CreateCKeysRange", ReplyAction="http://tempuri.org/ICKeysServiceContract/CreateCKeysRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/CreateCKeysRangeHeimdalServicesFault" +
            "Fault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int CreateCKeysRange(OnlineSOs.Messages.CKeys.CreateCKeysRangeServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/CreateCKeysRange", ReplyAction="http://tempuri.org/ICKeysServiceContract/CreateCKeysRangeResponse")]
        System.Threading.Tasks.Task<int> CreateCKeysRangeAsync(OnlineSOs.Messages.CKeys.CreateCKeysRangeServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteCKeyServerMessage) of message DeleteCKeyServerMessage does not match the default value (DeleteCKey)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/DeleteCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/DeleteCKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/DeleteCKeyHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void DeleteCKey(OnlineSOs.Messages.Cylinders.DeleteCKeyServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/DeleteCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/DeleteCKeyResponse")]
        System.Threading.Tasks.Task DeleteCKeyAsync(OnlineSOs.Messages.Cylinders.DeleteCKeyServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateCKeyServerMessage) of message CreateCKeyServerMessage does not match the default value (CreateSubMasterCKey)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/CreateSubMasterCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/CreateSubMasterCKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/CreateSubMasterCKeyHeimdalServic" +
            "esFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.CKeySO CreateSubMasterCKey(OnlineSOs.Messages.CKeys.CreateCKeyServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/CreateSubMasterCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/CreateSubMasterCKeyResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.CKeySO> CreateSubMasterCKeyAsync(OnlineSOs.Messages.CKeys.CreateCKeyServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (ProgramCKeyServerMessage) of message ProgramCKeyServerMessage does not match the default value (ProgramCKey)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/ProgramCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/ProgramCKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/ProgramCKeyHeimdalServicesFaultFa" +
            "ult", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply ProgramCKey(OnlineSOs.Messages.CKeys.ProgramCKeyServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/ProgramCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/ProgramCKeyResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramCKeyAsync(OnlineSOs.Messages.CKeys.ProgramCKeyServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (GetElementsToProgramServerMessage) of message GetElementsToProgramServerMessage does not match the default value (GetCKeysToProgram)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeysToProgram", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeysToProgramResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/GetCKeysToProgramHeimdalService" +
            "sFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.ElectronicKeys.GetCKeysToProgramServerReply GetCKeysToProgram(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeysToProgram", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeysToProgramResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicKeys.GetCKeysToProgramServerReply> GetCKeysToProgramAsync(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateMasterCKeyServerMessage) of message CreateMasterCKeyServerMessage does not match the default value (CreateMasterCKey)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/CreateMasterCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/CreateMasterCKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/CreateMasterCKeyHeimdalServicesFau" +
            "ltFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply CreateMasterCKey(OnlineSOs.Messages.CKeys.CreateMasterCKeyServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/CreateMasterCKey", ReplyAction="http://tempuri.org/ICKeysServiceContract/CreateMasterCKeyResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateMasterCKeyAsync(OnlineSOs.Messages.CKeys.CreateMasterCKeyServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (CKeyListPINPUKServerMessage) of message CKeyListPINPUKServerMessage does not match the default value (ListPINPUK)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/ListPINPUK", ReplyAction="http://tempuri.org/ICKeysServiceContract/ListPINPUKResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/ListPINPUKHeimdalServicesFaultFa" +
            "ult", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply ListPINPUK(OnlineSOs.Messages.CKeys.CKeyListPINPUKServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/ListPINPUK", ReplyAction="http://tempuri.org/ICKeysServiceContract/ListPINPUKResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ListPINPUKAsync(OnlineSOs.Messages.CKeys.CKeyListPINPUKServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCKeysIDRangeBySystemServerMessage) of message GetCKeysIDRangeBySystemServerMessage does not match the default value (GetCKeysIDRangeBySystem)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeysIDRangeBySystem", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeysIDRangeBySystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICKeysServiceContract/GetCKeysIDRangeBySystemHeimdalSe" +
            "rvicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.CKeys.GetCKeysIDRangeBySystemServerReply GetCKeysIDRangeBySystem(OnlineSOs.Messages.CKeys.GetCKeysIDRangeBySystemServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKeysServiceContract/GetCKeysIDRangeBySystem", ReplyAction="http://tempuri.org/ICKeysServiceContract/GetCKeysIDRangeBySystemResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.CKeys.GetCKeysIDRangeBySystemServerReply> GetCKeysIDRangeBySystemAsync(OnlineSOs.Messages.CKeys.GetCKeysIDRangeBySystemServerMessage msg);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IConfigurationServiceContract")]
    public interface IConfigurationServiceContract {
        
        // CODEGEN: Generating message contract since the wrapper name (GetConfigurationDataEmailServerMessage) of message GetConfigurationDataEmailServerMessage does not match the default value (GetEmailServerConfiguration)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationServiceContract/GetEmailServerConfiguration", ReplyAction="http://tempuri.org/IConfigurationServiceContract/GetEmailServerConfigurati" +
            "onResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IConfigurationServiceContract/GetEmailServerConfigur" +
            "ationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ConfigurationEmailServerSO GetEmailServerConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataEmailServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationServiceContract/GetEmailServerConfiguration", ReplyAction="http://tempuri.org/IConfigurationServiceContract/GetEmailServerConfigurati" +
            "onResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationEmailServerSO> GetEmailServerConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataEmailServerMessage msg);
        
        // CODEGEN: Generating message contract since the wrapper name (GetConfigurationDataPreselectedElectronicProductsServerMessage) of message GetConfigurationDataPreselectedElectronicProductsServerMessage does not match the default value (GetPreselectedElectronicProductsConfiguration)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationServiceContract/GetPreselectedElectronicProduct" +
            "sConfiguration", ReplyAction="http://tempuri.org/IConfigurationServiceContract/GetPreselectedElectronicProductsConfigur" +
            "ationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IConfigurationServiceContract/GetPreselectedElectron" +
            "icProductsConfigurationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ConfigurationPreselectedElectronicProductsSO GetPreselectedElectronicProductsConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataPreselectedElectronicProductsServerMessage msg);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationServiceContract/GetPreselectedElectronicProduct" +
            "sConfiguration", ReplyAction="http://tempuri.org/IConfigurationServiceContract/GetPreselectedElectronicProductsConfigur" +
            "ationResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationPreselectedElectronicProductsSO> GetPreselectedElectronicProductsConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataPreselectedElectronicProductsServerMessage msg);
    }
}

#pragma warning restore 1591
