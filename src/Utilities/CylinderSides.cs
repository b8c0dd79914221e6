/*
 * Immutable pair holding the side types of a cylinder's A and B sides, fixed at construction.
 */
using Types.Entities.Systems;

namespace Utilities
{
    public class CylinderSides
    {
        public CylinderSides(CylinderSideType aSide, CylinderSideType bSide)
        {
            ASide = aSide;
            BSide = bSide;
        }

        public CylinderSideType ASide { get; }
        public CylinderSideType BSide { get; }
    }
}
