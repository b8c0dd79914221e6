namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AdministratorMulticommandServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalAdministratorServicesClient.IAdministratorMulticommandServiceContract>, Interfaces.PDCommandProcessor.IMulticommandResultsServiceClient, Transceivers.Online.HeimdalAdministratorServicesClient.IAdministratorMulticommandServiceContract {
        
        public AdministratorMulticommandServiceContractClient() {
        }
        
        public AdministratorMulticommandServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorMulticommandServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorMulticommandServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorMulticommandServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply SendMulticommandResults(OnlineSOs.Messages.Special.MulticommandServerMessage msg) {
            return base.Channel.SendMulticommandResults(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> SendMulticommandResultsAsync(OnlineSOs.Messages.Special.MulticommandServerMessage msg) {
            return base.Channel.SendMulticommandResultsAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AdministratorUsersServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalAdministratorServicesClient.IAdministratorUsersServiceContract>, Transceivers.Online.HeimdalAdministratorServicesClient.IAdministratorUsersServiceContract {
        
        public AdministratorUsersServiceContractClient() {
        }
        
        public AdministratorUsersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorUsersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorUsersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorUsersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.UserSO CreateNewUserAdministrator(OnlineSOs.Messages.Users.CreateNewUserAdministratorServerMessage msg) {
            return base.Channel.CreateNewUserAdministrator(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.UserSO> CreateNewUserAdministratorAsync(OnlineSOs.Messages.Users.CreateNewUserAdministratorServerMessage msg) {
            return base.Channel.CreateNewUserAdministratorAsync(msg);
        }
        
        public OnlineSOs.Replies.Users.GetUsernamesByInstallationServerReply GetUsernamesByInstallation(OnlineSOs.Messages.Users.GetUsernamesByInstallationServerMessage msg) {
            return base.Channel.GetUsernamesByInstallation(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Users.GetUsernamesByInstallationServerReply> GetUsernamesByInstallationAsync(OnlineSOs.Messages.Users.GetUsernamesByInstallationServerMessage msg) {
            return base.Channel.GetUsernamesByInstallationAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AdministratorInstallationsServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalAdministratorServicesClient.IAdministratorInstallationsServiceContract>, Transceivers.Online.HeimdalAdministratorServicesClient.IAdministratorInstallationsServiceContract {
        
        public AdministratorInstallationsServiceContractClient() {
        }
        
        public AdministratorInstallationsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorInstallationsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorInstallationsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorInstallationsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Installations.GetInstallationsRangeServerReply GetInstallationsRange(OnlineSOs.Messages.Installations.GetInstallationsRangeServerMessage msg) {
            return base.Channel.GetInstallationsRange(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Installations.GetInstallationsRangeServerReply> GetInstallationsRangeAsync(OnlineSOs.Messages.Installations.GetInstallationsRangeServerMessage msg) {
            return base.Channel.GetInstallationsRangeAsync(msg);
        }
        
        public int SetInstallationField(OnlineSOs.Messages.Installations.SetInstallationFieldServerMessage msg) {
            return base.Channel.SetInstallationField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetInstallationFieldAsync(OnlineSOs.Messages.Installations.SetInstallationFieldServerMessage msg) {
            return base.Channel.SetInstallationFieldAsync(msg);
        }
        
        public OnlineSOs.Replies.Installations.CreateNewInstallationServerReply CreateNewExpressInstallation(OnlineSOs.Messages.Installations.CreateNewInstallationServerMessage msg) {
            return base.Channel.CreateNewExpressInstallation(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Installations.CreateNewInstallationServerReply> CreateNewExpressInstallationAsync(OnlineSOs.Messages.Installations.CreateNewInstallationServerMessage msg) {
            return base.Channel.CreateNewExpressInstallationAsync(msg);
        }
        
        public OnlineSOs.Replies.Installations.GetInstallationNamesServerReply GetInstallationNames(OnlineSOs.Messages.Installations.GetInstallationNamesServerMessage msg) {
            return base.Channel.GetInstallationNames(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Installations.GetInstallationNamesServerReply> GetInstallationNamesAsync(OnlineSOs.Messages.Installations.GetInstallationNamesServerMessage msg) {
            return base.Channel.GetInstallationNamesAsync(msg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AdministratorSystemsServiceContractClient : System.ServiceModel.ClientBase<Transceivers.Online.HeimdalAdministratorServicesClient.IAdministratorSystemsServiceContract>, Transceivers.Online.HeimdalAdministratorServicesClient.IAdministratorSystemsServiceContract {
        
        public AdministratorSystemsServiceContractClient() {
        }
        
        public AdministratorSystemsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorSystemsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorSystemsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorSystemsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply TransferSystemsToReseller(OnlineSOs.Messages.System.TransferSystemsToResellerMessage msg) {
            return base.Channel.TransferSystemsToReseller(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> TransferSystemsToResellerAsync(OnlineSOs.Messages.System.TransferSystemsToResellerMessage msg) {
            return base.Channel.TransferSystemsToResellerAsync(msg);
        }
    }
}
