using System.ComponentModel;
using Conversions.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using OnlineSOs.Enumerations.ASIC;
using Types.ElectronicProducts.ElectronicProductList;
using Types.UI;
using Utilities;

namespace UIModel.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// An electronic product row of the electronic product list, showing the product's values and
    /// relaying its changes. ElectronicProductListItemNode is the header row of a product type,
    /// with no product.
    /// </summary>
    public class ElectronicProductListItem : PropertyChangedNotifierSource, IElectronicProductListItem
    {
        private readonly IElectronicProduct _ElectronicProduct;
        private readonly int _ID;
        private ListNodeState _NodeState;

        public ElectronicProductListItem(IClassFactory classFactory, IElectronicProduct electronicProduct)
            : this(ElectronicProductListConversions.ElectronicProductTypeToElectronicProductListItemType(electronicProduct.ElectronicProductType), electronicProduct.ID)
        {
            _ElectronicProduct = electronicProduct;
            _ElectronicProduct.OnChanged += OnSourceChanged;
        }

        protected ElectronicProductListItem(ElectronicProductListItemType itemType, int id)
        {
            ItemType = itemType;
            _ID = id;
        }

        public ElectronicProductListItemType ItemType { get; }

        public object Item => _ElectronicProduct;

        public int ID => _ElectronicProduct?.ID ?? _ID;

        public ASICTypeSO ASICType => _ElectronicProduct?.ASICType ?? default(ASICTypeSO);

        /// <summary>
        /// A header row shows the name of its product type.
        /// </summary>
        public string Name => _ElectronicProduct != null
            ? _ElectronicProduct.Name
            : ElectronicProductListConversions.ElectronicProductListItemTypeToString(ItemType);

        public int Number => _ElectronicProduct?.Number ?? 0;

        public int Version => _ElectronicProduct?.Version ?? 0;

        public IElectronicProductBoardInfo BoardInfo => _ElectronicProduct?.BoardInfo;

        public string Notes => _ElectronicProduct?.Notes;

        public bool Active => _ElectronicProduct?.Active ?? false;

        public bool Deleted => _ElectronicProduct?.Deleted ?? false;

        public bool Assigned => _ElectronicProduct?.Assigned ?? false;

        public int? NumElecProducts => null;

        public IElectronicProductCreationInformation CreationInformation => _ElectronicProduct?.CreationInformation;

        public ListNodeState NodeState
        {
            get { return _NodeState; }
            set
            {
                _NodeState = value;
                Changed(nameof(NodeState));
            }
        }

        public ICommandBase CmdChangeNodeState { get; set; }

        public ICmdParamsElectronicProductListChangeNodeState CmdParamsChangeNodeState { get; set; }

        public ICommandBase CmdLaunchElectronicProductSelection { get; set; }

        public ICmdParamsLaunchElectronicProduct CmdParamsLaunchElectronicProductSelection { get; set; }

        public ICommandBase CmdCreateElectronicProduct { get; set; }

        public ICmdParamsElectronicProductListCreateElectronicProduct CmdParamsCreateElectronicProduct { get; set; }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            // The product's property names match this row's, so they are passed on as they are.
            Changed(e.PropertyName);
            Changed(nameof(Item));
        }
    }
}
