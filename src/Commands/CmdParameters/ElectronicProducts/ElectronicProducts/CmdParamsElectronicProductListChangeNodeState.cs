/*
 * Carries the multi-level list item whose node state should change, implementing
 * ICmdParamsElectronicProductListChangeNodeState through one stored reference that starts null.
 */
using Interfaces.Commands;
using Interfaces.LoadOnDemanController.UIModel;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsElectronicProductListChangeNodeState : ICmdParamsElectronicProductListChangeNodeState
    {
        private IElectronicProductListItemMultiLevel _Item;
        public IElectronicProductListItemMultiLevel ElectronicProductListItemMultiLevel
        {
            get
            {
                return _Item;
            }
            set
            {
                _Item = value;
            }
        }
    }
}
