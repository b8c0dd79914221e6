using Interfaces.Commands;
using Types.ElectronicProducts.Firmwares;

namespace Commands.CmdParameters.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Command Param
    /// </summary>
    public class CmdParamsLaunchFirmwareSelection : ICmdParamsLaunchFirmwareSelection
    {
        /// <summary>
        /// Both fields are marked mandatory, but neither is enforced here. FirmwareType falls back
        /// to the enum's default member.
        /// </summary>
        private object _Firmware;
        private FirmwareType _FirmwareType;

        /// <summary>
        /// Firmware
        /// </summary>
        /// <remarks>Mandatory</remarks>
        public object Firmware
        {
            get => _Firmware;
            set => _Firmware = value;
        }
        /// <summary>
        /// Firmware Type
        /// </summary>
        /// <remarks>Mandatory</remarks>
        public FirmwareType FirmwareType
        {
            get => _FirmwareType;
            set => _FirmwareType = value;
        }

        /// <summary>
        /// Get the firmware, type casted.
        /// </summary>
        /// <typeparam name="T">The target type</typeparam>
        /// <returns></returns>
        public T GetItem<T>() { return (T)_Firmware; }

    }
}
