namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using OnlineSOs.Entities;
    using OnlineSOs.Faults;
    using OnlineSOs.Messages.Users;
    using OnlineSOs.Replies.Users;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IUsersServiceContract")]
    public interface IUsersServiceContract {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/GetUserByUsername", ReplyAction="http://tempuri.org/IUsersServiceContract/GetUserByUsernameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/GetUserByUsernameHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        UserSO GetUserByUsername(UsernameServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/GetUserByUsername", ReplyAction="http://tempuri.org/IUsersServiceContract/GetUserByUsernameResponse")]
        System.Threading.Tasks.Task<UserSO> GetUserByUsernameAsync(UsernameServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/SetUserField", ReplyAction="http://tempuri.org/IUsersServiceContract/SetUserFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/SetUserFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetUserField(SetUserFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/SetUserField", ReplyAction="http://tempuri.org/IUsersServiceContract/SetUserFieldResponse")]
        System.Threading.Tasks.Task<int> SetUserFieldAsync(SetUserFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/SetUserRights", ReplyAction="http://tempuri.org/IUsersServiceContract/SetUserRightsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/SetUserRightsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetUserRights(SetUserRightsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/SetUserRights", ReplyAction="http://tempuri.org/IUsersServiceContract/SetUserRightsResponse")]
        System.Threading.Tasks.Task<int> SetUserRightsAsync(SetUserRightsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/GetUserRights", ReplyAction="http://tempuri.org/IUsersServiceContract/GetUserRightsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/GetUserRightsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        UserRightsSO GetUserRights(GetUserRightsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/GetUserRights", ReplyAction="http://tempuri.org/IUsersServiceContract/GetUserRightsResponse")]
        System.Threading.Tasks.Task<UserRightsSO> GetUserRightsAsync(GetUserRightsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/GetUsersRangeByInstallation", ReplyAction="http://tempuri.org/IUsersServiceContract/GetUsersRangeByInstallationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/GetUsersRangeByInstallationHeimdalServicesFa" +
            "ultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        GetUsersRangeByInstallationServerReply GetUsersRangeByInstallation(GetUsersRangeByInstallationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/GetUsersRangeByInstallation", ReplyAction="http://tempuri.org/IUsersServiceContract/GetUsersRangeByInstallationResponse")]
        System.Threading.Tasks.Task<GetUsersRangeByInstallationServerReply> GetUsersRangeByInstallationAsync(GetUsersRangeByInstallationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/SetUserImage", ReplyAction="http://tempuri.org/IUsersServiceContract/SetUserImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/SetUserImageHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetUserImage(SetUserImageServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/SetUserImage", ReplyAction="http://tempuri.org/IUsersServiceContract/SetUserImageResponse")]
        System.Threading.Tasks.Task<int> SetUserImageAsync(SetUserImageServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/GetUserByID", ReplyAction="http://tempuri.org/IUsersServiceContract/GetUserByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/GetUserByIDHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        UserSO GetUserByID(GetUserByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/GetUserByID", ReplyAction="http://tempuri.org/IUsersServiceContract/GetUserByIDResponse")]
        System.Threading.Tasks.Task<UserSO> GetUserByIDAsync(GetUserByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/IssueKeyToUser", ReplyAction="http://tempuri.org/IUsersServiceContract/IssueKeyToUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/IssueKeyToUserHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        IssueKeyToUserServerReply IssueKeyToUser(IssueKeyToUserServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/IssueKeyToUser", ReplyAction="http://tempuri.org/IUsersServiceContract/IssueKeyToUserResponse")]
        System.Threading.Tasks.Task<IssueKeyToUserServerReply> IssueKeyToUserAsync(IssueKeyToUserServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/RetrieveKeyFromUser", ReplyAction="http://tempuri.org/IUsersServiceContract/RetrieveKeyFromUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/RetrieveKeyFromUserHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        RetrieveKeyFromUserServerReply RetrieveKeyFromUser(RetrieveKeyFromUserServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/RetrieveKeyFromUser", ReplyAction="http://tempuri.org/IUsersServiceContract/RetrieveKeyFromUserResponse")]
        System.Threading.Tasks.Task<RetrieveKeyFromUserServerReply> RetrieveKeyFromUserAsync(RetrieveKeyFromUserServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/CreateNewUser", ReplyAction="http://tempuri.org/IUsersServiceContract/CreateNewUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/CreateNewUserHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        CreateNewUserServerReply CreateNewUser(CreateNewUserServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/CreateNewUser", ReplyAction="http://tempuri.org/IUsersServiceContract/CreateNewUserResponse")]
        System.Threading.Tasks.Task<CreateNewUserServerReply> CreateNewUserAsync(CreateNewUserServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/AddUserContactInformation", ReplyAction="http://tempuri.org/IUsersServiceContract/AddUserContactInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/AddUserContactInformationHeimdalServicesFault" +
            "Fault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int AddUserContactInformation(AddUserContactInformationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/AddUserContactInformation", ReplyAction="http://tempuri.org/IUsersServiceContract/AddUserContactInformationResponse")]
        System.Threading.Tasks.Task<int> AddUserContactInformationAsync(AddUserContactInformationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/DeleteUserContactInformation", ReplyAction="http://tempuri.org/IUsersServiceContract/DeleteUserContactInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/DeleteUserContactInformationHeimdalServices" +
            "FaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int DeleteUserContactInformation(DeleteUserContactInformationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/DeleteUserContactInformation", ReplyAction="http://tempuri.org/IUsersServiceContract/DeleteUserContactInformationResponse")]
        System.Threading.Tasks.Task<int> DeleteUserContactInformationAsync(DeleteUserContactInformationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/UpdateUserContactInformation", ReplyAction="http://tempuri.org/IUsersServiceContract/UpdateUserContactInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/UpdateUserContactInformationHeimdalServicesF" +
            "aultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int UpdateUserContactInformation(UpdateUserContactInformationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/UpdateUserContactInformation", ReplyAction="http://tempuri.org/IUsersServiceContract/UpdateUserContactInformationResponse")]
        System.Threading.Tasks.Task<int> UpdateUserContactInformationAsync(UpdateUserContactInformationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/DeleteUserByID", ReplyAction="http://tempuri.org/IUsersServiceContract/DeleteUserByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IUsersServiceContract/DeleteUserByIDHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void DeleteUserByID(DeleteUserByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsersServiceContract/DeleteUserByID", ReplyAction="http://tempuri.org/IUsersServiceContract/DeleteUserByIDResponse")]
        System.Threading.Tasks.Task DeleteUserByIDAsync(DeleteUserByIDServerMessage msg);
    }
}
