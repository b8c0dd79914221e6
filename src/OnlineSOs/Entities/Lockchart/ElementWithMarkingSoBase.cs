/*
 * Serializable base that adds a marking string to the id and name from NamedElementSoBase.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class ElementWithMarkingSoBase : NamedElementSoBase
    {
        [DataMember] 
        public string Marking { get; set; }
    }
}
