using Interfaces.Services;

namespace Commands.CmdParameters.Lists.CylinderList
{
    /// <summary>
    /// Command Parameter Object that contains selected cylinder.
    /// </summary>
    public class CmdParamsDeleteSelectedCylinders
    {
        /// <summary>
        /// Null means no cylinder was chosen to delete.
        /// </summary>
        public ISystemContext SystemContext { get; set; }

        /// <summary>
        /// CylinderId that is used to delete this cylinder
        /// </summary>
        public int? CylinderId { get; set; }
    }
}
