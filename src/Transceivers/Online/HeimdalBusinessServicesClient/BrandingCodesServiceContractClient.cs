namespace Transceivers.Online.HeimdalBusinessServicesClient {
    using System.Diagnostics;

    /// <summary>
    /// Represents a branding codes service client.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BrandingCodesServiceContractClient : System.ServiceModel.ClientBase<IBrandingCodesServiceContract>, IBrandingCodesServiceContract {
        
        public BrandingCodesServiceContractClient() {
        }
        
        public BrandingCodesServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BrandingCodesServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BrandingCodesServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BrandingCodesServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OnlineSOs.Entities.SubEntities.System.BrandingCodeSO GetBrandingCodeByCode(OnlineSOs.Messages.BrandingCode.GetBrandingCodeByCodeServerMessage code) {
            return base.Channel.GetBrandingCodeByCode(code);
        }
        
        public System.Threading.Tasks.Task<OnlineSOs.Entities.SubEntities.System.BrandingCodeSO> GetBrandingCodeByCodeAsync(OnlineSOs.Messages.BrandingCode.GetBrandingCodeByCodeServerMessage code) {
            return base.Channel.GetBrandingCodeByCodeAsync(code);
        }
    }
}
