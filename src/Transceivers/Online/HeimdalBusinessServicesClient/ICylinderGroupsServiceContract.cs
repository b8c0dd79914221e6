namespace Transceivers.Online.HeimdalBusinessServicesClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.ICylinderGroupsServiceContract")]
    public interface ICylinderGroupsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylinderGroupsServiceContract/GetCylinderGroupsRange", ReplyAction="http://tempuri.org/ICylinderGroupsServiceContract/GetCylinderGroupsRangeRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ICylinderGroupsServiceContract/GetCylinderGroupsRangeHeimdalService" +
            "sFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.SystemCylinderGroupsSO GetCylinderGroupsRange(OnlineSOs.Messages.KeyGroups.GetGroupsRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylinderGroupsServiceContract/GetCylinderGroupsRange", ReplyAction="http://tempuri.org/ICylinderGroupsServiceContract/GetCylinderGroupsRangeRespons" +
            "e")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.SystemCylinderGroupsSO> GetCylinderGroupsRangeAsync(OnlineSOs.Messages.KeyGroups.GetGroupsRangeServerMessage msg);
    }
}
