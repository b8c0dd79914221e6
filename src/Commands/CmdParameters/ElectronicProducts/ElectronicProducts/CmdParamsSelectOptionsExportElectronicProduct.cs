/*
 * Names the list item whose export options are to be chosen, on top of AuthorizableCmdParams.
 */
using Interfaces.UI.ElectronicProducts.ElectronicProducts;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsSelectOptionsExportElectronicProduct : AuthorizableCmdParams
    {
        public IElectronicProductListItem SelectedElectronicProduct { get; set; }

    }
}
