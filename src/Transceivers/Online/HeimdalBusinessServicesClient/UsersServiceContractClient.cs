namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System.Diagnostics;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UsersServiceContractClient : System.ServiceModel.ClientBase<IUsersServiceContract>, IUsersServiceContract {
        
        public UsersServiceContractClient() {
        }
        
        public UsersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UsersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UsersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UsersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.UserSO GetUserByUsername(OnlineSOs.Messages.Users.UsernameServerMessage msg) {
            return base.Channel.GetUserByUsername(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.UserSO> GetUserByUsernameAsync(OnlineSOs.Messages.Users.UsernameServerMessage msg) {
            return base.Channel.GetUserByUsernameAsync(msg);
        }
        
        public int SetUserField(OnlineSOs.Messages.Users.SetUserFieldServerMessage msg) {
            return base.Channel.SetUserField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetUserFieldAsync(OnlineSOs.Messages.Users.SetUserFieldServerMessage msg) {
            return base.Channel.SetUserFieldAsync(msg);
        }

        public int SetUserRights(OnlineSOs.Messages.Users.SetUserRightsServerMessage msg) {
            return base.Channel.SetUserRights(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetUserRightsAsync(OnlineSOs.Messages.Users.SetUserRightsServerMessage msg) {
            return base.Channel.SetUserRightsAsync(msg);
        }

        public OnlineSOs.Entities.UserRightsSO GetUserRights(OnlineSOs.Messages.Users.GetUserRightsServerMessage msg) {
            return base.Channel.GetUserRights(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.UserRightsSO> GetUserRightsAsync(OnlineSOs.Messages.Users.GetUserRightsServerMessage msg) {
            return base.Channel.GetUserRightsAsync(msg);
        }

        public OnlineSOs.Replies.Users.GetUsersRangeByInstallationServerReply GetUsersRangeByInstallation(OnlineSOs.Messages.Users.GetUsersRangeByInstallationServerMessage msg) {
            return base.Channel.GetUsersRangeByInstallation(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Users.GetUsersRangeByInstallationServerReply> GetUsersRangeByInstallationAsync(OnlineSOs.Messages.Users.GetUsersRangeByInstallationServerMessage msg) {
            return base.Channel.GetUsersRangeByInstallationAsync(msg);
        }

        public int SetUserImage(OnlineSOs.Messages.Users.SetUserImageServerMessage msg) {
            return base.Channel.SetUserImage(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetUserImageAsync(OnlineSOs.Messages.Users.SetUserImageServerMessage msg) {
            return base.Channel.SetUserImageAsync(msg);
        }

        public OnlineSOs.Entities.UserSO GetUserByID(OnlineSOs.Messages.Users.GetUserByIDServerMessage msg) {
            return base.Channel.GetUserByID(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.UserSO> GetUserByIDAsync(OnlineSOs.Messages.Users.GetUserByIDServerMessage msg) {
            return base.Channel.GetUserByIDAsync(msg);
        }

        public OnlineSOs.Replies.Users.IssueKeyToUserServerReply IssueKeyToUser(OnlineSOs.Messages.Users.IssueKeyToUserServerMessage msg) {
            return base.Channel.IssueKeyToUser(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Users.IssueKeyToUserServerReply> IssueKeyToUserAsync(OnlineSOs.Messages.Users.IssueKeyToUserServerMessage msg) {
            return base.Channel.IssueKeyToUserAsync(msg);
        }
        
        public OnlineSOs.Replies.Users.RetrieveKeyFromUserServerReply RetrieveKeyFromUser(OnlineSOs.Messages.Users.RetrieveKeyFromUserServerMessage msg) {
            return base.Channel.RetrieveKeyFromUser(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Users.RetrieveKeyFromUserServerReply> RetrieveKeyFromUserAsync(OnlineSOs.Messages.Users.RetrieveKeyFromUserServerMessage msg) {
            return base.Channel.RetrieveKeyFromUserAsync(msg);
        }

        public OnlineSOs.Replies.Users.CreateNewUserServerReply CreateNewUser(OnlineSOs.Messages.Users.CreateNewUserServerMessage msg) {
            return base.Channel.CreateNewUser(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Users.CreateNewUserServerReply> CreateNewUserAsync(OnlineSOs.Messages.Users.CreateNewUserServerMessage msg) {
            return base.Channel.CreateNewUserAsync(msg);
        }

        public int AddUserContactInformation(OnlineSOs.Messages.Users.AddUserContactInformationServerMessage msg) {
            return base.Channel.AddUserContactInformation(msg);
        }
        
        public System.Threading.Tasks.Task<int> AddUserContactInformationAsync(OnlineSOs.Messages.Users.AddUserContactInformationServerMessage msg) {
            return base.Channel.AddUserContactInformationAsync(msg);
        }
        
        public int DeleteUserContactInformation(OnlineSOs.Messages.Users.DeleteUserContactInformationServerMessage msg) {
            return base.Channel.DeleteUserContactInformation(msg);
        }
        
        public System.Threading.Tasks.Task<int> DeleteUserContactInformationAsync(OnlineSOs.Messages.Users.DeleteUserContactInformationServerMessage msg) {
            return base.Channel.DeleteUserContactInformationAsync(msg);
        }

        public int UpdateUserContactInformation(OnlineSOs.Messages.Users.UpdateUserContactInformationServerMessage msg) {
            return base.Channel.UpdateUserContactInformation(msg);
        }
        
        public System.Threading.Tasks.Task<int> UpdateUserContactInformationAsync(OnlineSOs.Messages.Users.UpdateUserContactInformationServerMessage msg) {
            return base.Channel.UpdateUserContactInformationAsync(msg);
        }
        
        public void DeleteUserByID(OnlineSOs.Messages.Users.DeleteUserByIDServerMessage msg) {
            base.Channel.DeleteUserByID(msg);
        }
        
        public System.Threading.Tasks.Task DeleteUserByIDAsync(OnlineSOs.Messages.Users.DeleteUserByIDServerMessage msg) {
            return base.Channel.DeleteUserByIDAsync(msg);
        }
    }
}
