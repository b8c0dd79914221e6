namespace Transceivers.Online.HeimdalAdministratorServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorSystemCYMENEXGeneratorServiceContractClient : System.ServiceModel.ClientBase<IAdministratorSystemCYMENEXGeneratorServiceContract>, IAdministratorSystemCYMENEXGeneratorServiceContract
    {
        
        public AdministratorSystemCYMENEXGeneratorServiceContractClient()
        {
        }
        
        public AdministratorSystemCYMENEXGeneratorServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public AdministratorSystemCYMENEXGeneratorServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AdministratorSystemCYMENEXGeneratorServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AdministratorSystemCYMENEXGeneratorServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public OnlineSOs.Entities.SystemCYMENEXGeneratorSO GetSystemCYMENEXGenerator(OnlineSOs.Messages.SystemCYMENEXGenerator.GetSystemCYMENEXGeneratorServerMessage msg)
        {
            return base.Channel.GetSystemCYMENEXGenerator(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.SystemCYMENEXGeneratorSO> GetSystemCYMENEXGeneratorAsync(OnlineSOs.Messages.SystemCYMENEXGenerator.GetSystemCYMENEXGeneratorServerMessage msg)
        {
            return base.Channel.GetSystemCYMENEXGeneratorAsync(msg);
        }
        
        public int SetSystemCYMENEXGenerator(OnlineSOs.Messages.SystemCYMENEXGenerator.SetSystemCYMENEXGenerateServerMessage msg)
        {
            return base.Channel.SetSystemCYMENEXGenerator(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetSystemCYMENEXGeneratorAsync(OnlineSOs.Messages.SystemCYMENEXGenerator.SetSystemCYMENEXGenerateServerMessage msg)
        {
            return base.Channel.SetSystemCYMENEXGeneratorAsync(msg);
        }
        
        public void InitializeSystemCYMENEXGenerator(OnlineSOs.Messages.SystemCYMENEXGenerator.InitializeSystemCYMENEXGenerateServerMessage msg)
        {
            base.Channel.InitializeSystemCYMENEXGenerator(msg);
        }
        
        public System.Threading.Tasks.Task InitializeSystemCYMENEXGeneratorAsync(OnlineSOs.Messages.SystemCYMENEXGenerator.InitializeSystemCYMENEXGenerateServerMessage msg)
        {
            return base.Channel.InitializeSystemCYMENEXGeneratorAsync(msg);
        }
        
        public void ResetSystemCYMENEXGenerator(OnlineSOs.Messages.SystemCYMENEXGenerator.ResetSystemCYMENEXGenerateServerMessage msg)
        {
            base.Channel.ResetSystemCYMENEXGenerator(msg);
        }
        
        public System.Threading.Tasks.Task ResetSystemCYMENEXGeneratorAsync(OnlineSOs.Messages.SystemCYMENEXGenerator.ResetSystemCYMENEXGenerateServerMessage msg)
        {
            return base.Channel.ResetSystemCYMENEXGeneratorAsync(msg);
        }
    }
}
