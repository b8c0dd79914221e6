/*
 * Names the electronic product list item to clone, on top of AuthorizableCmdParams.
 */
using Interfaces.UI.ElectronicProducts.ElectronicProducts;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsCloneElectronicProduct : AuthorizableCmdParams
    {
        public IElectronicProductListItem SelectedElectronicProduct { get; set; }
    }
}
