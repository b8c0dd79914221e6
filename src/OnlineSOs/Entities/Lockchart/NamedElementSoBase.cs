/*
 * Serializable base supplying the integer id and name shared by the lockchart element records.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class NamedElementSoBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember] 
        public string Name { get; set; }
    }
}
