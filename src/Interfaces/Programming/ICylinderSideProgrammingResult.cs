using Interfaces.Entities.Systems.Cylinders;
using Types.Programming;

namespace Interfaces.Programming
{
    /// <summary>
    /// Interface for the cylinder side programming result.
    /// </summary>
    public interface ICylinderSideProgrammingResult
    {
        /// <summary>
        /// Gets or sets the cylinder entity.
        /// </summary>
        ICylinder Cylinder { get; set; }

        /// <summary>
        /// Gets or sets the cylinder side.
        /// </summary>
        ProgrammingCylinderSide Side { get; set; }
    }
}
