/*
 * Serializable data contract that asks for several cylinders to be created at once in one system
 * of an installation. HowManyCylinders gives the count, and CylinderSidesType gives the sides type
 * as a CylinderSidesTypeSO value. An access token is included.
 */
using OnlineSOs.Enumerations.Cylinders;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class CreateCylinderRangeServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int HowManyCylinders { get; set; }

        [DataMember] public CylinderSidesTypeSO CylinderSidesType { get; set; }
    }
}
