/*
 * Immutable offset record for a lockchart group: an optional group id plus key and cylinder
 * offsets, convertible to and from Coordinates through ICoordinatesConvertible. Instances compare
 * and hash by value over all three fields, so equal offsets can serve as the same dictionary key.
 */
namespace OnlineSOs.Entities.Lockchart
{
    public class GroupLockchartOffsets : ICoordinatesConvertible<GroupLockchartOffsets>
    {
        public int? GroupId { get; }
        public int KeyOffset { get; }
        public int CylinderOffset { get; }


        public GroupLockchartOffsets(int? groupId, int keyOffset, int cylinderOffset)
        {
            GroupId = groupId;
            KeyOffset = keyOffset;
            CylinderOffset = cylinderOffset;
        }

        /// <summary>
        /// The cylinder offset is passed as the first Coordinates argument and the key offset as
        /// the second; WithCoordinates reads X back as cylinder and Y as key while keeping GroupId,
        /// so both methods must change together.
        /// </summary>
        public Coordinates ToCoordinates()
        {
            return new Coordinates(CylinderOffset, KeyOffset);
        }

        public GroupLockchartOffsets WithCoordinates(Coordinates coordinates)
        {
            return new GroupLockchartOffsets(GroupId, coordinates.Y, coordinates.X);
        }

        protected bool Equals(GroupLockchartOffsets other)
        {
            return GroupId == other.GroupId && KeyOffset == other.KeyOffset && CylinderOffset == other.CylinderOffset;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((GroupLockchartOffsets) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = GroupId.GetHashCode();
                hashCode = (hashCode*397) ^ KeyOffset;
                hashCode = (hashCode*397) ^ CylinderOffset;
                return hashCode;
            }
        }
    }
}
