namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    using OnlineSOs.Replies.AAKeys;
    using OnlineSOs.Replies.Special;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorAAKeysServiceContractClient : System.ServiceModel.ClientBase<IAdministratorAAKeysServiceContract>, IAdministratorAAKeysServiceContract {
        
        public AdministratorAAKeysServiceContractClient() {
        }
        
        public AdministratorAAKeysServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorAAKeysServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorAAKeysServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorAAKeysServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.AAKeys.GetKeysRangeByInstallationServerReply GetKeysRangeByInstallation(OnlineSOs.Messages.AAKeys.GetKeysRangeByInstallationServerMessage msg) {
            return base.Channel.GetKeysRangeByInstallation(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.AAKeys.GetKeysRangeByInstallationServerReply> GetKeysRangeByInstallationAsync(OnlineSOs.Messages.AAKeys.GetKeysRangeByInstallationServerMessage msg) {
            return base.Channel.GetKeysRangeByInstallationAsync(msg);
        }
        
        public int SetAAKeyField(OnlineSOs.Messages.AAKeys.SetAAKeyFieldServerMessage msg) {
            return base.Channel.SetAAKeyField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetAAKeyFieldAsync(OnlineSOs.Messages.AAKeys.SetAAKeyFieldServerMessage msg) {
            return base.Channel.SetAAKeyFieldAsync(msg);
        }
        
        public OnlineSOs.Entities.AAKeySO CreateAAKey(OnlineSOs.Messages.AAKeys.CreateAAKeyServerMessage msg) {
            return base.Channel.CreateAAKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.AAKeySO> CreateAAKeyAsync(OnlineSOs.Messages.AAKeys.CreateAAKeyServerMessage msg) {
            return base.Channel.CreateAAKeyAsync(msg);
        }
        
        public OnlineSOs.Entities.AAKeySO CreateRKey(OnlineSOs.Messages.AAKeys.CreateRKeyServerMessage msg) {
            return base.Channel.CreateRKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.AAKeySO> CreateRKeyAsync(OnlineSOs.Messages.AAKeys.CreateRKeyServerMessage msg) {
            return base.Channel.CreateRKeyAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply DeleteAAKey(OnlineSOs.Messages.AAKeys.DeleteAAKeyServerMessage msg) {
            return base.Channel.DeleteAAKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteAAKeyAsync(OnlineSOs.Messages.AAKeys.DeleteAAKeyServerMessage msg) {
            return base.Channel.DeleteAAKeyAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply DeleteRKey(OnlineSOs.Messages.AAKeys.DeleteRKeyServerMessage msg) {
            return base.Channel.DeleteRKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteRKeyAsync(OnlineSOs.Messages.AAKeys.DeleteRKeyServerMessage msg) {
            return base.Channel.DeleteRKeyAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ProgramAAKey(OnlineSOs.Messages.AAKeys.ProgramAAKeyServerMessage msg) {
            return base.Channel.ProgramAAKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramAAKeyAsync(OnlineSOs.Messages.AAKeys.ProgramAAKeyServerMessage msg) {
            return base.Channel.ProgramAAKeyAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ProgramRKey(OnlineSOs.Messages.AAKeys.ProgramRKeyServerMessage msg) {
            return base.Channel.ProgramRKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramRKeyAsync(OnlineSOs.Messages.AAKeys.ProgramRKeyServerMessage msg) {
            return base.Channel.ProgramRKeyAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetPINPUKInformation(OnlineSOs.Messages.AAKeys.GetPINPUKKeyServerMessage msg) {
            return base.Channel.GetPINPUKInformation(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetPINPUKInformationAsync(OnlineSOs.Messages.AAKeys.GetPINPUKKeyServerMessage msg) {
            return base.Channel.GetPINPUKInformationAsync(msg);
        }

        public OnlineSOs.Replies.Special.MulticommandServerReply ListPINPUK(OnlineSOs.Messages.AAKeys.ListPINPUKServerMessage msg) {
            return base.Channel.ListPINPUK(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ListPINPUKAsync(OnlineSOs.Messages.AAKeys.ListPINPUKServerMessage msg) {
            return base.Channel.ListPINPUKAsync(msg);
        }

        public OnlineSOs.Replies.Special.MulticommandServerReply ChangePIN(OnlineSOs.Messages.AAKeys.ChangePINServerMessage msg) {
            return base.Channel.ChangePIN(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ChangePINAsync(OnlineSOs.Messages.AAKeys.ChangePINServerMessage msg) {
            return base.Channel.ChangePINAsync(msg);
        }
        
        public void ValidateMasterAAKeyReplacementOTP(OnlineSOs.Messages.AAKeys.ValidateMasterAAKeyReplacementOTPServerMessage msg) {
            base.Channel.ValidateMasterAAKeyReplacementOTP(msg);
        }
        
        public System.Threading.Tasks.Task ValidateMasterAAKeyReplacementOTPAsync(OnlineSOs.Messages.AAKeys.ValidateMasterAAKeyReplacementOTPServerMessage msg) {
            return base.Channel.ValidateMasterAAKeyReplacementOTPAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ProgramMasterAAReplacementKey(OnlineSOs.Messages.AAKeys.ProgramReplacementKeyServerMessage msg) {
            return base.Channel.ProgramMasterAAReplacementKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramMasterAAReplacementKeyAsync(OnlineSOs.Messages.AAKeys.ProgramReplacementKeyServerMessage msg) {
            return base.Channel.ProgramMasterAAReplacementKeyAsync(msg);
        }
        
        public void ValidatePaperKeys(OnlineSOs.Messages.SecurityTokens.ValidatePaperKeysServerMessage msg) {
            base.Channel.ValidatePaperKeys(msg);
        }
        
        public System.Threading.Tasks.Task ValidatePaperKeysAsync(OnlineSOs.Messages.SecurityTokens.ValidatePaperKeysServerMessage msg) {
            return base.Channel.ValidatePaperKeysAsync(msg);
        }
        
        public void ValidatePaperKeysOTP(OnlineSOs.Messages.SecurityTokens.ValidatePaperKeysOTPServerMessage msg) {
            base.Channel.ValidatePaperKeysOTP(msg);
        }
        
        public System.Threading.Tasks.Task ValidatePaperKeysOTPAsync(OnlineSOs.Messages.SecurityTokens.ValidatePaperKeysOTPServerMessage msg) {
            return base.Channel.ValidatePaperKeysOTPAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ProgramReplacementKeyForPaperKeys(OnlineSOs.Messages.AAKeys.ProgramReplacementKeyForPaperKeysServerMessage msg) {
            return base.Channel.ProgramReplacementKeyForPaperKeys(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramReplacementKeyForPaperKeysAsync(OnlineSOs.Messages.AAKeys.ProgramReplacementKeyForPaperKeysServerMessage msg) {
            return base.Channel.ProgramReplacementKeyForPaperKeysAsync(msg);
        }
    }
}
