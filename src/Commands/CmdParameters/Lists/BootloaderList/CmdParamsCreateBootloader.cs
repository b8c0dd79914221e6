using Interfaces.Commands;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using Types.ElectronicProducts.BootloaderList;

namespace Commands.CmdParameters.Lists.BootloaderList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCreateBootloader : AuthorizableCmdParams, ICmdParamsBootloaderListCreateBootloader
    {
        /// <summary>
        /// Bootloader type to create
        /// </summary>
        public BootloaderListItemType ItemType { get; set; }
        /// <summary>
        /// Selected Item
        /// </summary>
        public object SelectedItem { get; set; }
        /// <summary>
        /// Create or Edit mode
        /// </summary>
        public Types.General.UIBehaviour Mode { get; set; }
        /// <summary>
        /// Bootloader List
        /// </summary>
        public IBootloaderListItems List { get; set; }
        /// <summary>
        /// Current Bootloader list Item
        /// </summary>
        public IBootloaderListItem CurrentBootloaderListItem { get; set; }
    }
}
