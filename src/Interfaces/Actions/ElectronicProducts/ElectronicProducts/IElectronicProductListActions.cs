/*
 * Declares awaitable deletion of selected electronic products, given one list item.
 */
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using System.Threading.Tasks;

namespace Interfaces.Actions.ElectronicProducts.ElectronicProducts
{
    public interface IElectronicProductListActions
    {
        Task DeleteSelectedElectronicProductsAsync(IElectronicProductListItem electronicProduct);
    }
}
