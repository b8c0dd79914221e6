namespace Transceivers.Online.HeimdalBusinessServicesClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IDownloadersServiceContract")]
    public interface IDownloadersServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDownloadersServiceContract/GetDownloaderByID", ReplyAction="http://tempuri.org/IDownloadersServiceContract/GetDownloaderByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IDownloadersServiceContract/GetDownloaderByIDHeimdalServicesFaul" +
            "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.DownloaderSO GetDownloaderByID(OnlineSOs.Messages.Downloaders.GetDownloaderByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDownloadersServiceContract/GetDownloaderByID", ReplyAction="http://tempuri.org/IDownloadersServiceContract/GetDownloaderByIDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.DownloaderSO> GetDownloaderByIDAsync(OnlineSOs.Messages.Downloaders.GetDownloaderByIDServerMessage msg);
    }
}
