namespace Transceivers.Online.HeimdalBusinessServicesClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IDiagnosticsServiceContract")]
    public interface IDiagnosticsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticsServiceContract/GetSIQFile", ReplyAction="http://tempuri.org/IDiagnosticsServiceContract/GetSIQFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IDiagnosticsServiceContract/GetSIQFileHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply GetSIQFile(OnlineSOs.Messages.Diagnostics.GetSIQFileServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticsServiceContract/GetSIQFile", ReplyAction="http://tempuri.org/IDiagnosticsServiceContract/GetSIQFileResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> GetSIQFileAsync(OnlineSOs.Messages.Diagnostics.GetSIQFileServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticsServiceContract/ExecuteProtectedCommand", ReplyAction="http://tempuri.org/IDiagnosticsServiceContract/ExecuteProtectedCommandResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IDiagnosticsServiceContract/ExecuteProtectedCommandHeimdalServic" +
            "esFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply ExecuteProtectedCommand(OnlineSOs.Messages.Diagnostic.ExecuteProtectedCommandMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticsServiceContract/ExecuteProtectedCommand", ReplyAction="http://tempuri.org/IDiagnosticsServiceContract/ExecuteProtectedCommandResp" +
            "onse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ExecuteProtectedCommandAsync(OnlineSOs.Messages.Diagnostic.ExecuteProtectedCommandMessage msg);
    }
}
