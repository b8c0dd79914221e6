/*
 * Immutable pair of element and cylinder offsets, convertible to Coordinates with the cylinder
 * offset as the first argument and the element offset as the second, and compared and hashed by
 * value.
 */
namespace OnlineSOs.Entities.Lockchart
{
    public class LockchartOffsets:ICoordinatesConvertible<LockchartOffsets>
    {
        public int ElementOffset { get; }
        public int CylinderOffset { get; }


        public LockchartOffsets(int elementOffset, int cylinderOffset)
        {
            ElementOffset = elementOffset;
            CylinderOffset = cylinderOffset;
        }

        public Coordinates ToCoordinates()
        {
            return new Coordinates(CylinderOffset, ElementOffset);
        }


        /// <summary>
        /// Reads Y as the element offset and X as the cylinder offset, mirroring ToCoordinates.
        /// </summary>
        public LockchartOffsets WithCoordinates(Coordinates coordinates)
        {
            return new LockchartOffsets(coordinates.Y, coordinates.X);
        }

        protected bool Equals(LockchartOffsets other)
        {
            return ElementOffset == other.ElementOffset && CylinderOffset == other.CylinderOffset;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((LockchartOffsets) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Unchecked so the multiply wraps on overflow; e.g. element 1 and cylinder 2 hash
                // to 397 ^ 2 = 399.
                return (ElementOffset*397) ^ CylinderOffset;
            }
        }
    }
}
