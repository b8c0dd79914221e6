namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System.Diagnostics;
    using System.Runtime.Remoting.Messaging;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SetupOptionsServiceContractClient : System.ServiceModel.ClientBase<ISetupOptionsServiceContract>, ISetupOptionsServiceContract {
        
        public SetupOptionsServiceContractClient() {
        }
        
        public SetupOptionsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SetupOptionsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SetupOptionsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SetupOptionsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Misc.SetupOptions.ComputerSetupOptionsSO GetComputerSetupOptions(OnlineSOs.Messages.Customization.SetupOptions.GetComputerSetupOptionsServerMessage msg) {
            return base.Channel.GetComputerSetupOptions(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Misc.SetupOptions.ComputerSetupOptionsSO> GetComputerSetupOptionsAsync(OnlineSOs.Messages.Customization.SetupOptions.GetComputerSetupOptionsServerMessage msg) {
            return base.Channel.GetComputerSetupOptionsAsync(msg);
        }
        
        public void SetComputerSetupOptionsField(OnlineSOs.Messages.Customization.SetupOptions.SetComputerSetupOptionsFieldServerMessage msg) {
            base.Channel.SetComputerSetupOptionsField(msg);
        }
        
        public System.Threading.Tasks.Task SetComputerSetupOptionsFieldAsync(OnlineSOs.Messages.Customization.SetupOptions.SetComputerSetupOptionsFieldServerMessage msg) {
            return base.Channel.SetComputerSetupOptionsFieldAsync(msg);
        }

        public void SetLocalPDComputerSetupOptions(OnlineSOs.Messages.Customization.SetupOptions.SetLocalPDComputerSetupOptionsServerMessage msg) {
            base.Channel.SetLocalPDComputerSetupOptions(msg);
        }
        
        public System.Threading.Tasks.Task SetLocalPDComputerSetupOptionsAsync(OnlineSOs.Messages.Customization.SetupOptions.SetLocalPDComputerSetupOptionsServerMessage msg) {
            return base.Channel.SetLocalPDComputerSetupOptionsAsync(msg);
        }

        public OnlineSOs.Misc.SetupOptions.UserSetupOptionsSO GetUserSetupOptions(OnlineSOs.Messages.Customization.SetupOptions.GetUserSetupOptionsServerMessage msg) {
            return base.Channel.GetUserSetupOptions(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Misc.SetupOptions.UserSetupOptionsSO> GetUserSetupOptionsAsync(OnlineSOs.Messages.Customization.SetupOptions.GetUserSetupOptionsServerMessage msg) {
            return base.Channel.GetUserSetupOptionsAsync(msg);
        }
        
        public void SetUserSetupOptionsField(OnlineSOs.Messages.Customization.SetupOptions.SetUserSetupOptionsFieldServerMessage msg) {
            base.Channel.SetUserSetupOptionsField(msg);
        }
        
        public System.Threading.Tasks.Task SetUserSetupOptionsFieldAsync(OnlineSOs.Messages.Customization.SetupOptions.SetUserSetupOptionsFieldServerMessage msg) {
            return base.Channel.SetUserSetupOptionsFieldAsync(msg);
        }
    }
}
