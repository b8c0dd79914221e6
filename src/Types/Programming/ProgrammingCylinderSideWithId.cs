/*
 * Pairs a cylinder id with a side as a data-contract value that compares by content: two instances
 * are equal when their runtime types, ids and sides all match.
 */
using System.Runtime.Serialization;

namespace Types.Programming
{
    [DataContract]
    public class ProgrammingCylinderSideWithId
    {
        [DataMember]
        public int CylinderId { get; private set; }

        [DataMember]
        public ProgrammingCylinderSide Side { get; private set; }

        public ProgrammingCylinderSideWithId(int cylinderId, ProgrammingCylinderSide side)
        {
            CylinderId = cylinderId;
            Side = side;
        }

        protected bool Equals(ProgrammingCylinderSideWithId other)
        {
            return CylinderId == other.CylinderId && Side == other.Side;
        }

        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requiring the exact same runtime type keeps equality symmetric between this class
            // and any subclass.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ProgrammingCylinderSideWithId)obj);
        }

        public override int GetHashCode()
        {
            // Mixes the id, scaled by 397, with the side's integer value; for example, id 2 and
            // side value 1 give 794 ^ 1 = 795.
            return (CylinderId * 397) ^ (int)Side;
        }
    }
}
