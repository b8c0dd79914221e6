/*
 * Serializable authorization item that adds a cylinder id to the element id and side fields of its
 * base.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class LockchartAuthorizationItemSo : LockchartAuthorizationItemBase
    {
        [DataMember]
        public int CylinderId { get; set; }
    }
}
