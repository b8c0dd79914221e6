/*
 * Serializable base for authorization items: an element id, an authorization for side A and a
 * nullable one for side B.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class LockchartAuthorizationItemBase
    {
        [DataMember]
        public int ElementId { get; set; }
        
        [DataMember]
        public AuthorizationType SideA { get; set; }

        [DataMember]
        public AuthorizationType? SideB { get; set; }
    }
}
