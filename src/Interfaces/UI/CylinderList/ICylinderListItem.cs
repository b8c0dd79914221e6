/*
 * A cylinder list row that extends IListItem and exposes read-only cylinder data with its A and B
 * sides. Each side has its own settable flags for being selected to program and for being allowed
 * to be marked.
 */
using Interfaces.Entities.Systems.Cylinders;
using Types.CylinderList;

namespace Interfaces.UI.CylinderList
{
    public interface ICylinderListItem : IListItem
    {
        CylinderListItemType ItemType { get; }

        string Marking { get; }

        bool Broken { get; }

        ICylinderSide ASide { get; }

        ICylinderSide BSide { get; }

        bool SideASelectedToProgram { get; set; }

        bool SideBSelectedToProgram { get; set; }

        bool CanMarkToProgramASide { get; set; }

        bool CanMarkToProgramBSide { get; set; }
    }
}
