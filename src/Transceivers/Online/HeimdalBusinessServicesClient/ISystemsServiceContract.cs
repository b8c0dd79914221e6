namespace Transceivers.Online.HeimdalBusinessServicesClient
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
  [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.ISystemsServiceContract")]
  public interface ISystemsServiceContract
  {
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetSystemsRangeByInstallation", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetSystemsRangeByInstallationResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/GetSystemsRangeByInstallationHeimdalServi" +
        "cesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Replies.Systems.GetSystemsRangeByInstallationServerReply GetSystemsRangeByInstallation(OnlineSOs.Messages.Systems.GetSystemsRangeByInstallationServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetSystemsRangeByInstallation", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetSystemsRangeByInstallationResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Replies.Systems.GetSystemsRangeByInstallationServerReply> GetSystemsRangeByInstallationAsync(OnlineSOs.Messages.Systems.GetSystemsRangeByInstallationServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetSystemsRange", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetSystemsRangeResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/GetSystemsRangeHeimdalServicesFaultFaul" +
        "t", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.RangeInformation<OnlineSOs.Entities.ViewSystemSo> GetSystemsRange(OnlineSOs.Messages.Systems.GetSystemsRangeServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetSystemsRange", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetSystemsRangeResponse")]
    System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.ViewSystemSo>> GetSystemsRangeAsync(OnlineSOs.Messages.Systems.GetSystemsRangeServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetSystemByID", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetSystemByIDResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/GetSystemByIDHeimdalServicesFaultFault" +
        "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Entities.ViewSystemSo))]
    OnlineSOs.Entities.SystemSO GetSystemByID(OnlineSOs.Messages.Systems.GetSystemByIDServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetSystemByID", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetSystemByIDResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Entities.SystemSO> GetSystemByIDAsync(OnlineSOs.Messages.Systems.GetSystemByIDServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetSystemByIDFromMarking", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetSystemByIDFromMarkingResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/GetSystemByIDFromMarkingHeimdalSer" +
        "vicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Entities.ViewSystemSo))]
    OnlineSOs.Entities.SystemSO GetSystemByIDFromMarking(OnlineSOs.Messages.Systems.GetSystemByIDServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetSystemByIDFromMarking", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetSystemByIDFromMarkingResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Entities.SystemSO> GetSystemByIDFromMarkingAsync(OnlineSOs.Messages.Systems.GetSystemByIDServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetSystemField", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetSystemFieldResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/SetSystemFieldHeimdalServicesFaultF" +
        "ault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    int SetSystemField(OnlineSOs.Messages.Systems.SetSystemFieldServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetSystemField", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetSystemFieldResponse")]
    System.Threading.Tasks.Task<int> SetSystemFieldAsync(OnlineSOs.Messages.Systems.SetSystemFieldServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetSystemCreationInformation", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetSystemCreationInformationResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/SetSystemCreationInformationHeimda" +
        "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    int SetSystemCreationInformation(OnlineSOs.Messages.Users.SetSystemCreationInformationServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetSystemCreationInformation", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetSystemCreationInformationResponse")]
    System.Threading.Tasks.Task<int> SetSystemCreationInformationAsync(OnlineSOs.Messages.Users.SetSystemCreationInformationServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetSystemImage", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetSystemImageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/SetSystemImageHeimdalServicesFaultFau" +
        "lt", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    int SetSystemImage(OnlineSOs.Messages.Systems.SetSystemImageServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetSystemImage", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetSystemImageResponse")]
    System.Threading.Tasks.Task<int> SetSystemImageAsync(OnlineSOs.Messages.Systems.SetSystemImageServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetSystemTimeZone", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetSystemTimeZoneResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/SetSystemTimeZoneHeimdalServicesFaul" +
        "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    int SetSystemTimeZone(OnlineSOs.Messages.Users.SetSystemTimeZoneServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetSystemTimeZone", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetSystemTimeZoneResponse")]
    System.Threading.Tasks.Task<int> SetSystemTimeZoneAsync(OnlineSOs.Messages.Users.SetSystemTimeZoneServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/OpenSystem", ReplyAction="http://tempuri.org/ISystemsServiceContract/OpenSystemResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/OpenSystemHeimdalServicesFaultFa" +
        "ult", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Replies.Special.MulticommandServerReply OpenSystem(OnlineSOs.Messages.System.OpenSystemServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/OpenSystem", ReplyAction="http://tempuri.org/ISystemsServiceContract/OpenSystemResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> OpenSystemAsync(OnlineSOs.Messages.System.OpenSystemServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/OpenSystemByIDCard", ReplyAction="http://tempuri.org/ISystemsServiceContract/OpenSystemByIDCardResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/OpenSystemByIDCardHeimdalService" +
        "sFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Replies.Special.MulticommandServerReply OpenSystemByIDCard(OnlineSOs.Messages.System.OpenSystemByIDCardServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/OpenSystemByIDCard", ReplyAction="http://tempuri.org/ISystemsServiceContract/OpenSystemByIDCardResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> OpenSystemByIDCardAsync(OnlineSOs.Messages.System.OpenSystemByIDCardServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/OpenSystemByOrder", ReplyAction="http://tempuri.org/ISystemsServiceContract/OpenSystemByOrderResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/OpenSystemByOrderHeimdalServicesF" +
        "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Replies.Special.MulticommandServerReply OpenSystemByOrder(OnlineSOs.Messages.System.OrderExternalIdServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/OpenSystemByOrder", ReplyAction="http://tempuri.org/ISystemsServiceContract/OpenSystemByOrderResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> OpenSystemByOrderAsync(OnlineSOs.Messages.System.OrderExternalIdServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/CloseSystem", ReplyAction="http://tempuri.org/ISystemsServiceContract/CloseSystemResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/CloseSystemHeimdalServicesFaultFa" +
        "ult", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Entities.ViewSystemSo))]
    OnlineSOs.Entities.SystemSO CloseSystem(OnlineSOs.Messages.System.CloseSystemServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/CloseSystem", ReplyAction="http://tempuri.org/ISystemsServiceContract/CloseSystemResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Entities.SystemSO> CloseSystemAsync(OnlineSOs.Messages.System.CloseSystemServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/ExistsSystemCYMENEX", ReplyAction="http://tempuri.org/ISystemsServiceContract/ExistsSystemCYMENEXResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/ExistsSystemCYMENEXHeimdalServicesFa" +
        "ultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    bool ExistsSystemCYMENEX(OnlineSOs.Messages.System.ExistsSystemCYMENEXServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/ExistsSystemCYMENEX", ReplyAction="http://tempuri.org/ISystemsServiceContract/ExistsSystemCYMENEXResponse")]
    System.Threading.Tasks.Task<bool> ExistsSystemCYMENEXAsync(OnlineSOs.Messages.System.ExistsSystemCYMENEXServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/CreateSystem", ReplyAction="http://tempuri.org/ISystemsServiceContract/CreateSystemResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/CreateSystemHeimdalServicesFaul" +
        "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Replies.Special.MulticommandServerReply CreateSystem(OnlineSOs.Messages.System.CreateSystemServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/CreateSystem", ReplyAction="http://tempuri.org/ISystemsServiceContract/CreateSystemResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateSystemAsync(OnlineSOs.Messages.System.CreateSystemServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/IsIDCardAlreadyAssigned", ReplyAction="http://tempuri.org/ISystemsServiceContract/IsIDCardAlreadyAssignedResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/IsIDCardAlreadyAssignedHeim" +
        "dalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    bool IsIDCardAlreadyAssigned(OnlineSOs.Messages.System.IsIDCardAlreadyAssignedServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/IsIDCardAlreadyAssigned", ReplyAction="http://tempuri.org/ISystemsServiceContract/IsIDCardAlreadyAssignedResponse")]
    System.Threading.Tasks.Task<bool> IsIDCardAlreadyAssignedAsync(OnlineSOs.Messages.System.IsIDCardAlreadyAssignedServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GenerateNewPINCodeBatch", ReplyAction="http://tempuri.org/ISystemsServiceContract/GenerateNewPINCodeBatchResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/GenerateNewPINCodeBatchHeimda" +
        "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Replies.Special.MulticommandServerReply GenerateNewPINCodeBatch(OnlineSOs.Messages.System.GenerateNewPINCodeBatchServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GenerateNewPINCodeBatch", ReplyAction="http://tempuri.org/ISystemsServiceContract/GenerateNewPINCodeBatchResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GenerateNewPINCodeBatchAsync(OnlineSOs.Messages.System.GenerateNewPINCodeBatchServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetUsersWorkingWithSystemInformation", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetUsersWorkingWithSystemInformationResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/GetUsersWorkingWithSystemInformation" +
        "HeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Replies.System.GetUsersWorkingWithSystemInformationServerReply GetUsersWorkingWithSystemInformation(OnlineSOs.Messages.System.GetUsersWorkingWithSystemInformationServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetUsersWorkingWithSystemInformation", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetUsersWorkingWithSystemInformationResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Replies.System.GetUsersWorkingWithSystemInformationServerReply> GetUsersWorkingWithSystemInformationAsync(OnlineSOs.Messages.System.GetUsersWorkingWithSystemInformationServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/DeleteSystem", ReplyAction="http://tempuri.org/ISystemsServiceContract/DeleteSystemResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/DeleteSystemHeimdalServicesFau" +
        "ltFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Replies.Special.MulticommandServerReply DeleteSystem(OnlineSOs.Messages.System.DeleteSystemServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/DeleteSystem", ReplyAction="http://tempuri.org/ISystemsServiceContract/DeleteSystemResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteSystemAsync(OnlineSOs.Messages.System.DeleteSystemServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SearchMarkingsInSystems", ReplyAction="http://tempuri.org/ISystemsServiceContract/SearchMarkingsInSystemsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/SearchMarkingsInSystemsHeimda" +
        "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.Misc.Systems.SearchMarkingsResultsSO SearchMarkingsInSystems(OnlineSOs.Messages.System.SearchMarkingsServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SearchMarkingsInSystems", ReplyAction="http://tempuri.org/ISystemsServiceContract/SearchMarkingsInSystemsResponse")]
    System.Threading.Tasks.Task<OnlineSOs.Misc.Systems.SearchMarkingsResultsSO> SearchMarkingsInSystemsAsync(OnlineSOs.Messages.System.SearchMarkingsServerMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetCardVersion", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetCardVersionResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/SetCardVersionHeimdalServicesF" +
        "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    void SetCardVersion(OnlineSOs.SecureServerMessages.SetCardVersionMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/SetCardVersion", ReplyAction="http://tempuri.org/ISystemsServiceContract/SetCardVersionResponse")]
    System.Threading.Tasks.Task SetCardVersionAsync(OnlineSOs.SecureServerMessages.SetCardVersionMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetCardInfo", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetCardInfoResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/GetCardInfoHeimdalServicesFaul" +
        "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    OnlineSOs.SecureServerMessages.CardInfoMessage GetCardInfo(OnlineSOs.SecureServerMessages.GetCardInfoMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetCardInfo", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetCardInfoResponse")]
    System.Threading.Tasks.Task<OnlineSOs.SecureServerMessages.CardInfoMessage> GetCardInfoAsync(OnlineSOs.SecureServerMessages.GetCardInfoMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/StopProcessing", ReplyAction="http://tempuri.org/ISystemsServiceContract/StopProcessingResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/StopProcessingHeimdalServicesF" +
        "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    Optional.Option<OnlineSOs.Replies.Special.MulticommandServerReply> StopProcessing(OnlineSOs.Messages.System.SystemIdentificationMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/StopProcessing", ReplyAction="http://tempuri.org/ISystemsServiceContract/StopProcessingResponse")]
    System.Threading.Tasks.Task<Optional.Option<OnlineSOs.Replies.Special.MulticommandServerReply>> StopProcessingAsync(OnlineSOs.Messages.System.SystemIdentificationMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetPublishingResult", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetPublishingResultResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/GetPublishingResultHeimdalSe" +
        "rvicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    Optional.Option<OnlineSOs.Entities.PublishingRequestSO> GetPublishingResult(OnlineSOs.Messages.System.GetPublishingRequestByIdMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/GetPublishingResult", ReplyAction="http://tempuri.org/ISystemsServiceContract/GetPublishingResultResponse")]
    System.Threading.Tasks.Task<Optional.Option<OnlineSOs.Entities.PublishingRequestSO>> GetPublishingResultAsync(OnlineSOs.Messages.System.GetPublishingRequestByIdMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/DeleteCustomerData", ReplyAction="http://tempuri.org/ISystemsServiceContract/DeleteCustomerDataResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISystemsServiceContract/DeleteCustomerDataHeimdalSer" +
        "vicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
    Optional.Option<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteCustomerData(OnlineSOs.Messages.System.SystemIdentificationMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemsServiceContract/DeleteCustomerData", ReplyAction="http://tempuri.org/ISystemsServiceContract/DeleteCustomerDataResponse")]
    System.Threading.Tasks.Task<Optional.Option<OnlineSOs.Replies.Special.MulticommandServerReply>> DeleteCustomerDataAsync(OnlineSOs.Messages.System.SystemIdentificationMessage msg);
  }
}
