using System.Collections.Generic;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Commands.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Parameters.ElectronicProducts.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// The card that sets which products of the list's selection are exported: the last version
    /// of each, the selected ones or all; its command asks for the file and exports them.
    /// </summary>
    public class VMExportElectronicProductsOptions : VMBase
    {
        public VMExportElectronicProductsOptions(IClassFactory classFactory)
        {
            SelectedElectronicProductToExportParameter parameter = classFactory.Managers.ParameterManager().GetParameter<SelectedElectronicProductToExportParameter>();
            CmdParamsExportElectronicProduct = new CmdParamsExportElectronicProduct { SelectedElectronicProduct = parameter.SelectedElectronicProduct };
            CmdExportElectronicProduct = classFactory.Commands.ResolveCommand<CmdExportElectronicProduct>();
        }

        public IReadOnlyList<ExportOptionsElectronicProductType> Options { get; } = new[]
        {
            ExportOptionsElectronicProductType.LastVersion, ExportOptionsElectronicProductType.Selected, ExportOptionsElectronicProductType.All
        };

        public CmdExportElectronicProduct CmdExportElectronicProduct { get; }

        public CmdParamsExportElectronicProduct CmdParamsExportElectronicProduct { get; }
    }
}
