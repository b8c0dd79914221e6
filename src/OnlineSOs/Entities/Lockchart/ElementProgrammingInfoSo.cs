/*
 * Serializable pair of an element name and a flag saying whether that element is programmed.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class ElementProgrammingInfoSo
    {
        [DataMember]
        public string Name { get; set; }
        
        [DataMember]
        public bool IsProgrammed { get; set; }
    }
}
