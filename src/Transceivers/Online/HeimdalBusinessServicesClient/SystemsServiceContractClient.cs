namespace Transceivers.Online.HeimdalBusinessServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SystemsServiceContractClient : System.ServiceModel.ClientBase<ISystemsServiceContract>, ISystemsServiceContract
    {
        /**
         * Constructor that uses the default endpoint configuration
         */
        public SystemsServiceContractClient() { }

        /**
         * Constructor that uses the endpoint configuration <endpointConfigurationName>
         */
        public SystemsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) { }
        
        public SystemsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public SystemsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { } 
        
        public SystemsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) { }
        
        public OnlineSOs.Replies.Systems.GetSystemsRangeByInstallationServerReply GetSystemsRangeByInstallation(OnlineSOs.Messages.Systems.GetSystemsRangeByInstallationServerMessage msg)
        {
            return base.Channel.GetSystemsRangeByInstallation(msg);
        }


        public System.Threading.Tasks.Task<OnlineSOs.Replies.Systems.GetSystemsRangeByInstallationServerReply> GetSystemsRangeByInstallationAsync(OnlineSOs.Messages.Systems.GetSystemsRangeByInstallationServerMessage msg)
        {
            return base.Channel.GetSystemsRangeByInstallationAsync(msg);
        }
        
        public OnlineSOs.RangeInformation<OnlineSOs.Entities.ViewSystemSo> GetSystemsRange(OnlineSOs.Messages.Systems.GetSystemsRangeServerMessage msg)
        {
            return base.Channel.GetSystemsRange(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.ViewSystemSo>> GetSystemsRangeAsync(OnlineSOs.Messages.Systems.GetSystemsRangeServerMessage msg)
        {
            return base.Channel.GetSystemsRangeAsync(msg);
        }
        
        
        public OnlineSOs.Entities.SystemSO GetSystemByID(OnlineSOs.Messages.Systems.GetSystemByIDServerMessage msg)
        {
            return base.Channel.GetSystemByID(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Entities.SystemSO> GetSystemByIDAsync(OnlineSOs.Messages.Systems.GetSystemByIDServerMessage msg)
        {
            return base.Channel.GetSystemByIDAsync(msg);
        }

        public OnlineSOs.Entities.SystemSO GetSystemByIDFromMarking(OnlineSOs.Messages.Systems.GetSystemByIDServerMessage msg)
        {
            return base.Channel.GetSystemByIDFromMarking(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.SystemSO> GetSystemByIDFromMarkingAsync(OnlineSOs.Messages.Systems.GetSystemByIDServerMessage msg)
        {
            return base.Channel.GetSystemByIDFromMarkingAsync(msg);
        }
        
        
        public int SetSystemField(OnlineSOs.Messages.Systems.SetSystemFieldServerMessage msg)
        {
            return base.Channel.SetSystemField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetSystemFieldAsync(OnlineSOs.Messages.Systems.SetSystemFieldServerMessage msg)
        {
            return base.Channel.SetSystemFieldAsync(msg);
        }
        
        
        public int SetSystemCreationInformation(OnlineSOs.Messages.Users.SetSystemCreationInformationServerMessage msg)
        {
            return base.Channel.SetSystemCreationInformation(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetSystemCreationInformationAsync(OnlineSOs.Messages.Users.SetSystemCreationInformationServerMessage msg)
        {
            return base.Channel.SetSystemCreationInformationAsync(msg);
        }
        
        
        public int SetSystemImage(OnlineSOs.Messages.Systems.SetSystemImageServerMessage msg)
        {
            return base.Channel.SetSystemImage(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetSystemImageAsync(OnlineSOs.Messages.Systems.SetSystemImageServerMessage msg)
        {
            return base.Channel.SetSystemImageAsync(msg);
        }
        
        
        public int SetSystemTimeZone(OnlineSOs.Messages.Users.SetSystemTimeZoneServerMessage msg)
        {
            return base.Channel.SetSystemTimeZone(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetSystemTimeZoneAsync(OnlineSOs.Messages.Users.SetSystemTimeZoneServerMessage msg)
        {
            return base.Channel.SetSystemTimeZoneAsync(msg);
        }
        
        
        public OnlineSOs.Replies.Special.MulticommandServerReply OpenSystem(OnlineSOs.Messages.System.OpenSystemServerMessage msg)
        {
            return base.Channel.OpenSystem(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> OpenSystemAsync(OnlineSOs.Messages.System.OpenSystemServerMessage msg)
        {
            return base.Channel.OpenSystemAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply OpenSystemByIDCard(OnlineSOs.Messages.System.OpenSystemByIDCardServerMessage msg)
        {
            return base.Channel.OpenSystemByIDCard(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> OpenSystemByIDCardAsync(OnlineSOs.Messages.System.OpenSystemByIDCardServerMessage msg)
        {
            return base.Channel.OpenSystemByIDCardAsync(msg);
        }

        public OnlineSOs.Replies.Special.MulticommandServerReply OpenSystemByOrder(OnlineSOs.Messages.System.OrderExternalIdServerMessage msg)
        {
            return base.Channel.OpenSystemByOrder(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> OpenSystemByOrderAsync(OnlineSOs.Messages.System.OrderExternalIdServerMessage msg)
        {
            return base.Channel.OpenSystemByOrderAsync(msg);
        }

        public OnlineSOs.Entities.SystemSO CloseSystem(OnlineSOs.Messages.System.CloseSystemServerMessage msg)
        {
            return base.Channel.CloseSystem(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.SystemSO> CloseSystemAsync(OnlineSOs.Messages.System.CloseSystemServerMessage msg)
        {
            return base.Channel.CloseSystemAsync(msg);
        }
        
        
        public bool ExistsSystemCYMENEX(OnlineSOs.Messages.System.ExistsSystemCYMENEXServerMessage msg)
        {
            return base.Channel.ExistsSystemCYMENEX(msg);
        }
        
        public System.Threading.Tasks.Task<bool> ExistsSystemCYMENEXAsync(OnlineSOs.Messages.System.ExistsSystemCYMENEXServerMessage msg)
        {
            return base.Channel.ExistsSystemCYMENEXAsync(msg);
        }
        
        
        public OnlineSOs.Replies.Special.MulticommandServerReply CreateSystem(OnlineSOs.Messages.System.CreateSystemServerMessage msg)
        {
            return base.Channel.CreateSystem(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateSystemAsync(OnlineSOs.Messages.System.CreateSystemServerMessage msg)
        {
            return base.Channel.CreateSystemAsync(msg);
        }
        
        
        public bool IsIDCardAlreadyAssigned(OnlineSOs.Messages.System.IsIDCardAlreadyAssignedServerMessage msg)
        {
            return base.Channel.IsIDCardAlreadyAssigned(msg);
        }
        
        public System.Threading.Tasks.Task<bool> IsIDCardAlreadyAssignedAsync(OnlineSOs.Messages.System.IsIDCardAlreadyAssignedServerMessage msg)
        {
            return base.Channel.IsIDCardAlreadyAssignedAsync(msg);
        }
        
       
        public OnlineSOs.Replies.Special.MulticommandServerReply GenerateNewPINCodeBatch(OnlineSOs.Messages.System.GenerateNewPINCodeBatchServerMessage msg)
        {
            return base.Channel.GenerateNewPINCodeBatch(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GenerateNewPINCodeBatchAsync(OnlineSOs.Messages.System.GenerateNewPINCodeBatchServerMessage msg)
        {
            return base.Channel.GenerateNewPINCodeBatchAsync(msg);
        }
        
        public OnlineSOs.Replies.System.GetUsersWorkingWithSystemInformationServerReply GetUsersWorkingWithSystemInformation(OnlineSOs.Messages.System.GetUsersWorkingWithSystemInformationServerMessage msg)
        {
            return base.Channel.GetUsersWorkingWithSystemInformation(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.System.GetUsersWorkingWithSystemInformationServerReply> GetUsersWorkingWithSystemInformationAsync(OnlineSOs.Messages.System.GetUsersWorkingWithSystemInformationServerMessage msg)
        {
            return base.Channel.GetUsersWorkingWithSystemInformationAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply DeleteSystem(OnlineSOs.Messages.System.DeleteSystemServerMessage msg)
        {
            return base.Channel.DeleteSystem(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteSystemAsync(OnlineSOs.Messages.System.DeleteSystemServerMessage msg)
        {
            return base.Channel.DeleteSystemAsync(msg);
        }
        
        public OnlineSOs.Misc.Systems.SearchMarkingsResultsSO SearchMarkingsInSystems(OnlineSOs.Messages.System.SearchMarkingsServerMessage msg)
        {
            return base.Channel.SearchMarkingsInSystems(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Misc.Systems.SearchMarkingsResultsSO> SearchMarkingsInSystemsAsync(OnlineSOs.Messages.System.SearchMarkingsServerMessage msg)
        {
            return base.Channel.SearchMarkingsInSystemsAsync(msg);
        }
        
        public void SetCardVersion(OnlineSOs.SecureServerMessages.SetCardVersionMessage msg)
        {
            base.Channel.SetCardVersion(msg);
        }
        
        public System.Threading.Tasks.Task SetCardVersionAsync(OnlineSOs.SecureServerMessages.SetCardVersionMessage msg)
        {
            return base.Channel.SetCardVersionAsync(msg);
        }
        
        public OnlineSOs.SecureServerMessages.CardInfoMessage GetCardInfo(OnlineSOs.SecureServerMessages.GetCardInfoMessage msg)
        {
            return base.Channel.GetCardInfo(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.SecureServerMessages.CardInfoMessage> GetCardInfoAsync(OnlineSOs.SecureServerMessages.GetCardInfoMessage msg)
        {
            return base.Channel.GetCardInfoAsync(msg);
        }
        
        public Optional.Option<OnlineSOs.Replies.Special.MulticommandServerReply> StopProcessing(OnlineSOs.Messages.System.SystemIdentificationMessage msg)
        {
            return base.Channel.StopProcessing(msg);
        }
        
        public System.Threading.Tasks.Task<Optional.Option<OnlineSOs.Replies.Special.MulticommandServerReply>> StopProcessingAsync(OnlineSOs.Messages.System.SystemIdentificationMessage msg)
        {
            return base.Channel.StopProcessingAsync(msg);
        }

        public Optional.Option<OnlineSOs.Entities.PublishingRequestSO> GetPublishingResult(OnlineSOs.Messages.System.GetPublishingRequestByIdMessage msg)
        {
            return base.Channel.GetPublishingResult(msg);
        }

        public System.Threading.Tasks.Task<Optional.Option<OnlineSOs.Entities.PublishingRequestSO>> GetPublishingResultAsync(OnlineSOs.Messages.System.GetPublishingRequestByIdMessage msg)
        {
            return base.Channel.GetPublishingResultAsync(msg);
        }

        public Optional.Option<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteCustomerData(OnlineSOs.Messages.System.SystemIdentificationMessage msg)
        {
            return base.Channel.DeleteCustomerData(msg);
        }

        public System.Threading.Tasks.Task<Optional.Option<OnlineSOs.Replies.Special.MulticommandServerReply>> DeleteCustomerDataAsync(OnlineSOs.Messages.System.SystemIdentificationMessage msg)
        {
            return base.Channel.DeleteCustomerDataAsync(msg);
        }
    }
}
