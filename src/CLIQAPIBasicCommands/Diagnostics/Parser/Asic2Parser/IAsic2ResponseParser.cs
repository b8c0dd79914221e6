/*
 * Declares parsing of ASIC2 element responses into typed entities, where each method takes one
 * CLIQAPIResponseCommand and returns the matching data entity, or one entry for the system log.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPI.Types.Communication;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser
{
    public interface IAsic2ResponseParser
    {
        WaferDataEntity ParseWaferDataResponse(CLIQAPIResponseCommand response);
        CalibrationDataEntity ParseCalibrationDataResponse(CLIQAPIResponseCommand response);
        /// <summary>
        /// Also takes the port, the same type that IHardwareConfigurationDataFactory.Create uses to
        /// build this entity.
        /// </summary>
        HardwareConfigurationDataEntity ParseHardwareConfigurationDataResponse(CLIQAPIResponseCommand response, CLIQAPIPDPort port);
        HardwareTestDateEntity ParseHardwareTestDateResponse(CLIQAPIResponseCommand response);
        BoardManufacturingDataEntity ParseBoardManufacturingDataResponse(CLIQAPIResponseCommand response);
        HardwareDataEntity ParseHardwareDataResponse(CLIQAPIResponseCommand response);
        FirmwareDataEntity ParseFirmwareDataResponse(CLIQAPIResponseCommand response, CLIQAPIPDPort cliqPort);
        /// <summary>
        /// Returns a single entry per response, so a full log needs one call for each response.
        /// </summary>
        SystemLogEntry ParseSystemLogDataResponse(CLIQAPIResponseCommand response);
    }
}
