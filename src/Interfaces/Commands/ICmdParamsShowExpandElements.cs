/*
 * Parameters for showing or expanding remote PD elements: the element type and the system context.
 */
using Interfaces.Services;
using Types.ElectronicProducts.RemotePDList;

namespace Interfaces.Commands
{
    public interface ICmdParamsShowExpandElements
    {
        RemotePDListItemType Type { get; set; }
        ISystemContext SystemContext { get; set; }
    }
}
