using Interfaces.Commands;

namespace Commands.CmdParameters.ElectronicProducts.Bootloaders
{
    /// <summary>
    /// Command Param
    /// </summary>
    public class CmdParamsLaunchBootloaderSelection : ICmdParamsLaunchBootloaderSelection
    {
        /// <summary>
        /// The field is marked mandatory, but nothing enforces it. It starts as null.
        /// </summary>
        private object _Bootloader;
        /// <summary>
        /// Bootloader
        /// </summary>
        /// <remarks>Mandatory</remarks>
        public object Bootloader
        {
            get => _Bootloader;
            set => _Bootloader = value;
        }
        /// <summary>
        /// Get the bootloader, type casted.
        /// </summary>
        /// <typeparam name="T">The target type</typeparam>
        /// <returns></returns>
        public T GetItem<T>() { return (T)_Bootloader; }
    }
}
