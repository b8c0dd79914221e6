/*
 * Identifies a lockchart header element by its element type and nullable id, with value equality
 * over both so identities can be compared and used as keys.
 */
namespace OnlineSOs.Entities.Lockchart
{
    public class HeaderElementIdentityDto
    {
        public int? Id { get; }

        private readonly LockchartElementType _type;

        public HeaderElementIdentityDto(LockchartElementType type,int? id)
        {
            _type = type;
            Id = id;
        }

        public bool IsKeyGroup()
        {
            return _type == LockchartElementType.KeyGroup;
        }

        protected bool Equals(HeaderElementIdentityDto other)
        {
            return _type == other._type && Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((HeaderElementIdentityDto) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((int) _type*397) ^ Id.GetHashCode();
            }
        }

        /// <summary>
        /// Joins type and id with a semicolon, e.g. a KeyGroup with id 5 gives "KeyGroup;5"; a null
        /// id leaves the text after the semicolon empty.
        /// </summary>
        public override string ToString()
        {
            return $"{_type};{Id}";
        }
    }
}
