/*
 * An electronic product list row with read-only product details, including the ASIC type, board
 * info, number, version and creation information. It also has a settable node state and three
 * command and parameter pairs: one changes the node state, one launches product selection and one
 * creates a product.
 */
using OnlineSOs.Enumerations.ASIC;
using Interfaces.Entities.Misc.ElectronicProducts;
using Interfaces.Commands;
using Types.ElectronicProducts.ElectronicProductList;
using Types.UI;

namespace Interfaces.UI.ElectronicProducts.ElectronicProducts
{
    public interface IElectronicProductListItem
    {
        ElectronicProductListItemType ItemType { get; }

        /// <summary>
        /// Typed as object, so this interface does not fix its concrete type.
        /// </summary>
        object Item { get; }

        int ID { get; }

        ASICTypeSO ASICType { get; }

        string Name { get; }

        int Number { get; }

        int Version { get; }

        IElectronicProductBoardInfo BoardInfo { get; }

        string Notes { get; }

        bool Active { get; }

        bool Deleted { get; }

        bool Assigned { get; }

        /// <summary>
        /// Nullable, so a row may carry no count at all.
        /// </summary>
        int? NumElecProducts { get; }

        IElectronicProductCreationInformation CreationInformation { get; }
        
        ListNodeState NodeState { get; set; }

        ICommandBase CmdChangeNodeState { get; set; }

        ICmdParamsElectronicProductListChangeNodeState CmdParamsChangeNodeState { get; set; }

        ICommandBase CmdLaunchElectronicProductSelection { get; set; }

        ICmdParamsLaunchElectronicProduct CmdParamsLaunchElectronicProductSelection { get; set; }

        ICommandBase CmdCreateElectronicProduct { get; set; }

        ICmdParamsElectronicProductListCreateElectronicProduct CmdParamsCreateElectronicProduct { get; set; }
    }
}
