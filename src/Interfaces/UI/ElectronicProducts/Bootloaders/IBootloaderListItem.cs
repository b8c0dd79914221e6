/*
 * A bootloader list row whose ItemType marks what kind of row it is. It carries read-only
 * bootloader details, creation and version information, and a settable node state. Settable
 * command and parameter pairs handle changing that state and creating a bootloader.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Commands;
using Interfaces.Entities.Misc.ElectronicProducts;
using Types.ElectronicProducts.BootloaderList;
using Types.UI;

namespace Interfaces.UI.ElectronicProducts.Bootloaders
{
    public interface IBootloaderListItem
    {
        BootloaderListItemType ItemType { get; }

        /// <summary>
        /// Typed as object, so this interface does not fix its concrete type.
        /// </summary>
        object Item { get; }

        int ID { get; }

        string Name { get; }

        string Notes { get; }

        string Filename { get; }

        bool Active { get; }

        bool Deleted { get; }

        bool Assigned { get; }

        IElectronicProductCreationInformation CreationInformation { get; }

        IElectronicProductVersion VersionInformation { get; }

        ListNodeState NodeState { get; set; }

        ICommandBase CmdChangeNodeState { get; set; }

        ICmdParamsBootloaderListChangeNodeState CmdParamsChangeNodeState { get; set; }

        ICommandBase CmdCreateBootloader { get; set; }

        ICmdParamsBootloaderListCreateBootloader CmdParamsCreateBootloader { get; set; }
    }
}
