namespace Transceivers.Online.HeimdalAdministratorServicesClient
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;

    using OnlineSOs.Entities;
    using OnlineSOs.Faults;
    using OnlineSOs.Messages.AAKeys;
    using OnlineSOs.Messages.SecurityTokens;
    using OnlineSOs.Replies.AAKeys;
    using OnlineSOs.Replies.Special;

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "HeimdalAdministratorServicesClient.IAdministratorAAKeysServiceContract")]
    public interface IAdministratorAAKeysServiceContract
    {
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetKeysRangeByInstallation", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetKeysRangeByInstallationResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetKeysRangeByInstallationHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        GetKeysRangeByInstallationServerReply GetKeysRangeByInstallation(GetKeysRangeByInstallationServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetKeysRangeByInstallation", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetKeysRangeByInstallationResponse")]
        Task<GetKeysRangeByInstallationServerReply> GetKeysRangeByInstallationAsync(GetKeysRangeByInstallationServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/SetAAKeyField", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/SetAAKeyFieldResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/SetAAKeyFieldHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetAAKeyField(SetAAKeyFieldServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/SetAAKeyField", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/SetAAKeyFieldResponse")]
        Task<int> SetAAKeyFieldAsync(SetAAKeyFieldServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateAAKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateAAKeyResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateAAKeyHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        AAKeySO CreateAAKey(CreateAAKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateAAKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateAAKeyResponse")]
        Task<AAKeySO> CreateAAKeyAsync(CreateAAKeyServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateRKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateRKeyResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateRKeyHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        AAKeySO CreateRKey(CreateRKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateRKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/CreateRKeyResponse")]
        Task<AAKeySO> CreateRKeyAsync(CreateRKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteAAKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteAAKeyResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteAAKeyHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply DeleteAAKey(DeleteAAKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteAAKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteAAKeyResponse")]
        Task<MulticommandServerReply> DeleteAAKeyAsync(DeleteAAKeyServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteRKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteRKeyResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteRKeyHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply DeleteRKey(DeleteRKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteRKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/DeleteRKeyResponse")]
        Task<MulticommandServerReply> DeleteRKeyAsync(DeleteRKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramAAKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramAAKeyResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramAAKeyHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply ProgramAAKey(ProgramAAKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramAAKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramAAKeyResponse")]
        Task<MulticommandServerReply> ProgramAAKeyAsync(ProgramAAKeyServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramRKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramRKeyResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramRKeyHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply ProgramRKey(ProgramRKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramRKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramRKeyResponse")]
        Task<MulticommandServerReply> ProgramRKeyAsync(ProgramRKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetPINPUKInformation", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetPINPUKInformationResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetPINPUKInformationHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply GetPINPUKInformation(GetPINPUKKeyServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetPINPUKInformation", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/GetPINPUKInformationResponse")]
        Task<MulticommandServerReply> GetPINPUKInformationAsync(GetPINPUKKeyServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ListPINPUK", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ListPINPUKResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ListPINPUKHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply ListPINPUK(ListPINPUKServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ListPINPUK", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ListPINPUKResponse")]
        Task<MulticommandServerReply> ListPINPUKAsync(ListPINPUKServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ChangePIN", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ChangePINResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ChangePINHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply ChangePIN(ChangePINServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ChangePIN", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ChangePINResponse")]
        Task<MulticommandServerReply> ChangePINAsync(ChangePINServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidateMasterAAKeyReplacementOTP", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidateMasterAAKeyReplacementOTPResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidateMasterAAKeyReplacementOTPHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void ValidateMasterAAKeyReplacementOTP(ValidateMasterAAKeyReplacementOTPServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidateMasterAAKeyReplacementOTP", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidateMasterAAKeyReplacementOTPResponse")]
        Task ValidateMasterAAKeyReplacementOTPAsync(ValidateMasterAAKeyReplacementOTPServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramMasterAAReplacementKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramMasterAAReplacementKeyResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramMasterAAReplacementKeyHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply ProgramMasterAAReplacementKey(ProgramReplacementKeyServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramMasterAAReplacementKey", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramMasterAAReplacementKeyResponse")]
        Task<MulticommandServerReply> ProgramMasterAAReplacementKeyAsync(ProgramReplacementKeyServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeys", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeysResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeysHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void ValidatePaperKeys(ValidatePaperKeysServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeys", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeysResponse")]
        Task ValidatePaperKeysAsync(ValidatePaperKeysServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeysOTP", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeysOTPResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeysOTPHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void ValidatePaperKeysOTP(ValidatePaperKeysOTPServerMessage msg);
        
        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeysOTP", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ValidatePaperKeysOTPResponse")]
        Task ValidatePaperKeysOTPAsync(ValidatePaperKeysOTPServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramReplacementKeyForPaperKeys", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramReplacementKeyForPaperKeysResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramReplacementKeyForPaperKeysHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply ProgramReplacementKeyForPaperKeys(ProgramReplacementKeyForPaperKeysServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramReplacementKeyForPaperKeys", ReplyAction = "http://tempuri.org/IAdministratorAAKeysServiceContract/ProgramReplacementKeyForPaperKeysResponse")]
        Task<MulticommandServerReply> ProgramReplacementKeyForPaperKeysAsync(ProgramReplacementKeyForPaperKeysServerMessage msg);
    }
}
