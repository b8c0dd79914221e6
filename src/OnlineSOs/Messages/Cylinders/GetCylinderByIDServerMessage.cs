/*
 * Serializable request that names one cylinder by installation, system and cylinder ID, along with
 * the access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class GetCylinderByIDServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
        [DataMember]
        public int IDCylinder { get; set; }
    }
}
