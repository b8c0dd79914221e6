/*
 * Carries the RemotePD options type and a flag that turns the alternative F/C codes on or off.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    [DataContract]
    public class ElectronicProductRemotePDFeaturesSO
    {
        /// <summary>
        /// Enum field that holds the enum's zero value until it is set.
        /// </summary>
        [DataMember]
        public RemotePDOptionsTypeSO RemotePDOptionsType;

        /// <summary>
        /// Activa/Desactiva el código alternativo F/C de RemotePD
        /// </summary>
        [DataMember]
        public bool HandleAlternativePDFCodes;
    }
}
