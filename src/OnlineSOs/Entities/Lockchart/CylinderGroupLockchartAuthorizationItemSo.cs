/*
 * Serializable authorization item that adds a nullable cylinder group id to the element id and
 * side fields of its base.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class CylinderGroupLockchartAuthorizationItemSo : LockchartAuthorizationItemBase
    {
        [DataMember]
        public int? CylinderGroupId { get; set; }
    }
}
