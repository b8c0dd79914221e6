using System.Runtime.Serialization;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class AuthorizationElementIdentityDto
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor when deserializing. It fills the
        /// private setters directly, so received instances carry whatever values were sent.
        /// </summary>
        public AuthorizationElementIdentityDto(LockchartElementType keyElementType, LockchartElementType cylinderElementType, int elementId, int cylinderId, int? keyGroupParentId)
        {
            KeyElementType = keyElementType;
            CylinderElementType = cylinderElementType;
            ElementId = elementId;
            CylinderId = cylinderId;
            KeyGroupParentId = keyGroupParentId;
        }

        /// <summary>
        /// The element type of the first element of the authorization chain.
        /// </summary>
        [DataMember]
        public LockchartElementType KeyElementType { get; private set; }

        /// <summary>
        /// The element type of the last element of the authorization chain.
        /// </summary>
        [DataMember]
        public LockchartElementType CylinderElementType { get; private set; }

        /// <summary>
        /// When <see cref="KeyElementType"/> is <see cref="LockchartElementType.KeyGroup"/>, this
        /// holds the ID of the group's parent.
        /// </summary>
        [DataMember]
        public int? KeyGroupParentId { get; private set; }

        /// <summary>
        /// ID of first element of the authorization chain.
        /// </summary>
        [DataMember]
        public int ElementId { get; private set; }

        /// <summary>
        /// ID of the cylinder on which the authorization chain leads to.
        /// </summary>
        [DataMember]
        public int CylinderId { get; private set; }

        /// <summary>
        /// Returns true if properties <see cref="ElementId"/> and <see cref="CylinderId"/> are not zero.
        /// </summary>
        public bool IsValid()
        {
            // Zero, the default of an unset int, counts as missing. For example, ElementId 5 with
            // CylinderId 0 is invalid.
            return ElementId != default(int) && CylinderId != default(int);
        }

        protected bool Equals(AuthorizationElementIdentityDto other)
        {
            return KeyElementType == other.KeyElementType && CylinderElementType == other.CylinderElementType && KeyGroupParentId == other.KeyGroupParentId && ElementId == other.ElementId && CylinderId == other.CylinderId;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Types must match exactly, so a derived-class instance never equals a base instance,
            // even when every field is identical.
            if (obj.GetType() != GetType()) return false;
            return Equals((AuthorizationElementIdentityDto)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int)KeyElementType;
                hashCode = (hashCode * 397) ^ (int)CylinderElementType;
                // A null KeyGroupParentId and a value of 0 both hash to 0. Equals still tells them
                // apart.
                hashCode = (hashCode * 397) ^ KeyGroupParentId.GetHashCode();
                hashCode = (hashCode * 397) ^ ElementId;
                hashCode = (hashCode * 397) ^ CylinderId.GetHashCode();
                return hashCode;
            }
        }
    }
}
