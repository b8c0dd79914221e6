#pragma warning disable 1591

namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="HeimdalAdministratorServicesClient.IAdministratorElectronicProductsServiceContract")]
    public interface IAdministratorElectronicProductsServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsRangeByType", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsRangeByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsRangeByTypeHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.ElectronicProducts.GetElectronicProductsRangeByTypeServerReply GetElectronicProductsRangeByType(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductsRangeByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsRangeByType", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsRangeByTypeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicProducts.GetElectronicProductsRangeByTypeServerReply> GetElectronicProductsRangeByTypeAsync(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductsRangeByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsSummaryByType", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsSummaryByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsSummaryByTypeHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.ElectronicProducts.GetElectronicProductsSummaryByTypeServerReply GetElectronicProductsSummaryByType(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductsSummaryByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsSummaryByType", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsSummaryByTypeResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicProducts.GetElectronicProductsSummaryByTypeServerReply> GetElectronicProductsSummaryByTypeAsync(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductsSummaryByTypeServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductGeneralField", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductGeneralFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductGeneralFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetElectronicProductGeneralField(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductGeneralFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductGeneralField", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductGeneralFieldResponse")]
        System.Threading.Tasks.Task<int> SetElectronicProductGeneralFieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductGeneralFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductOptionField", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductOptionFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductOptionFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetElectronicProductOptionField(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductOptionFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductOptionField", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductOptionFieldResponse")]
        System.Threading.Tasks.Task<int> SetElectronicProductOptionFieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductOptionFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductListSizeField", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductListSizeFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductListSizeFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetElectronicProductListSizeField(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductListSizesFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductListSizeField", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductListSizeFieldResponse")]
        System.Threading.Tasks.Task<int> SetElectronicProductListSizeFieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductListSizesFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductKeyFirmwareDataSettingsField", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductKeyFirmwareDataSettingsFieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductKeyFirmwareDataSettingsFieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetElectronicProductKeyFirmwareDataSettingsField(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductKeyFirmwareDataSettingsFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductKeyFirmwareDataSettingsField", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductKeyFirmwareDataSettingsFieldResponse")]
        System.Threading.Tasks.Task<int> SetElectronicProductKeyFirmwareDataSettingsFieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductKeyFirmwareDataSettingsFieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver1Field", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver1FieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver1FieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetElectronicProductMotorDriver1Field(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver1FieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver1Field", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver1FieldResponse")]
        System.Threading.Tasks.Task<int> SetElectronicProductMotorDriver1FieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver1FieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver2Field", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver2FieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver2FieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetElectronicProductMotorDriver2Field(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver2FieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver2Field", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver2FieldResponse")]
        System.Threading.Tasks.Task<int> SetElectronicProductMotorDriver2FieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver2FieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver3Field", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver3FieldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver3FieldHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        int SetElectronicProductMotorDriver3Field(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver3FieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver3Field", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver3FieldResponse")]
        System.Threading.Tasks.Task<int> SetElectronicProductMotorDriver3FieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver3FieldServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriverResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriverHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.ElectronicProducts.SetElectronicProductMotorDriverServerReply SetElectronicProductMotorDriver(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriverServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriver", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/SetElectronicPr" +
            "oductMotorDriverResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicProducts.SetElectronicProductMotorDriverServerReply> SetElectronicProductMotorDriverAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriverServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oduct", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oductHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply CreateElectronicProduct(OnlineSOs.Messages.ElectronicProducts.CreateElectronicProductServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oduct", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oductResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateElectronicProductAsync(OnlineSOs.Messages.ElectronicProducts.CreateElectronicProductServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oduct", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oductHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply DeleteElectronicProduct(OnlineSOs.Messages.ElectronicProducts.DeleteElectronicProductServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oduct", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oductResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteElectronicProductAsync(OnlineSOs.Messages.ElectronicProducts.DeleteElectronicProductServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ExportElectronicPr" +
            "oducts", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ExportElectronicPr" +
            "oductsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ExportElectronicPr" +
            "oductsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply ExportElectronicProducts(OnlineSOs.Messages.ElectronicProducts.ExportElectronicProductsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ExportElectronicPr" +
            "oducts", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ExportElectronicPr" +
            "oductsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ExportElectronicProductsAsync(OnlineSOs.Messages.ElectronicProducts.ExportElectronicProductsServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ImportElectronicPr" +
            "oducts", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ImportElectronicPr" +
            "oductsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ImportElectronicPr" +
            "oductsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Replies.Special.MulticommandServerReply ImportElectronicProducts(OnlineSOs.Messages.ElectronicProducts.ImportElectronicProductsWithOperationDataServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ImportElectronicPr" +
            "oducts", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/ImportElectronicPr" +
            "oductsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ImportElectronicProductsAsync(OnlineSOs.Messages.ElectronicProducts.ImportElectronicProductsWithOperationDataServerMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oductMapping", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oductMappingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oductMappingHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OnlineSOs.Entities.ElectronicProductMapping.ExistingElectronicProductMappingSo))]
        OnlineSOs.Entities.ElectronicProductMapping.CreateElectronicProductMappingReply CreateElectronicProductMapping(OnlineSOs.Entities.ElectronicProductMapping.CreateElectronicProductMappingMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oductMapping", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/CreateElectronicPr" +
            "oductMappingResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductMapping.CreateElectronicProductMappingReply> CreateElectronicProductMappingAsync(OnlineSOs.Entities.ElectronicProductMapping.CreateElectronicProductMappingMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetAllElectronicPr" +
            "oductMappings", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetAllElectronicPr" +
            "oductMappingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetAllElectronicPr" +
            "oductMappingsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ElectronicProductMapping.ExistingElectronicProductMappingSo[] GetAllElectronicProductMappings(string accessToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetAllElectronicPr" +
            "oductMappings", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetAllElectronicPr" +
            "oductMappingsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductMapping.ExistingElectronicProductMappingSo[]> GetAllElectronicProductMappingsAsync(string accessToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/UpdateElectronicPr" +
            "oductMapping", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/UpdateElectronicPr" +
            "oductMappingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/UpdateElectronicPr" +
            "oductMappingHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        System.Nullable<OnlineSOs.Entities.ElectronicProductMapping.ElectronicProductMappingValidationError> UpdateElectronicProductMapping(OnlineSOs.Entities.ElectronicProductMapping.UpdateElectronicProductMappingMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/UpdateElectronicPr" +
            "oductMapping", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/UpdateElectronicPr" +
            "oductMappingResponse")]
        System.Threading.Tasks.Task<System.Nullable<OnlineSOs.Entities.ElectronicProductMapping.ElectronicProductMappingValidationError>> UpdateElectronicProductMappingAsync(OnlineSOs.Entities.ElectronicProductMapping.UpdateElectronicProductMappingMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oductMapping", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oductMappingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oductMappingHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        bool DeleteElectronicProductMapping(OnlineSOs.Entities.ElectronicProductMapping.DeleteElectronicProductMappingMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oductMapping", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/DeleteElectronicPr" +
            "oductMappingResponse")]
        System.Threading.Tasks.Task<bool> DeleteElectronicProductMappingAsync(OnlineSOs.Entities.ElectronicProductMapping.DeleteElectronicProductMappingMessage msg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oducts", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OnlineSOs.Faults.HeimdalServicesFault), Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsHeimdalServicesFaultFault", Name="HeimdalServicesFault", Namespace="http://schemas.datacontract.org/2004/07/OnlineSOs.Faults")]
        OnlineSOs.Entities.ElectronicProductIdentitySo[] GetElectronicProducts(string accessToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oducts", ReplyAction="http://tempuri.org/IAdministratorElectronicProductsServiceContract/GetElectronicPr" +
            "oductsResponse")]
        System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductIdentitySo[]> GetElectronicProductsAsync(string accessToken);
    }
}

#pragma warning restore 1591
