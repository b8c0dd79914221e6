namespace Transceivers.Online.HeimdalAdministratorServicesClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministratorElectronicProductsServiceContractClient : System.ServiceModel.ClientBase<IAdministratorElectronicProductsServiceContract>, IAdministratorElectronicProductsServiceContract {
        
        public AdministratorElectronicProductsServiceContractClient() {
        }
        
        public AdministratorElectronicProductsServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministratorElectronicProductsServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorElectronicProductsServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministratorElectronicProductsServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Replies.ElectronicProducts.GetElectronicProductsRangeByTypeServerReply GetElectronicProductsRangeByType(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductsRangeByTypeServerMessage msg) {
            return base.Channel.GetElectronicProductsRangeByType(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicProducts.GetElectronicProductsRangeByTypeServerReply> GetElectronicProductsRangeByTypeAsync(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductsRangeByTypeServerMessage msg) {
            return base.Channel.GetElectronicProductsRangeByTypeAsync(msg);
        }
        
        public OnlineSOs.Replies.ElectronicProducts.GetElectronicProductsSummaryByTypeServerReply GetElectronicProductsSummaryByType(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductsSummaryByTypeServerMessage msg) {
            return base.Channel.GetElectronicProductsSummaryByType(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicProducts.GetElectronicProductsSummaryByTypeServerReply> GetElectronicProductsSummaryByTypeAsync(OnlineSOs.Messages.ElectronicProducts.GetElectronicProductsSummaryByTypeServerMessage msg) {
            return base.Channel.GetElectronicProductsSummaryByTypeAsync(msg);
        }
        
        public int SetElectronicProductGeneralField(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductGeneralFieldServerMessage msg) {
            return base.Channel.SetElectronicProductGeneralField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetElectronicProductGeneralFieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductGeneralFieldServerMessage msg) {
            return base.Channel.SetElectronicProductGeneralFieldAsync(msg);
        }
        
        public int SetElectronicProductOptionField(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductOptionFieldServerMessage msg) {
            return base.Channel.SetElectronicProductOptionField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetElectronicProductOptionFieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductOptionFieldServerMessage msg) {
            return base.Channel.SetElectronicProductOptionFieldAsync(msg);
        }
        
        public int SetElectronicProductListSizeField(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductListSizesFieldServerMessage msg) {
            return base.Channel.SetElectronicProductListSizeField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetElectronicProductListSizeFieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductListSizesFieldServerMessage msg) {
            return base.Channel.SetElectronicProductListSizeFieldAsync(msg);
        }
        
        public int SetElectronicProductKeyFirmwareDataSettingsField(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductKeyFirmwareDataSettingsFieldServerMessage msg) {
            return base.Channel.SetElectronicProductKeyFirmwareDataSettingsField(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetElectronicProductKeyFirmwareDataSettingsFieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductKeyFirmwareDataSettingsFieldServerMessage msg) {
            return base.Channel.SetElectronicProductKeyFirmwareDataSettingsFieldAsync(msg);
        }
        
        public int SetElectronicProductMotorDriver1Field(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver1FieldServerMessage msg) {
            return base.Channel.SetElectronicProductMotorDriver1Field(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetElectronicProductMotorDriver1FieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver1FieldServerMessage msg) {
            return base.Channel.SetElectronicProductMotorDriver1FieldAsync(msg);
        }
        
        public int SetElectronicProductMotorDriver2Field(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver2FieldServerMessage msg) {
            return base.Channel.SetElectronicProductMotorDriver2Field(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetElectronicProductMotorDriver2FieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver2FieldServerMessage msg) {
            return base.Channel.SetElectronicProductMotorDriver2FieldAsync(msg);
        }
        
        public int SetElectronicProductMotorDriver3Field(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver3FieldServerMessage msg) {
            return base.Channel.SetElectronicProductMotorDriver3Field(msg);
        }
        
        public System.Threading.Tasks.Task<int> SetElectronicProductMotorDriver3FieldAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriver3FieldServerMessage msg) {
            return base.Channel.SetElectronicProductMotorDriver3FieldAsync(msg);
        }
        
        public OnlineSOs.Replies.ElectronicProducts.SetElectronicProductMotorDriverServerReply SetElectronicProductMotorDriver(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriverServerMessage msg) {
            return base.Channel.SetElectronicProductMotorDriver(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.ElectronicProducts.SetElectronicProductMotorDriverServerReply> SetElectronicProductMotorDriverAsync(OnlineSOs.Messages.ElectronicProducts.SetElectronicProductMotorDriverServerMessage msg) {
            return base.Channel.SetElectronicProductMotorDriverAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply CreateElectronicProduct(OnlineSOs.Messages.ElectronicProducts.CreateElectronicProductServerMessage msg) {
            return base.Channel.CreateElectronicProduct(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> CreateElectronicProductAsync(OnlineSOs.Messages.ElectronicProducts.CreateElectronicProductServerMessage msg) {
            return base.Channel.CreateElectronicProductAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply DeleteElectronicProduct(OnlineSOs.Messages.ElectronicProducts.DeleteElectronicProductServerMessage msg) {
            return base.Channel.DeleteElectronicProduct(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> DeleteElectronicProductAsync(OnlineSOs.Messages.ElectronicProducts.DeleteElectronicProductServerMessage msg) {
            return base.Channel.DeleteElectronicProductAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ExportElectronicProducts(OnlineSOs.Messages.ElectronicProducts.ExportElectronicProductsServerMessage msg) {
            return base.Channel.ExportElectronicProducts(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ExportElectronicProductsAsync(OnlineSOs.Messages.ElectronicProducts.ExportElectronicProductsServerMessage msg) {
            return base.Channel.ExportElectronicProductsAsync(msg);
        }
        
        public OnlineSOs.Replies.Special.MulticommandServerReply ImportElectronicProducts(OnlineSOs.Messages.ElectronicProducts.ImportElectronicProductsWithOperationDataServerMessage msg) {
            return base.Channel.ImportElectronicProducts(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Replies.Special.MulticommandServerReply> ImportElectronicProductsAsync(OnlineSOs.Messages.ElectronicProducts.ImportElectronicProductsWithOperationDataServerMessage msg) {
            return base.Channel.ImportElectronicProductsAsync(msg);
        }
        
        public OnlineSOs.Entities.ElectronicProductMapping.CreateElectronicProductMappingReply CreateElectronicProductMapping(OnlineSOs.Entities.ElectronicProductMapping.CreateElectronicProductMappingMessage msg) {
            return base.Channel.CreateElectronicProductMapping(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductMapping.CreateElectronicProductMappingReply> CreateElectronicProductMappingAsync(OnlineSOs.Entities.ElectronicProductMapping.CreateElectronicProductMappingMessage msg) {
            return base.Channel.CreateElectronicProductMappingAsync(msg);
        }
        
        public OnlineSOs.Entities.ElectronicProductMapping.ExistingElectronicProductMappingSo[] GetAllElectronicProductMappings(string accessToken) {
            return base.Channel.GetAllElectronicProductMappings(accessToken);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductMapping.ExistingElectronicProductMappingSo[]> GetAllElectronicProductMappingsAsync(string accessToken) {
            return base.Channel.GetAllElectronicProductMappingsAsync(accessToken);
        }
        
        public OnlineSOs.Entities.ElectronicProductMapping.ElectronicProductMappingValidationError? UpdateElectronicProductMapping(OnlineSOs.Entities.ElectronicProductMapping.UpdateElectronicProductMappingMessage msg) {
            return base.Channel.UpdateElectronicProductMapping(msg);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductMapping.ElectronicProductMappingValidationError?> UpdateElectronicProductMappingAsync(OnlineSOs.Entities.ElectronicProductMapping.UpdateElectronicProductMappingMessage msg) {
            return base.Channel.UpdateElectronicProductMappingAsync(msg);
        }
        
        public bool DeleteElectronicProductMapping(OnlineSOs.Entities.ElectronicProductMapping.DeleteElectronicProductMappingMessage msg) {
            return base.Channel.DeleteElectronicProductMapping(msg);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteElectronicProductMappingAsync(OnlineSOs.Entities.ElectronicProductMapping.DeleteElectronicProductMappingMessage msg) {
            return base.Channel.DeleteElectronicProductMappingAsync(msg);
        }
        
        public OnlineSOs.Entities.ElectronicProductIdentitySo[] GetElectronicProducts(string accessToken) {
            return base.Channel.GetElectronicProducts(accessToken);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.ElectronicProductIdentitySo[]> GetElectronicProductsAsync(string accessToken) {
            return base.Channel.GetElectronicProductsAsync(accessToken);
        }
    }
}
