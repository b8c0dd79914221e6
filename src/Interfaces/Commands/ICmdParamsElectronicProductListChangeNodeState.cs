/*
 * Parameter object holding the multi-level electronic product list item whose node state changes.
 */
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.Commands
{
    public interface ICmdParamsElectronicProductListChangeNodeState
    {
        IElectronicProductListItemMultiLevel ElectronicProductListItemMultiLevel { get; set; }
    }
}
