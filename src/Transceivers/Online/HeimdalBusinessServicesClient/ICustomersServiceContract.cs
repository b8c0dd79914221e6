namespace Transceivers.Online.HeimdalBusinessServicesClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.ICustomersServiceContract")]
    public interface ICustomersServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomersServiceContract/GetCustomerByID", ReplyAction="http://tempuri.org/ICustomersServiceContract/GetCustomerByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICustomersServiceContract/GetCustomerByIDHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.CustomerSO GetCustomerByID(OnlineSOs.Messages.Customers.GetCustomerByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomersServiceContract/GetCustomerByID", ReplyAction="http://tempuri.org/ICustomersServiceContract/GetCustomerByIDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.CustomerSO> GetCustomerByIDAsync(OnlineSOs.Messages.Customers.GetCustomerByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomersServiceContract/SetCustomerField", ReplyAction="http://tempuri.org/ICustomersServiceContract/SetCustomerFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICustomersServiceContract/SetCustomerFieldHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetCustomerField(OnlineSOs.Messages.Customers.SetCustomerFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomersServiceContract/SetCustomerField", ReplyAction="http://tempuri.org/ICustomersServiceContract/SetCustomerFieldResponse")]
        System.Threading.Tasks.Task<int> SetCustomerFieldAsync(OnlineSOs.Messages.Customers.SetCustomerFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomersServiceContract/SearchCustomers", ReplyAction="http://tempuri.org/ICustomersServiceContract/SearchCustomersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICustomersServiceContract/SearchCustomersHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Misc.Customers.SearchCustomerResultsSO SearchCustomers(OnlineSOs.Messages.Customers.SearchCustomerServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomersServiceContract/SearchCustomers", ReplyAction="http://tempuri.org/ICustomersServiceContract/SearchCustomersResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Misc.Customers.SearchCustomerResultsSO> SearchCustomersAsync(OnlineSOs.Messages.Customers.SearchCustomerServerMessage msg);
    }
}
