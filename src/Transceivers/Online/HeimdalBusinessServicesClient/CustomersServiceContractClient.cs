namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System.Diagnostics;
    using System.ServiceModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CustomersServiceContractClient : System.ServiceModel.ClientBase<ICustomersServiceContract>, ICustomersServiceContract {
        
        public CustomersServiceContractClient() {
        }
        
        public CustomersServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CustomersServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CustomersServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CustomersServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.CustomerSO GetCustomerByID(OnlineSOs.Messages.Customers.GetCustomerByIDServerMessage msg) {
            return base.Channel.GetCustomerByID(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.CustomerSO> GetCustomerByIDAsync(OnlineSOs.Messages.Customers.GetCustomerByIDServerMessage msg) {
            return base.Channel.GetCustomerByIDAsync(msg);
        }
        
        public int SetCustomerField(OnlineSOs.Messages.Customers.SetCustomerFieldServerMessage msg) {
            return base.Channel.SetCustomerField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetCustomerFieldAsync(OnlineSOs.Messages.Customers.SetCustomerFieldServerMessage msg) {
            return base.Channel.SetCustomerFieldAsync(msg);
        }

        public OnlineSOs.Misc.Customers.SearchCustomerResultsSO SearchCustomers(OnlineSOs.Messages.Customers.SearchCustomerServerMessage msg) {
            return base.Channel.SearchCustomers(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Misc.Customers.SearchCustomerResultsSO> SearchCustomersAsync(OnlineSOs.Messages.Customers.SearchCustomerServerMessage msg) {
            return base.Channel.SearchCustomersAsync(msg);
        }
    }
}
