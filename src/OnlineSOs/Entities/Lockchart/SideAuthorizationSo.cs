/*
 * Serializable authorization for one side: its authorization type and whether that side is
 * programmed.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class SideAuthorizationSo
    {
        [DataMember]
        public AuthorizationType AuthorizationType { get; set; }

        [DataMember]
        public bool IsProgrammed { get; set; }
    }
}
