namespace Transceivers.Online.HeimdalAdministratorServicesClient
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;

    using OnlineSOs.Faults;
    using OnlineSOs.Messages.AuditEvents;
    using OnlineSOs.Replies.Special;

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "HeimdalAdministratorServicesClient.IAdministratorAuditEventsServiceContract")]
    public interface IAdministratorAuditEventsServiceContract
    {
        [OperationContract(Action = "http://tempuri.org/IAdministratorAuditEventsServiceContract/GetAuditEventsRange", ReplyAction = "http://tempuri.org/IAdministratorAuditEventsServiceContract/GetAuditEventsRangeResponse")]
        [FaultContract(typeof(HeimdalServicesFault), Action = "http://tempuri.org/IAdministratorAuditEventsServiceContract/GetAuditEventsRangeHeimdalServicesFaultFault", Name = "HeimdalServicesFault", Namespace = "http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply GetAuditEventsRange(GetAuditEventsRangeServerMessage msg);

        [OperationContract(Action = "http://tempuri.org/IAdministratorAuditEventsServiceContract/GetAuditEventsRange", ReplyAction = "http://tempuri.org/IAdministratorAuditEventsServiceContract/GetAuditEventsRangeResponse")]
        Task<MulticommandServerReply> GetAuditEventsRangeAsync(GetAuditEventsRangeServerMessage msg);
    }
}
