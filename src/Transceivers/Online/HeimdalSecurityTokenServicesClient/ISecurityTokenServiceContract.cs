namespace Transceivers.Online.HeimdalSecurityTokenServicesClient {
    using OnlineSOs.Faults;
    using OnlineSOs.Messages.Special;
    using OnlineSOs.Messages.SecurityTokens;
    using OnlineSOs.Messages.UserAuthentication;
    using OnlineSOs.Replies.Special;
    using OnlineSOs.Replies.SecurityToken;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalSecurityTokenServicesClient.ISecurityTokenServiceContract")]
    public interface ISecurityTokenServiceContract {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/GetAccessToken", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/GetAccessTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISecurityTokenServiceContract/GetAccessTokenHeimdalServicesFaultFault" +
            "", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply GetAccessToken(GetAccessTokenServerMessage2 msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/GetAccessToken", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/GetAccessTokenResponse")]
        System.Threading.Tasks.Task<MulticommandServerReply> GetAccessTokenAsync(GetAccessTokenServerMessage2 msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/RefreshAccessToken", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/RefreshAccessTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISecurityTokenServiceContract/RefreshAccessTokenHeimdalServices" +
            "FaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        RefreshAccessTokenServerReply RefreshAccessToken(RefreshAccessTokenServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/RefreshAccessToken", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/RefreshAccessTokenResponse")]
        System.Threading.Tasks.Task<RefreshAccessTokenServerReply> RefreshAccessTokenAsync(RefreshAccessTokenServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/GetActiveSessionInformationByUsernam" +
            "e", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/GetActiveSessionInformationByUsernam" +
            "eResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISecurityTokenServiceContract/GetActiveSessionInformationByUsernam" +
            "eHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        GetActiveSessionInformationByUsernameServerReply GetActiveSessionInformationByUsername(GetActiveSessionInformationByUsernameServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/GetActiveSessionInformationByUsernam" +
            "e", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/GetActiveSessionInformationByUsernam" +
            "eResponse")]
        System.Threading.Tasks.Task<GetActiveSessionInformationByUsernameServerReply> GetActiveSessionInformationByUsernameAsync(GetActiveSessionInformationByUsernameServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/RevokeSession", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/RevokeSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISecurityTokenServiceContract/RevokeSessionHeimdalServicesFaultFaul" +
            "t", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void RevokeSession(RevokeSessionServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/RevokeSession", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/RevokeSessionResponse")]
        System.Threading.Tasks.Task RevokeSessionAsync(RevokeSessionServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/LogOut", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/LogOutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISecurityTokenServiceContract/LogOutHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void LogOut(LogOutTokenServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/LogOut", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/LogOutResponse")]
        System.Threading.Tasks.Task LogOutAsync(LogOutTokenServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/GetRequiredClientVersionText", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/GetRequiredClientVersionTextR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISecurityTokenServiceContract/GetRequiredClientVersionTextH" +
            "eimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        GetClientVersionServerReply GetRequiredClientVersionText(GetRequiredClientVersionTextServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/GetRequiredClientVersionText", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/GetRequiredClientVersionTextR" +
            "esponse")]
        System.Threading.Tasks.Task<GetClientVersionServerReply> GetRequiredClientVersionTextAsync(GetRequiredClientVersionTextServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/SendMulticommandResults", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/SendMulticommandResultsRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISecurityTokenServiceContract/SendMulticommandResultsHeimda" +
            "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        MulticommandServerReply SendMulticommandResults(MulticommandServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/SendMulticommandResults", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/SendMulticommandResultsRespons" +
            "e")]
        System.Threading.Tasks.Task<MulticommandServerReply> SendMulticommandResultsAsync(MulticommandServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/StartUsingPaperKeys", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/StartUsingPaperKeysRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/ISecurityTokenServiceContract/StartUsingPaperKeysHeimdal" +
            "ServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        StartPaperKeysServerReply StartUsingPaperKeys(StartUsingPaperKeysServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecurityTokenServiceContract/StartUsingPaperKeys", ReplyAction="http://tempuri.org/ISecurityTokenServiceContract/StartUsingPaperKeysRespons" +
            "e")]
        System.Threading.Tasks.Task<StartPaperKeysServerReply> StartUsingPaperKeysAsync(StartUsingPaperKeysServerMessage msg);
    }
}
