/*
 * Builds the query command for each diagnostics read against a given port: most methods return a
 * CLIQAPIQueryCommand, while the Loak, Louk, Loal, audit and task reads return a
 * ProtectedCommandDto.
 */
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public interface ICliqCommandFactory
    {
        CLIQAPIQueryCommand CreateRdMarkingCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateRequestVersionCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateRequestDiagnosticCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateRequestPresenceCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateRequestDownloaderCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadListSizeCommand(CLIQAPIPDPort cliqPort);

        CLIQAPIQueryCommand CreateBasicReadOptionsCommand(CLIQAPIPDPort cliqPort);

        CLIQAPIQueryCommand CreateExtendedReadOptionsCommand(CLIQAPIPDPort cliqPort);

        CLIQAPIQueryCommand CreateReadTimeCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadDaylightSavingTimeCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadExpirationTimeCommand(CLIQAPIPDPort cliqPort);

        /// <summary>
        /// Besides the port, takes the log record index as a short, so one call builds the command
        /// for a single record.
        /// </summary>
        CLIQAPIQueryCommand CreateReadSystemLogDataCommand(CLIQAPIPDPort cliqPort, short logRecordIndex);
        CLIQAPIQueryCommand CreateReadLogicalGroupCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadWaferDataCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadCalibrationDataCommand(CLIQAPIPDPort cliqPort);

        CLIQAPIQueryCommand CreateReadHardwareConfigurationDataCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadHardwareTestDateCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadBoardManufacturingDataCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadHardwareDataCommand(CLIQAPIPDPort cliqPort);
        CLIQAPIQueryCommand CreateReadFirmwareDataCommand(CLIQAPIPDPort cliqPort);

        /// <summary>
        /// The ProtectedCommandDto results are the kind ICliqCommandsExecutor pairs with an indexed
        /// parser that yields a list rather than a single value.
        /// </summary>
        ProtectedCommandDto CreateReadLoakCommand(CLIQAPIPDPort cliqPort);
        ProtectedCommandDto CreateReadLoukCommand(CLIQAPIPDPort cliqPort);
        ProtectedCommandDto CreateReadLoalCommand(CLIQAPIPDPort cliqPort);
        /// <summary>
        /// Besides the port, takes an index byte; here the port parameter is named port rather than
        /// cliqPort.
        /// </summary>
        CLIQAPIQueryCommand CreateReadScheduleDataCommand(CLIQAPIPDPort port, byte index);
        CLIQAPIQueryCommand CreateReadBasicScheduleDataCommand(CLIQAPIPDPort port);

        /// <summary>
        /// The audit and task reads also return ProtectedCommandDto, so they go through the
        /// list-producing Execute overload.
        /// </summary>
        ProtectedCommandDto CreateReadNormalAuditCommand(CLIQAPIPDPort cliqPort);
        ProtectedCommandDto CreateReadForeignAuditCommand(CLIQAPIPDPort cliqPort);
        ProtectedCommandDto CreateReadTaskCommand(CLIQAPIPDPort cliqPort);
    }
}
