/*
 * Serializable pair of counts, one for cylinders and one for elements.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class LockchartTotalItemsSo
    {
        [DataMember]
        public int CylinderCount { get; set; }
        
        [DataMember]
        public int ElementCount { get; set; }
    }
}
