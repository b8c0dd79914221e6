/*
 * Serializable data contract that sends an access token together with a
 * PreselectedElectronicProductTypeSO value. The type value narrows which valid preselected
 * electronic products are asked for.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class GetValidPreselectedElectronicProductsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public PreselectedElectronicProductTypeSO PreselectedElectronicProductType { get; set; }
    }
}
