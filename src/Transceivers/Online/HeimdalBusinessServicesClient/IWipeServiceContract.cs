namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using OnlineSOs.Faults;
    using OnlineSOs.Messages.Special;
    using OnlineSOs.Messages.Wipe;
    using OnlineSOs.Replies.Special;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IWipeServiceContract")]
    public interface IWipeServiceContract {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWipeServiceContract/WipeElement", ReplyAction="http://tempuri.org/IWipeServiceContract/WipeElementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IWipeServiceContract/WipeElementHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply WipeElement(WipeElementServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWipeServiceContract/WipeElement", ReplyAction="http://tempuri.org/IWipeServiceContract/WipeElementResponse")]
        System.Threading.Tasks.Task<MulticommandServerReply> WipeElementAsync(WipeElementServerMessage msg);
    }
}
