/*
 * Serializable cylinder group with a name, a size and an optional id.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class CylinderGroupInfoSo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Size { get; set; }

        [DataMember]
        public int? Id { get; set; }

        /// <summary>
        /// Not serialized; true exactly when Id is null.
        /// </summary>
        public bool IsLegacy => !Id.HasValue;
    }
}
