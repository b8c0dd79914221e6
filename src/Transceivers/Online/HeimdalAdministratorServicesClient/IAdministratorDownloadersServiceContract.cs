namespace Transceivers.Online.HeimdalAdministratorServicesClient
{
    using OnlineSOs.Messages.Downloaders;
    using OnlineSOs.Replies.Downloaders;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorDownloadersServiceContract")]
    public interface IAdministratorDownloadersServiceContract
    {
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/GetDownloadersRange", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/GetDownloadersRang" +
            "eResponse")]
        [FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorDownloadersServiceContract/GetDownloadersRangeHeimda" +
            "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        GetDownloadersRangeServerReply GetDownloadersRange(GetDownloadersRangeServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/GetDownloadersRange", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/GetDownloadersRang" +
            "eResponse")]
        Task<GetDownloadersRangeServerReply> GetDownloadersRangeAsync(GetDownloadersRangeServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/SetDownloaderField", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/SetDownloader" +
            "FieldResponse")]
        [FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorDownloadersServiceContract/SetDownloaderFieldHei" +
            "mdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetDownloaderField(SetDownloaderFieldServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/SetDownloaderField", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/SetDownloader" +
            "FieldResponse")]
        Task<int> SetDownloaderFieldAsync(SetDownloaderFieldServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/CreateDownloader", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/CreateDownloader" +
            "Response")]
        [FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorDownloadersServiceContract/CreateDownloaderHeimd" +
            "alServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply CreateDownloader(CreateDownloaderServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/CreateDownloader", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/CreateDownloader" +
            "Response")]
        Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateDownloaderAsync(CreateDownloaderServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/GetElectronicProduct" +
            "AssignableDownloaders", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/GetElectronicProduct" +
            "AssignableDownloadersResponse")]
        [FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorDownloadersServiceContract/GetElectronicProduct" +
            "AssignableDownloadersHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        GetElectronicProductAssignableDownloadersServerReply GetElectronicProductAssignableDownloaders(GetElectronicProductAssignableDownloadersServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/GetElectronicProduct" +
            "AssignableDownloaders", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/GetElectronicProduct" +
            "AssignableDownloadersResponse")]
        Task<GetElectronicProductAssignableDownloadersServerReply> GetElectronicProductAssignableDownloadersAsync(GetElectronicProductAssignableDownloadersServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/DeleteDownloader", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/DeleteDownloader" +
            "Response")]
        [FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorDownloadersServiceContract/DeleteDownloaderHeimda" +
            "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply DeleteDownloader(DeleteDownloaderServerMessage msg);
        
        [OperationContractAttribute(Action="http://tempuri.org/IAdministratorDownloadersServiceContract/DeleteDownloader", ReplyAction="http://tempuri.org/IAdministratorDownloadersServiceContract/DeleteDownloader" +
            "Response")]
        Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteDownloaderAsync(DeleteDownloaderServerMessage msg);
    }
}
