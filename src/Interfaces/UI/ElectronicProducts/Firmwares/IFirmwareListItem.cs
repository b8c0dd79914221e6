/*
 * A firmware list row with read-only firmware details: ASIC type, file name, notes, state flags, a
 * nullable firmware count, and creation and version information. It has a settable node state and
 * command and parameter pairs for changing node state, launching firmware selection and creating
 * firmware.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Commands;
using Interfaces.Entities.Misc.ElectronicProducts;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;
using Types.UI;

namespace Interfaces.UI.ElectronicProducts.Firmwares
{
    public interface IFirmwareListItem
    {
        FirmwareListItemType ItemType { get; }

        /// <summary>
        /// Typed as object, so this interface does not fix its concrete type.
        /// </summary>
        object Item { get; }

        int ID { get; }

        ASICType ASICType { get; }

        string Name { get; }

        string Filename { get; }

        string Notes { get; }

        bool Active { get; }

        bool Deleted { get; }

        bool Assigned { get; }

        int? NumFirmwares { get; }

        IElectronicProductCreationInformation CreationInformation { get; }

        IElectronicProductVersion VersionInformation { get; }

        ListNodeState NodeState { get; set; }

        ICommandBase CmdChangeNodeState { get; set; }

        ICmdParamsFirmwareListChangeNodeState CmdParamsChangeNodeState { get; set; }

        ICommandBase CmdLaunchFirmwareSelection { get; set; }

        ICmdParamsLaunchFirmwareSelection CmdParamsLaunchFirmwareSelection { get; set; }

        ICommandBase CmdCreateFirmware { get; set; }

        ICmdParamsFirmwareListCreateFirmware CmdParamsCreateFirmware { get; set; }
    }
}
