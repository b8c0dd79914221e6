using Interfaces.ClassFactory;
using Types.ElectronicProducts.ElectronicProductList;

namespace UIModel.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// The header row of one electronic product type; its node state starts at None.
    /// </summary>
    public class ElectronicProductListItemNode : ElectronicProductListItem
    {
        public ElectronicProductListItemNode(IClassFactory classFactory, ElectronicProductListItemType nodeType, int id)
            : base(nodeType, id)
        {
        }
    }
}
