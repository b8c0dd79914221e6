namespace Transceivers.Online.HeimdalBusinessServicesClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ElectronicKeysServiceContractClient : System.ServiceModel.ClientBase<IElectronicKeysServiceContract>, IElectronicKeysServiceContract
    {
        /**
         * Constructor that uses the default endpoint configuration
         */
        public ElectronicKeysServiceContractClient() { }

        /**
         * Constructor that uses the endpoint configuration <endpointConfigurationName>
         */
        public ElectronicKeysServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) { }
        
        public ElectronicKeysServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public ElectronicKeysServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) { }
        
        public ElectronicKeysServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) { }
        
        public OnlineSOs.RangeInformation<OnlineSOs.Entities.ElectronicKeySO> GetElectronicKeysRangeBySystem(OnlineSOs.Messages.ElectronicKeys.GetKeyRangeBySystemServerMessage msg)
        {
            return base.Channel.GetElectronicKeysRangeBySystem(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.ElectronicKeySO>> GetElectronicKeysRangeBySystemAsync(OnlineSOs.Messages.ElectronicKeys.GetKeyRangeBySystemServerMessage msg)
        {
            return base.Channel.GetElectronicKeysRangeBySystemAsync(msg);
        }
        
        public OnlineSOs.RangeInformation<OnlineSOs.Entities.ElementsGrouping<OnlineSOs.Entities.ElectronicKeySO>> GetElectronicKeysGroupedRangeBySystem(OnlineSOs.Messages.ElectronicKeys.GetKeyRangeBySystemServerMessage msg)
        {
            return base.Channel.GetElectronicKeysGroupedRangeBySystem(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.ElementsGrouping<OnlineSOs.Entities.ElectronicKeySO>>> GetElectronicKeysGroupedRangeBySystemAsync(OnlineSOs.Messages.ElectronicKeys.GetKeyRangeBySystemServerMessage msg)
        {
            return base.Channel.GetElectronicKeysGroupedRangeBySystemAsync(msg);
        }
        
        public OnlineSOs.Entities.ElectronicKeySO GetElectronicKeyByID(OnlineSOs.Messages.ElectronicKeys.GetElectronicKeyByIDServerMessage msg)
        {
            return base.Channel.GetElectronicKeyByID(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicKeySO> GetElectronicKeyByIDAsync(OnlineSOs.Messages.ElectronicKeys.GetElectronicKeyByIDServerMessage msg)
        {
            return base.Channel.GetElectronicKeyByIDAsync(msg);
        }
        
        public int SetElectronicKeyField(OnlineSOs.Messages.ElectronicKeys.SetElectronicKeyFieldServerMessage msg)
        {
            return base.Channel.SetElectronicKeyField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetElectronicKeyFieldAsync(OnlineSOs.Messages.ElectronicKeys.SetElectronicKeyFieldServerMessage msg)
        {
            return base.Channel.SetElectronicKeyFieldAsync(msg);
        }
        
        public OnlineSOs.Entities.ElectronicKeySO CreateCLIQGOElectronicKey(OnlineSOs.Messages.AAKeys.CreateElectronicKeyServerMessage msg)
        {
            return base.Channel.CreateCLIQGOElectronicKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicKeySO> CreateCLIQGOElectronicKeyAsync(OnlineSOs.Messages.AAKeys.CreateElectronicKeyServerMessage msg)
        {
            return base.Channel.CreateCLIQGOElectronicKeyAsync(msg);
        }
        
        public OnlineSOs.Entities.ElectronicKeySO CreateElectronicKey(OnlineSOs.Messages.AAKeys.CreateElectronicKeyServerMessage msg)
        {
            return base.Channel.CreateElectronicKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicKeySO> CreateElectronicKeyAsync(OnlineSOs.Messages.AAKeys.CreateElectronicKeyServerMessage msg)
        {
            return base.Channel.CreateElectronicKeyAsync(msg);
        }
        
        public int CreateElectronicKeysRange(OnlineSOs.Messages.AAKeys.CreateElectronicKeysRangeServerMessage msg)
        {
            return base.Channel.CreateElectronicKeysRange(msg);
        }
        
        public System.Threading.Tasks.Task<int> CreateElectronicKeysRangeAsync(OnlineSOs.Messages.AAKeys.CreateElectronicKeysRangeServerMessage msg)
        {
            return base.Channel.CreateElectronicKeysRangeAsync(msg);
        }
        
        public void DeleteElectronicKey(OnlineSOs.Messages.ElectronicKeys.DeleteElectronicKeyServerMessage msg)
        {
            base.Channel.DeleteElectronicKey(msg);
        }
        
        public System.Threading.Tasks.Task DeleteElectronicKeyAsync(OnlineSOs.Messages.ElectronicKeys.DeleteElectronicKeyServerMessage msg)
        {
            return base.Channel.DeleteElectronicKeyAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ProgramElectronicKey(OnlineSOs.Messages.ElectronicKeys.ProgramElectronicKeyServerMessage msg)
        {
            return base.Channel.ProgramElectronicKey(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramElectronicKeyAsync(OnlineSOs.Messages.ElectronicKeys.ProgramElectronicKeyServerMessage msg)
        {
            return base.Channel.ProgramElectronicKeyAsync(msg);
        }

        public OnlineSOs.Replies.ElectronicKeys.GetElectronicKeysToProgramServerReply GetElectronicKeysToProgram(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg)
{
            return base.Channel.GetElectronicKeysToProgram(msg);
        }

        public System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicKeys.GetElectronicKeysToProgramServerReply> GetElectronicKeysToProgramAsync(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg)
        {
            return base.Channel.GetElectronicKeysToProgramAsync(msg);
        }
    }
}
