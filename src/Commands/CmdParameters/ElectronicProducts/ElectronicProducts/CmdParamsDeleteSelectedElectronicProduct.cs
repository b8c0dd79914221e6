/*
 * Names the multi-level electronic product list item to delete, on top of AuthorizableCmdParams.
 */
using Interfaces.LoadOnDemanController.UIModel;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsDeleteSelectedElectronicProduct : AuthorizableCmdParams
    {
        public IElectronicProductListItemMultiLevel SelectedElectronicProduct { get; set; }
    }
}
