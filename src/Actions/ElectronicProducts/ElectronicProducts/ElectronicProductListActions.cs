using System.Threading.Tasks;
using Interfaces.Actions.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;

namespace Actions.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductListActions : ViewActionsBase, IElectronicProductListActions
    {
        public ElectronicProductListActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public async Task DeleteSelectedElectronicProductsAsync(IElectronicProductListItem electronicProduct)
        {
            await GetService<IElectronicProductsService>().DeleteElectronicProductAsync(electronicProduct.ID);
            MessageManager.Send(new ElectronicProductDeletedMessage(electronicProduct));
        }
    }
}
