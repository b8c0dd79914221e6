/*
 * Extends the immutable side pair with the CylinderId it belongs to, also fixed at construction.
 */
using OnlineSOs.Entities;
using Types.Entities.Systems;

namespace Utilities
{
    public class CylinderSidesWithId : CylinderSides
    {
        public CylinderSidesWithId(CylinderId id, CylinderSideType aSide, CylinderSideType bSide) : base(aSide, bSide)
        {
            Id = id;
        }

        public CylinderId Id { get; }
    }
}
