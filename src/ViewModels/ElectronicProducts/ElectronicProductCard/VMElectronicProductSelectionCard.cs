using System.Threading.Tasks;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Commands.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using ParametersManager.Parameters.ElectronicProducts.ElectronicProduct;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// View model of the card that selects an electronic product: it lists the products valid for
    /// the kind of element its opener asks for, and hands the one chosen back through its command.
    /// </summary>
    public class VMElectronicProductSelectionCard : VMBase
    {
        private IElectronicProductListItem _selectedItem;

        public VMElectronicProductSelectionCard(IClassFactory classFactory)
        {
            ElectronicProductSelectionCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ElectronicProductSelectionCardParameter>();
            ElectronicProducts = classFactory.UI.GenerateElectronicProductSelectionListItems();
            CmdParamsLaunchElectronicProductSelection = new CmdParamsLaunchElectronicProductSelection
            {
                PreselectedElectronicProductType = parameter.PreselectedElectronicProductType,
                Command = parameter.Command
            };
            CmdLaunchElectronicProductSelection = classFactory.Commands.ResolveCommand<CmdLaunchElectronicProductSelection>();
            Loading = LoadAsync(classFactory.Managers.ServiceManager().GetService<IConfigurationService>().GetValidPreselectedElectronicProducts(parameter.PreselectedElectronicProductType));
        }

        public IElectronicProductSelectionListItems ElectronicProducts { get; }

        public IElectronicProductListItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                CmdParamsLaunchElectronicProductSelection.ElectronicProduct = value?.Item;
                Changed(nameof(SelectedItem));
            }
        }

        public CmdLaunchElectronicProductSelection CmdLaunchElectronicProductSelection { get; }

        public CmdParamsLaunchElectronicProductSelection CmdParamsLaunchElectronicProductSelection { get; }

        /// <summary>
        /// Ends once the products are listed.
        /// </summary>
        public Task Loading { get; }

        private async Task LoadAsync(Task<IEntityView<IElectronicProduct>> reading)
        {
            IEntityView<IElectronicProduct> view = await reading;
            for (int i = 1; i <= view.Count(); i++)
            {
                ElectronicProducts.AddElectronicProduct(view.Get(i));
            }
        }
    }
}
