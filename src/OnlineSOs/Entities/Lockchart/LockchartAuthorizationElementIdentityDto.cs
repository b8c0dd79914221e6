/*
 * Identity of one authorization cell in a lockchart, pairing a key-side element (a key group, or a
 * lockchart group under a parent key group) with a cylinder-side element. GetParentIdentity and
 * IsChildOf express the same parent link from opposite sides, and the two header methods project
 * the cell onto its key and cylinder HeaderElementIdentityDto axes. Equality and hashing cover
 * every field except KeyGroupType.
 */
using Optional;
using Optional.Unsafe;
using Types.Entities.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    public class LockchartAuthorizationElementIdentityDto
    {
        public LockchartElementType KeyElementType { get; }
        public LockchartElementType CylinderElementType { get; }
        public int? KeyGroupParentId { get; }
        public KeyGroupType KeyGroupType { get; }
        public int ElementId { get; }
        public int? CylinderId { get; }

        public LockchartAuthorizationElementIdentityDto(LockchartElementType keyElementType, LockchartElementType cylinderElementType, int elementId, int? cylinderId, int? keyGroupParentId,KeyGroupType keyGroupType)
        {
            KeyElementType = keyElementType;
            CylinderElementType = cylinderElementType;
            ElementId = elementId;
            CylinderId = cylinderId;
            KeyGroupParentId = keyGroupParentId;
            KeyGroupType = keyGroupType;
        }

        /// <summary>
        /// True only when other is a KeyGroup, this is a LockchartGroup whose parent id equals
        /// other's element id, and both share the cylinder id; a null parent id never matches.
        /// </summary>
        public bool IsChildOf(LockchartAuthorizationElementIdentityDto other)
        {
            return other.KeyElementType == LockchartElementType.KeyGroup && this.KeyElementType == LockchartElementType.LockchartGroup && other.ElementId == this.KeyGroupParentId && other.CylinderId == this.CylinderId;
        }

        /// <summary>
        /// Example: a LockchartGroup with ElementId 7, parent 3 and CylinderId 12 yields a KeyGroup
        /// identity with ElementId 3, CylinderId 12 and no parent, for which IsChildOf returns
        /// true; any other identity yields None.
        /// </summary>
        public Option<LockchartAuthorizationElementIdentityDto> GetParentIdentity()
        {
            if (this.KeyElementType == LockchartElementType.LockchartGroup && this.KeyGroupParentId != null)
            {
                return new LockchartAuthorizationElementIdentityDto(LockchartElementType.KeyGroup, this.CylinderElementType,
                    this.KeyGroupParentId.Value, this.CylinderId, null,KeyGroupType).Some();
            }
            return Option.None<LockchartAuthorizationElementIdentityDto>();
        }

        public HeaderElementIdentityDto GetKeyHeaderIdentity()
        {
            return new HeaderElementIdentityDto(KeyElementType, ElementId);
        }


        public HeaderElementIdentityDto GetCylinderHeaderIdentity()
        {
            return new HeaderElementIdentityDto(CylinderElementType, CylinderId);
        }



        /// <summary>
        /// KeyGroupType is left out here and in GetHashCode, so identities differing only in it
        /// count as equal and hash alike.
        /// </summary>
        protected bool Equals(LockchartAuthorizationElementIdentityDto other)
        {
            return KeyElementType == other.KeyElementType && CylinderElementType == other.CylinderElementType && KeyGroupParentId == other.KeyGroupParentId && ElementId == other.ElementId && CylinderId == other.CylinderId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((LockchartAuthorizationElementIdentityDto) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int) KeyElementType;
                hashCode = (hashCode*397) ^ (int) CylinderElementType;
                hashCode = (hashCode*397) ^ KeyGroupParentId.GetHashCode();
                hashCode = (hashCode*397) ^ ElementId;
                hashCode = (hashCode*397) ^ CylinderId.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Requires a nonzero element id and a cylinder id that is present and nonzero.
        /// </summary>
        public bool IsValid()
        {
            return ElementId != 0 && CylinderId != null && CylinderId != 0;
        }
    }
}
