namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IElectronicKeysServiceContract")]
    public interface IElectronicKeysServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysRangeBySystem", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysRangeBySystemRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysRangeBySystemHe" +
            "imdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.ElectronicKeys.CylinderArrangement))]
        OnlineSOs.RangeInformation<OnlineSOs.Entities.ElectronicKeySO> GetElectronicKeysRangeBySystem(OnlineSOs.Messages.ElectronicKeys.GetKeyRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysRangeBySystem", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysRangeBySystemRe" +
            "sponse")]
        System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.ElectronicKeySO>> GetElectronicKeysRangeBySystemAsync(OnlineSOs.Messages.ElectronicKeys.GetKeyRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysGroupedRangeBy" +
            "System", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysGroupedRangeBy" +
            "SystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysGroupedRangeBy" +
            "SystemHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Messages.ElectronicKeys.CylinderArrangement))]
        OnlineSOs.RangeInformation<OnlineSOs.Entities.ElementsGrouping<OnlineSOs.Entities.ElectronicKeySO>> GetElectronicKeysGroupedRangeBySystem(OnlineSOs.Messages.ElectronicKeys.GetKeyRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysGroupedRangeBy" +
            "System", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysGroupedRangeBy" +
            "SystemResponse")]
        System.Threading.Tasks.Task<OnlineSOs.RangeInformation<OnlineSOs.Entities.ElementsGrouping<OnlineSOs.Entities.ElectronicKeySO>>> GetElectronicKeysGroupedRangeBySystemAsync(OnlineSOs.Messages.ElectronicKeys.GetKeyRangeBySystemServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeyByID", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeyByIDRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeyByIDHeimdalService" +
            "sFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ElectronicKeySO GetElectronicKeyByID(OnlineSOs.Messages.ElectronicKeys.GetElectronicKeyByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeyByID", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeyByIDRespons" +
            "e")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicKeySO> GetElectronicKeyByIDAsync(OnlineSOs.Messages.ElectronicKeys.GetElectronicKeyByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/SetElectronicKeyField", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/SetElectronicKeyFieldRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/SetElectronicKeyFieldHeimdalS" +
            "ervicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetElectronicKeyField(OnlineSOs.Messages.ElectronicKeys.SetElectronicKeyFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/SetElectronicKeyField", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/SetElectronicKeyFieldRespo" +
            "nse")]
        System.Threading.Tasks.Task<int> SetElectronicKeyFieldAsync(OnlineSOs.Messages.ElectronicKeys.SetElectronicKeyFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/CreateCLIQGOElectronicKey", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/CreateCLIQGOElectronicKeyResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/CreateCLIQGOElectronicKeyHeimda" +
            "lServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ElectronicKeySO CreateCLIQGOElectronicKey(OnlineSOs.Messages.AAKeys.CreateElectronicKeyServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/CreateCLIQGOElectronicKey", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/CreateCLIQGOElectronicKeyResp" +
            "onse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicKeySO> CreateCLIQGOElectronicKeyAsync(OnlineSOs.Messages.AAKeys.CreateElectronicKeyServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKey", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKeyResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKeyHeimdalService" +
            "sFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ElectronicKeySO CreateElectronicKey(OnlineSOs.Messages.AAKeys.CreateElectronicKeyServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKey", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKeyResponse" +
            "")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicKeySO> CreateElectronicKeyAsync(OnlineSOs.Messages.AAKeys.CreateElectronicKeyServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKeysRange", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKeysRang" +
            "eResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKeysRangeHeim" +
            "dalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int CreateElectronicKeysRange(OnlineSOs.Messages.AAKeys.CreateElectronicKeysRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKeysRange", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/CreateElectronicKeysRang" +
            "eResponse")]
        System.Threading.Tasks.Task<int> CreateElectronicKeysRangeAsync(OnlineSOs.Messages.AAKeys.CreateElectronicKeysRangeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/DeleteElectronicKey", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/DeleteElectronicKeyRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/DeleteElectronicKeyHeimdalS" +
            "ervicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        void DeleteElectronicKey(OnlineSOs.Messages.ElectronicKeys.DeleteElectronicKeyServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/DeleteElectronicKey", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/DeleteElectronicKeyRespons" +
            "e")]
        System.Threading.Tasks.Task DeleteElectronicKeyAsync(OnlineSOs.Messages.ElectronicKeys.DeleteElectronicKeyServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/ProgramElectronicKey", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/ProgramElectronicKeyRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/ProgramElectronicKeyHeimdal" +
            "ServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply ProgramElectronicKey(OnlineSOs.Messages.ElectronicKeys.ProgramElectronicKeyServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/ProgramElectronicKey", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/ProgramElectronicKeyRe" +
            "sponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ProgramElectronicKeyAsync(OnlineSOs.Messages.ElectronicKeys.ProgramElectronicKeyServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysToProgram", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysToProg" +
            "ramResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysToProgramH" +
            "eimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.ElectronicKeys.GetElectronicKeysToProgramServerReply GetElectronicKeysToProgram(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysToProgram", ReplyAction="http://tempuri.org/IElectronicKeysServiceContract/GetElectronicKeysToProg" +
            "ramResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicKeys.GetElectronicKeysToProgramServerReply> GetElectronicKeysToProgramAsync(OnlineSOs.Messages.ElectronicKeys.GetElementsToProgramServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IElectronicProductsServiceContract")]
    public interface IElectronicProductsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicProductsServiceContract/GetElectronicProductByID", ReplyAction="http://tempuri.org/IElectronicProductsServiceContract/GetElectronicProductByIDR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IElectronicProductsServiceContract/GetElectronicProductByIDH" +
            "eimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ElectronicProductSO GetElectronicProductByID(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IElectronicProductsServiceContract/GetElectronicProductByID", ReplyAction="http://tempuri.org/IElectronicProductsServiceContract/GetElectronicProductByIDR" +
            "esponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductSO> GetElectronicProductByIDAsync(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductByIDServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IFirmwaresServiceContract")]
    public interface IFirmwaresServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFirmwaresServiceContract/GetFirmwareByID", ReplyAction="http://tempuri.org/IFirmwaresServiceContract/GetFirmwareByIDRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IFirmwaresServiceContract/GetFirmwareByIDHeimdalServicesFaul" +
            "tFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.FirmwareSO GetFirmwareByID(OnlineSOs.Messages.Firmwares.GetFirmwareByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFirmwaresServiceContract/GetFirmwareByID", ReplyAction="http://tempuri.org/IFirmwaresServiceContract/GetFirmwareByIDRespo" +
            "nse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.FirmwareSO> GetFirmwareByIDAsync(OnlineSOs.Messages.Firmwares.GetFirmwareByIDServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IInstallationRightsServiceContract")]
    public interface IInstallationRightsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallationRightsServiceContract/GetInstallationRightsByID" +
            "", ReplyAction="http://tempuri.org/IInstallationRightsServiceContract/GetInstallationRightsByID" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IInstallationRightsServiceContract/GetInstallationRightsByID" +
            "HeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.InstallationRightsSO GetInstallationRightsByID(OnlineSOs.Messages.InstallationRights.GetInstallationRightsByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallationRightsServiceContract/GetInstallationRightsByID" +
            "", ReplyAction="http://tempuri.org/IInstallationRightsServiceContract/GetInstallationRightsByID" +
            "Response")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.InstallationRightsSO> GetInstallationRightsByIDAsync(OnlineSOs.Messages.InstallationRights.GetInstallationRightsByIDServerMessage msg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalBusinessServicesClient.IInstallationsServiceContract")]
    public interface IInstallationsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallationsServiceContract/GetInstallationByID", ReplyAction="http://tempuri.org/IInstallationsServiceContract/GetInstallationByIDRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IInstallationsServiceContract/GetInstallationByIDHeimdalS" +
            "ervicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.InstallationSO GetInstallationByID(OnlineSOs.Messages.Installations.GetInstallationByIDServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallationsServiceContract/GetInstallationByID", ReplyAction="http://tempuri.org/IInstallationsServiceContract/GetInstallationByIDRespons" +
            "e")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.InstallationSO> GetInstallationByIDAsync(OnlineSOs.Messages.Installations.GetInstallationByIDServerMessage msg);
    }
}
