namespace Transceivers.Online.HeimdalSecurityTokenServicesClient {
    using System.Diagnostics;

    /// <summary>
    /// Represents the main security token service client.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SecurityTokenServiceContractClient : System.ServiceModel.ClientBase<ISecurityTokenServiceContract>, Interfaces.PDCommandProcessor.IMulticommandResultsServiceClient, ISecurityTokenServiceContract {
        
        public SecurityTokenServiceContractClient() {
        }
        
        public SecurityTokenServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SecurityTokenServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecurityTokenServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecurityTokenServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply GetAccessToken(OnlineSOs.Messages.UserAuthentication.GetAccessTokenServerMessage2 msg) {
            return base.Channel.GetAccessToken(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetAccessTokenAsync(OnlineSOs.Messages.UserAuthentication.GetAccessTokenServerMessage2 msg) {
            return base.Channel.GetAccessTokenAsync(msg);
        }
        
        public OnlineSOs.Replies.SecurityToken.RefreshAccessTokenServerReply RefreshAccessToken(OnlineSOs.Messages.SecurityTokens.RefreshAccessTokenServerMessage msg) {
            return base.Channel.RefreshAccessToken(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.SecurityToken.RefreshAccessTokenServerReply> RefreshAccessTokenAsync(OnlineSOs.Messages.SecurityTokens.RefreshAccessTokenServerMessage msg) {
            return base.Channel.RefreshAccessTokenAsync(msg);
        }
        
        public OnlineSOs.Replies.SecurityToken.GetActiveSessionInformationByUsernameServerReply GetActiveSessionInformationByUsername(OnlineSOs.Messages.SecurityTokens.GetActiveSessionInformationByUsernameServerMessage msg) {
            return base.Channel.GetActiveSessionInformationByUsername(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.SecurityToken.GetActiveSessionInformationByUsernameServerReply> GetActiveSessionInformationByUsernameAsync(OnlineSOs.Messages.SecurityTokens.GetActiveSessionInformationByUsernameServerMessage msg) {
            return base.Channel.GetActiveSessionInformationByUsernameAsync(msg);
        }
        
        public void RevokeSession(OnlineSOs.Messages.SecurityTokens.RevokeSessionServerMessage msg) {
            base.Channel.RevokeSession(msg);
        }
        
        public System.Threading.Tasks.Task RevokeSessionAsync(OnlineSOs.Messages.SecurityTokens.RevokeSessionServerMessage msg) {
            return base.Channel.RevokeSessionAsync(msg);
        }
        
        public void LogOut(OnlineSOs.Messages.SecurityTokens.LogOutTokenServerMessage msg) {
            base.Channel.LogOut(msg);
        }
        
        public System.Threading.Tasks.Task LogOutAsync(OnlineSOs.Messages.SecurityTokens.LogOutTokenServerMessage msg) {
            return base.Channel.LogOutAsync(msg);
        }
        
        public OnlineSOs.Replies.SecurityToken.GetClientVersionServerReply GetRequiredClientVersionText(OnlineSOs.Messages.UserAuthentication.GetRequiredClientVersionTextServerMessage msg) {
            return base.Channel.GetRequiredClientVersionText(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.SecurityToken.GetClientVersionServerReply> GetRequiredClientVersionTextAsync(OnlineSOs.Messages.UserAuthentication.GetRequiredClientVersionTextServerMessage msg) {
            return base.Channel.GetRequiredClientVersionTextAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply SendMulticommandResults(OnlineSOs.Messages.Special.MulticommandServerMessage msg) {
            return base.Channel.SendMulticommandResults(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> SendMulticommandResultsAsync(OnlineSOs.Messages.Special.MulticommandServerMessage msg) {
            return base.Channel.SendMulticommandResultsAsync(msg);
        }

        public OnlineSOs.Replies.SecurityToken.StartPaperKeysServerReply StartUsingPaperKeys(OnlineSOs.Messages.SecurityTokens.StartUsingPaperKeysServerMessage msg) {
            return Channel.StartUsingPaperKeys(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Replies.SecurityToken.StartPaperKeysServerReply> StartUsingPaperKeysAsync(OnlineSOs.Messages.SecurityTokens.StartUsingPaperKeysServerMessage msg) {
            return Channel.StartUsingPaperKeysAsync(msg);
        }
    }
}
