/*
 * Immutable value that pins a cell of a two-dimensional lockchart by key group, optional cylinder
 * group and an offset within each, and maps it to and from a Coordinates pair. The group ids pass
 * through every conversion unchanged, and equality and hashing cover all four fields.
 */
namespace OnlineSOs.Entities.Lockchart
{
    public class TwoDimensionalGroupLockchartOffsets : ICoordinatesConvertible<TwoDimensionalGroupLockchartOffsets>
    {
        public TwoDimensionalGroupLockchartOffsets(int keyGroupId, int? cylinderGroupId, int keyOffset,
            int cylinderOffset)
        {
            KeyGroupId = keyGroupId;
            CylinderGroupId = cylinderGroupId;
            KeyOffset = keyOffset;
            CylinderOffset = cylinderOffset;
        }

        public int KeyGroupId { get; }
        public int? CylinderGroupId { get; }
        public int KeyOffset { get; }
        public int CylinderOffset { get; }

        public Coordinates ToCoordinates()
        {
            // Cylinder offset becomes X and key offset becomes Y, so cylinder 3 and key 5 give (3,
            // 5).
            return new Coordinates(CylinderOffset, KeyOffset);
        }

        public TwoDimensionalGroupLockchartOffsets WithCoordinates(Coordinates coordinates)
        {
            // The constructor takes the key offset before the cylinder offset, so Y comes first
            // here to invert ToCoordinates.
            return new TwoDimensionalGroupLockchartOffsets(KeyGroupId, CylinderGroupId, coordinates.Y, coordinates.X);
        }

        protected bool Equals(TwoDimensionalGroupLockchartOffsets other)
        {
            return KeyGroupId == other.KeyGroupId && CylinderGroupId == other.CylinderGroupId && KeyOffset == other.KeyOffset && CylinderOffset == other.CylinderOffset;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a subclass with equal values is not equal.
            if (obj.GetType() != GetType()) return false;
            return Equals((TwoDimensionalGroupLockchartOffsets) obj);
        }

        public override int GetHashCode()
        {
            // Multiplying by 397 may overflow, and unchecked makes it wrap rather than throw.
            unchecked
            {
                var hashCode = KeyGroupId;
                // A null cylinder group hashes as 0.
                hashCode = (hashCode*397) ^ CylinderGroupId.GetHashCode();
                hashCode = (hashCode*397) ^ KeyOffset;
                hashCode = (hashCode*397) ^ CylinderOffset;
                return hashCode;
            }
        }
    }
}
