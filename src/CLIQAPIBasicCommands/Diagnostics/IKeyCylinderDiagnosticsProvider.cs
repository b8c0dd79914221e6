/*
 * Declares reads shared by keys and cylinders, each returning one entity: logical group, wafer,
 * calibration, hardware configuration, test date, board manufacturing, hardware or firmware data.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity;

namespace CLIQAPIBasicCommands.Diagnostics
{
    /// <summary>
    /// Diagnostics provider for general and key / cylinder commands
    /// </summary>
    public interface IKeyCylinderDiagnosticsProvider
    {
        ReadLogicalGroupEntity GetLogicalGroup();
        WaferDataEntity GetWaferData();
        CalibrationDataEntity GetCalibrationData();
        HardwareConfigurationDataEntity GetHardwareConfigurationData();
        HardwareTestDateEntity GetHardwareTestDateData();
        BoardManufacturingDataEntity GetBoardManufacturingData();
        HardwareDataEntity GetHardwareData();
        FirmwareDataEntity GetFirmwareData();
    }
}
