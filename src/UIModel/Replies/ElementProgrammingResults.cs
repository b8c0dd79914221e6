using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Programming;
using Types.Programming;

namespace UIModel.Replies
{
    /// <summary>
    /// The electronic key as the server holds it once programmed.
    /// </summary>
    public class ElectronicKeyProgrammingResult : IElectronicKeyProgrammingResult
    {
        public IElectronicKey ElectronicKey { get; set; }
    }

    /// <summary>
    /// The cylinder as the server holds it once the side was programmed, and that side.
    /// </summary>
    public class CylinderSideProgrammingResult : ICylinderSideProgrammingResult
    {
        public ICylinder Cylinder { get; set; }
        public ProgrammingCylinderSide Side { get; set; }
    }

    /// <summary>
    /// The C key as the server holds it once programmed.
    /// </summary>
    public class CKeyProgrammingResult : ICKeyProgrammingResult
    {
        public ICKey CKey { get; set; }
    }
}
