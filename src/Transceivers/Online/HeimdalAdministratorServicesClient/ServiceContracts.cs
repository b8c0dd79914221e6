namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorFirmwaresServiceContract")]
    public interface IAdministratorFirmwaresServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresRangeByType", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresRangeByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresRangeByTypeHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Firmwares.GetFirmwaresRangeByTypeServerReply GetFirmwaresRangeByType(OnlineSOs.Messages.Firmwares.GetFirmwaresRangeByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresRangeByType", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresRangeByTypeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Firmwares.GetFirmwaresRangeByTypeServerReply> GetFirmwaresRangeByTypeAsync(OnlineSOs.Messages.Firmwares.GetFirmwaresRangeByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/SetFirmwareField", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/SetFirmwareFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/SetFirmwareFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetFirmwareField(OnlineSOs.Messages.Firmwares.SetFirmwareFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/SetFirmwareField", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/SetFirmwareFieldResponse")]
        System.Threading.Tasks.Task<int> SetFirmwareFieldAsync(OnlineSOs.Messages.Firmwares.SetFirmwareFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresSummaryByType", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresSummaryByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresSummaryByTypeHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Firmwares.GetFirmwaresSummaryByTypeServerReply GetFirmwaresSummaryByType(OnlineSOs.Messages.Firmwares.GetFirmwaresSummaryByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresSummaryByType", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetFirmwaresSummaryByTypeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Firmwares.GetFirmwaresSummaryByTypeServerReply> GetFirmwaresSummaryByTypeAsync(OnlineSOs.Messages.Firmwares.GetFirmwaresSummaryByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetElectronicProductAssignableFirmwares", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetElectronicProductAssignableFirmwaresResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetElectronicProductAssignableFirmwaresHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Firmwares.GetElectronicProductAssignableFirmwaresServerReply GetElectronicProductAssignableFirmwares(OnlineSOs.Messages.Firmwares.GetElectronicProductAssignableFirmwaresServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetElectronicProductAssignableFirmwares", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/GetElectronicProductAssignableFirmwaresResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Firmwares.GetElectronicProductAssignableFirmwaresServerReply> GetElectronicProductAssignableFirmwaresAsync(OnlineSOs.Messages.Firmwares.GetElectronicProductAssignableFirmwaresServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/CreateFirmware", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/CreateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/CreateFirmwareHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply CreateFirmware(OnlineSOs.Messages.Firmwares.CreateFirmwareServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/CreateFirmware", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/CreateFirmwareResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateFirmwareAsync(OnlineSOs.Messages.Firmwares.CreateFirmwareServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/DeleteFirmware", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/DeleteFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/DeleteFirmwareHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply DeleteFirmware(OnlineSOs.Messages.Downloaders.DeleteFirmwareServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorFirmwaresServiceContract/DeleteFirmware", ReplyAction="http://tempuri.org/IAdministratorFirmwaresServiceContract/DeleteFirmwareResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteFirmwareAsync(OnlineSOs.Messages.Downloaders.DeleteFirmwareServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorInstallationRightsServiceContract")]
    public interface IAdministratorInstallationRightsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationRightsServiceContract/SetInstallationRightField", ReplyAction="http://tempuri.org/IAdministratorInstallationRightsServiceContract/SetInstallationRightFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorInstallationRightsServiceContract/SetInstallationRightFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.InstallationRightsSO SetInstallationRightField(OnlineSOs.Messages.InstallationRights.SetInstallationRightFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationRightsServiceContract/SetInstallationRightField", ReplyAction="http://tempuri.org/IAdministratorInstallationRightsServiceContract/SetInstallationRightFieldResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.InstallationRightsSO> SetInstallationRightFieldAsync(OnlineSOs.Messages.InstallationRights.SetInstallationRightFieldServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorInstallationsServiceContract")]
    public interface IAdministratorInstallationsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationsRange", ReplyAction="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationsRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationsRangeHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Installations.GetInstallationsRangeServerReply GetInstallationsRange(OnlineSOs.Messages.Installations.GetInstallationsRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationsRange", ReplyAction="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationsRangeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Installations.GetInstallationsRangeServerReply> GetInstallationsRangeAsync(OnlineSOs.Messages.Installations.GetInstallationsRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationsServiceContract/SetInstallationField", ReplyAction="http://tempuri.org/IAdministratorInstallationsServiceContract/SetInstallationFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorInstallationsServiceContract/SetInstallationFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetInstallationField(OnlineSOs.Messages.Installations.SetInstallationFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationsServiceContract/SetInstallationField", ReplyAction="http://tempuri.org/IAdministratorInstallationsServiceContract/SetInstallationFieldResponse")]
        System.Threading.Tasks.Task<int> SetInstallationFieldAsync(OnlineSOs.Messages.Installations.SetInstallationFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationsServiceContract/CreateNewExpressInstallation", ReplyAction="http://tempuri.org/IAdministratorInstallationsServiceContract/CreateNewExpressInstallationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorInstallationsServiceContract/CreateNewExpressInstallationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Installations.CreateNewInstallationServerReply CreateNewExpressInstallation(OnlineSOs.Messages.Installations.CreateNewInstallationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationsServiceContract/CreateNewExpressInstallation", ReplyAction="http://tempuri.org/IAdministratorInstallationsServiceContract/CreateNewExpressInstallationResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Installations.CreateNewInstallationServerReply> CreateNewExpressInstallationAsync(OnlineSOs.Messages.Installations.CreateNewInstallationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationNames", ReplyAction="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationNamesHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Installations.GetInstallationNamesServerReply GetInstallationNames(OnlineSOs.Messages.Installations.GetInstallationNamesServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationNames", ReplyAction="http://tempuri.org/IAdministratorInstallationsServiceContract/GetInstallationNamesResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Installations.GetInstallationNamesServerReply> GetInstallationNamesAsync(OnlineSOs.Messages.Installations.GetInstallationNamesServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorMulticommandServiceContract")]
    public interface IAdministratorMulticommandServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorMulticommandServiceContract/SendMulticommandResults", ReplyAction="http://tempuri.org/IAdministratorMulticommandServiceContract/SendMulticommandResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorMulticommandServiceContract/SendMulticommandResultsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply SendMulticommandResults(OnlineSOs.Messages.Special.MulticommandServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorMulticommandServiceContract/SendMulticommandResults", ReplyAction="http://tempuri.org/IAdministratorMulticommandServiceContract/SendMulticommandResultsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> SendMulticommandResultsAsync(OnlineSOs.Messages.Special.MulticommandServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorResellerServiceContract")]
    public interface IAdministratorResellerServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorResellerServiceContract/SetResellerField", ReplyAction="http://tempuri.org/IAdministratorResellerServiceContract/SetResellerFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorResellerServiceContract/SetResellerFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetResellerField(OnlineSOs.Messages.Resellers.SetResellerFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorResellerServiceContract/SetResellerField", ReplyAction="http://tempuri.org/IAdministratorResellerServiceContract/SetResellerFieldResponse")]
        System.Threading.Tasks.Task<int> SetResellerFieldAsync(OnlineSOs.Messages.Resellers.SetResellerFieldServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorSystemCYMENEXGeneratorServiceContract")]
    public interface IAdministratorSystemCYMENEXGeneratorServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/GetSystemCYMENEXGenerator", ReplyAction="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/GetSystemCYMENEXGeneratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/GetSystemCYMENEXGeneratorHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.SystemCYMENEXGeneratorSO GetSystemCYMENEXGenerator(OnlineSOs.Messages.SystemCYMENEXGenerator.GetSystemCYMENEXGeneratorServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/GetSystemCYMENEXGenerator", ReplyAction="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/GetSystemCYMENEXGeneratorResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.SystemCYMENEXGeneratorSO> GetSystemCYMENEXGeneratorAsync(OnlineSOs.Messages.SystemCYMENEXGenerator.GetSystemCYMENEXGeneratorServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/SetSystemCYMENEXGenerator", ReplyAction="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/SetSystemCYMENEXGeneratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/SetSystemCYMENEXGeneratorHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetSystemCYMENEXGenerator(OnlineSOs.Messages.SystemCYMENEXGenerator.SetSystemCYMENEXGenerateServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/SetSystemCYMENEXGenerator", ReplyAction="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/SetSystemCYMENEXGeneratorResponse")]
        System.Threading.Tasks.Task<int> SetSystemCYMENEXGeneratorAsync(OnlineSOs.Messages.SystemCYMENEXGenerator.SetSystemCYMENEXGenerateServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/InitializeSystemCYMENEXGenerator", ReplyAction="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/InitializeSystemCYMENEXGeneratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/InitializeSystemCYMENEXGeneratorHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void InitializeSystemCYMENEXGenerator(OnlineSOs.Messages.SystemCYMENEXGenerator.InitializeSystemCYMENEXGenerateServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/InitializeSystemCYMENEXGenerator", ReplyAction="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/InitializeSystemCYMENEXGeneratorResponse")]
        System.Threading.Tasks.Task InitializeSystemCYMENEXGeneratorAsync(OnlineSOs.Messages.SystemCYMENEXGenerator.InitializeSystemCYMENEXGenerateServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/ResetSystemCYMENEXGenerator", ReplyAction="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/ResetSystemCYMENEXGeneratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/ResetSystemCYMENEXGeneratorHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void ResetSystemCYMENEXGenerator(OnlineSOs.Messages.SystemCYMENEXGenerator.ResetSystemCYMENEXGenerateServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/ResetSystemCYMENEXGenerator", ReplyAction="http://tempuri.org/IAdministratorSystemCYMENEXGeneratorServiceContract/ResetSystemCYMENEXGeneratorResponse")]
        System.Threading.Tasks.Task ResetSystemCYMENEXGeneratorAsync(OnlineSOs.Messages.SystemCYMENEXGenerator.ResetSystemCYMENEXGenerateServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorSystemsServiceContract")]
    public interface IAdministratorSystemsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemsServiceContract/TransferSystemsToReseller", ReplyAction="http://tempuri.org/IAdministratorSystemsServiceContract/TransferSystemsToResellerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorSystemsServiceContract/TransferSystemsToResellerHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply TransferSystemsToReseller(OnlineSOs.Messages.System.TransferSystemsToResellerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorSystemsServiceContract/TransferSystemsToReseller", ReplyAction="http://tempuri.org/IAdministratorSystemsServiceContract/TransferSystemsToResellerResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> TransferSystemsToResellerAsync(OnlineSOs.Messages.System.TransferSystemsToResellerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorUsersServiceContract")]
    public interface IAdministratorUsersServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorUsersServiceContract/CreateNewUserAdministrator", ReplyAction="http://tempuri.org/IAdministratorUsersServiceContract/CreateNewUserAdministratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorUsersServiceContract/CreateNewUserAdministratorHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.UserSO CreateNewUserAdministrator(OnlineSOs.Messages.Users.CreateNewUserAdministratorServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorUsersServiceContract/CreateNewUserAdministrator", ReplyAction="http://tempuri.org/IAdministratorUsersServiceContract/CreateNewUserAdministratorResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.UserSO> CreateNewUserAdministratorAsync(OnlineSOs.Messages.Users.CreateNewUserAdministratorServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorUsersServiceContract/GetUsernamesByInstallation", ReplyAction="http://tempuri.org/IAdministratorUsersServiceContract/GetUsernamesByInstallationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorUsersServiceContract/GetUsernamesByInstallationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Users.GetUsernamesByInstallationServerReply GetUsernamesByInstallation(OnlineSOs.Messages.Users.GetUsernamesByInstallationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorUsersServiceContract/GetUsernamesByInstallation", ReplyAction="http://tempuri.org/IAdministratorUsersServiceContract/GetUsernamesByInstallationResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Users.GetUsernamesByInstallationServerReply> GetUsernamesByInstallationAsync(OnlineSOs.Messages.Users.GetUsernamesByInstallationServerMessage msg);
    }
}


namespace Transceivers.Online.HeimdalBusinessServicesClient {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IAAKeysServiceContract")]
    public interface IAAKeysServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAAKeysServiceContract/GetKeyByID", ReplyAction="http://tempuri.org/IAAKeysServiceContract/GetKeyByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAAKeysServiceContract/GetKeyByIDHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.AAKeySO GetKeyByID(OnlineSOs.Messages.AAKeys.GetKeyByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAAKeysServiceContract/GetKeyByID", ReplyAction="http://tempuri.org/IAAKeysServiceContract/GetKeyByIDResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.AAKeySO> GetKeyByIDAsync(OnlineSOs.Messages.AAKeys.GetKeyByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAAKeysServiceContract/GetIssuableKeysByInstallation", ReplyAction="http://tempuri.org/IAAKeysServiceContract/GetIssuableKeysByInstallationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAAKeysServiceContract/GetIssuableKeysByInstallationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.AAKeys.GetIssuableKeysByInstallationServerReply GetIssuableKeysByInstallation(OnlineSOs.Messages.AAKeys.GetIssuableKeysByInstallationServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAAKeysServiceContract/GetIssuableKeysByInstallation", ReplyAction="http://tempuri.org/IAAKeysServiceContract/GetIssuableKeysByInstallationResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.AAKeys.GetIssuableKeysByInstallationServerReply> GetIssuableKeysByInstallationAsync(OnlineSOs.Messages.AAKeys.GetIssuableKeysByInstallationServerMessage msg);
    }
}
