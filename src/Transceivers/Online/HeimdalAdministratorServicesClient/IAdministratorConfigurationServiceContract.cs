namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorConfigurationServiceCon" +
        "tract")]
    public interface IAdministratorConfigurationServiceContract {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetEmailServerC" +
            "onfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetEmailServerC" +
            "onfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetEmailServerC" +
            "onfigurationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetEmailServerConfiguration(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataEmailServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetEmailServerC" +
            "onfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetEmailServerC" +
            "onfigurationResponse")]
        System.Threading.Tasks.Task<int> SetEmailServerConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataEmailServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSConfigura" +
            "tion", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSConfigura" +
            "tionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSConfigura" +
            "tionHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ConfigurationDCSSO GetDCSConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataDCSMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSConfigura" +
            "tion", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSConfigura" +
            "tionResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationDCSSO> GetDCSConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataDCSMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSDeploymen" +
            "tEnvironments", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSDeploymen" +
            "tEnvironmentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSDeploymen" +
            "tEnvironmentsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Configuration.GetDCSDeploymentEnvironmentsServerReply GetDCSDeploymentEnvironments(OnlineSOs.Messages.Customization.Configuration.GetDCSDeploymentEnvironmentsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSDeploymen" +
            "tEnvironments", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetDCSDeploymen" +
            "tEnvironmentsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Configuration.GetDCSDeploymentEnvironmentsServerReply> GetDCSDeploymentEnvironmentsAsync(OnlineSOs.Messages.Customization.Configuration.GetDCSDeploymentEnvironmentsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/TestEmailServerC" +
            "onnection", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/TestEmailServerC" +
            "onnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/TestEmailServerC" +
            "onnectionHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        bool TestEmailServerConnection(OnlineSOs.Messages.Customization.Configuration.TestEmailServerConnectionServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/TestEmailServerC" +
            "onnection", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/TestEmailServerC" +
            "onnectionResponse")]
        System.Threading.Tasks.Task<bool> TestEmailServerConnectionAsync(OnlineSOs.Messages.Customization.Configuration.TestEmailServerConnectionServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetPreselectedEle" +
            "ctronicProductFieldConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetPreselectedEle" +
            "ctronicProductFieldConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetPreselectedEle" +
            "ctronicProductFieldConfigurationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetPreselectedElectronicProductFieldConfiguration(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataPreselectedElectronicProductServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetPreselectedEle" +
            "ctronicProductFieldConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetPreselectedEle" +
            "ctronicProductFieldConfigurationResponse")]
        System.Threading.Tasks.Task<int> SetPreselectedElectronicProductFieldConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataPreselectedElectronicProductServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSConnectio" +
            "nConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSConnectio" +
            "nConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSConnectio" +
            "nConfigurationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetDCSConnectionConfiguration(OnlineSOs.Messages.Customization.Configuration.SetConnectionConfigurationDataDCSServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSConnectio" +
            "nConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSConnectio" +
            "nConfigurationResponse")]
        System.Threading.Tasks.Task<int> SetDCSConnectionConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.SetConnectionConfigurationDataDCSServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSDeploymen" +
            "tEnvironment", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSDeploymen" +
            "tEnvironmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSDeploymen" +
            "tEnvironmentHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetDCSDeploymentEnvironment(OnlineSOs.Messages.Customization.Configuration.SetDCSDeploymentEnvironmentServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSDeploymen" +
            "tEnvironment", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetDCSDeploymen" +
            "tEnvironmentResponse")]
        System.Threading.Tasks.Task<int> SetDCSDeploymentEnvironmentAsync(OnlineSOs.Messages.Customization.Configuration.SetDCSDeploymentEnvironmentServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidCertifi" +
            "catesForDCS", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidCertifi" +
            "catesForDCSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidCertifi" +
            "catesForDCSHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Configuration.GetValidCertificatesForDCSServerReply GetValidCertificatesForDCS(OnlineSOs.Messages.Customization.Configuration.GetValidCertificatesForDCSServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidCertifi" +
            "catesForDCS", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidCertifi" +
            "catesForDCSResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Configuration.GetValidCertificatesForDCSServerReply> GetValidCertificatesForDCSAsync(OnlineSOs.Messages.Customization.Configuration.GetValidCertificatesForDCSServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidPresel" +
            "ectedElectronicProducts", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidPresel" +
            "ectedElectronicProductsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidPresel" +
            "ectedElectronicProductsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Configuration.GetValidPreselectedElectronicProductsServerReply GetValidPreselectedElectronicProducts(OnlineSOs.Messages.Customization.Configuration.GetValidPreselectedElectronicProductsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidPresel" +
            "ectedElectronicProducts", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetValidPresel" +
            "ectedElectronicProductsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Configuration.GetValidPreselectedElectronicProductsServerReply> GetValidPreselectedElectronicProductsAsync(OnlineSOs.Messages.Customization.Configuration.GetValidPreselectedElectronicProductsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetCLIQPreparat" +
            "ionSettingsConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetCLIQPreparat" +
            "ionSettingsConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetCLIQPreparat" +
            "ionSettingsConfigurationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ConfigurationCLIQPreparationSettingsSO GetCLIQPreparationSettingsConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataCLIQPreparationSettingsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetCLIQPreparat" +
            "ionSettingsConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetCLIQPreparat" +
            "ionSettingsConfigurationResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationCLIQPreparationSettingsSO> GetCLIQPreparationSettingsConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataCLIQPreparationSettingsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetCLIQPreparat" +
            "ionSettingsFieldConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetCLIQPreparat" +
            "ionSettingsFieldConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetCLIQPreparat" +
            "ionSettingsFieldConfigurationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetCLIQPreparationSettingsFieldConfiguration(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataCLIQPreparationSettingsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetCLIQPreparat" +
            "ionSettingsFieldConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetCLIQPreparat" +
            "ionSettingsFieldConfigurationResponse")]
        System.Threading.Tasks.Task<int> SetCLIQPreparationSettingsFieldConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataCLIQPreparationSettingsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetAutomaticBac" +
            "kupSettingsConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetAutomaticBac" +
            "kupSettingsConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetAutomaticBac" +
            "kupSettingsConfigurationHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ConfigurationAutomaticBackupSettingsSO GetAutomaticBackupSettingsConfiguration(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataAutomaticBackupSettingsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/GetAutomaticBac" +
            "kupSettingsConfiguration", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/GetAutomaticBac" +
            "kupSettingsConfigurationResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ConfigurationAutomaticBackupSettingsSO> GetAutomaticBackupSettingsConfigurationAsync(OnlineSOs.Messages.Customization.Configuration.GetConfigurationDataAutomaticBackupSettingsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetConfigurat" +
            "ionDataAutomaticBackupSettings", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetConfigurat" +
            "ionDataAutomaticBackupSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetConfigurat" +
            "ionDataAutomaticBackupSettingsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetConfigurationDataAutomaticBackupSettings(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataAutomaticBackupSettingsFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorConfigurationServiceContract/SetConfigurat" +
            "ionDataAutomaticBackupSettings", ReplyAction="http://tempuri.org/IAdministratorConfigurationServiceContract/SetConfigurat" +
            "ionDataAutomaticBackupSettingsResponse")]
        System.Threading.Tasks.Task<int> SetConfigurationDataAutomaticBackupSettingsAsync(OnlineSOs.Messages.Customization.Configuration.SetConfigurationDataAutomaticBackupSettingsFieldServerMessage msg);
    }
}
