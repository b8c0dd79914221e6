using Interfaces.UI.ElectronicProducts.Bootloaders;

namespace Commands.CmdParameters.Lists.BootloaderList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsDeleteSelectedBootloader : AuthorizableCmdParams
    {
        /// <summary>
        /// Selected bootloader to delete
        /// </summary>
        public IBootloaderListItem SelectedBootloader { get; set; }
    }
}
