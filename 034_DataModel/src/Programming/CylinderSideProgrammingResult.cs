using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Programming;
using Types.Programming;

namespace DataModel.Programming
{
	/// <summary>
	/// The cylinder as the server holds it once the side was programmed, and that side.
	/// </summary>
	public class CylinderSideProgrammingResult : ICylinderSideProgrammingResult
	{
		public ICylinder Cylinder { get; set; }
		public ProgrammingCylinderSide Side { get; set; }
	}
}
