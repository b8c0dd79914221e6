/*
 * Pairs a cylinder ID with a SideSelectedToProgram holder, which couples a ProgrammingCylinderSide
 * with an IsMarked flag; every value is set through properties.
 */
using Interfaces.Managers;
using Types.Programming;

namespace MessagesManager.Messages.CylinderList
{
    public class SideSelectedToProgram
    {
        public ProgrammingCylinderSide Side { get; set; }
        public bool IsMarked { get; set; }
    }

    /// <summary>
    /// Has no explicit constructor, so Side stays null and CylinderId stays zero until a caller
    /// assigns them.
    /// </summary>
    public class CylinderSelectedToProgramMessage : IMessageBase
    {
        public SideSelectedToProgram Side { get; set; }
        public int CylinderId { get; set; }
    }
}
