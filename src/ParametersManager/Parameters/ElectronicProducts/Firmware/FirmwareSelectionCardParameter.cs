/*
 * Holds the firmware type a firmware selection card starts with. The type can be changed later
 * through the setter.
 */
namespace ParametersManager.Parameters.ElectronicProducts.Firmware
{
    using ParametersManager.Parameters.Base;
    using Types.ElectronicProducts.Firmwares;

    public class FirmwareSelectionCardParameter: BaseParameter
    {
        private FirmwareType _FirmwareType;

        public FirmwareSelectionCardParameter(FirmwareType firmwareType)
        {
            _FirmwareType = firmwareType;
        }

        public FirmwareType FirmwareType
        {
            get => _FirmwareType;
            set => _FirmwareType = value;
        }
    }
}
