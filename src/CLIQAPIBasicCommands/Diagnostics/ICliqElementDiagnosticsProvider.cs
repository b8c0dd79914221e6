/*
 * Declares the general and diagnostics reads a CLIQ element offers, each returning one typed
 * entity for one report section or command reply.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPI.Types.Communication;

namespace CLIQAPIBasicCommands.Diagnostics
{
    /// <summary>
    /// Diagnostics provider for CLIQ (Mobile Key / V4 Cylinder) general and diagnostics command
    /// </summary>
    public interface ICliqElementDiagnosticsProvider
    {
        ReportHeaderEntity GetReportHeader();
        MarkingEntity GetMarking();
        RequestVersionEntity GetRequestVersion();
        RequestDiagnosticEntity GetRequestDiagnostic();
        RequestPresenceEntity GetRequestPresence();
        RequestDownloaderEntity GetRequestDownloader();
        /// <summary>
        /// List size needs the element type, isAsic2 and the firmware version, so callers must
        /// supply all three.
        /// </summary>
        ReadListSizeEntity GetListSize(DebuggableElement elementType, bool isAsic2, int fwVersion);
        /// <summary>
        /// Options also need the element type and isAsic2.
        /// </summary>
        ReadOptionsEntity GetOptions(DebuggableElement elementType, bool isAsic2);
        ReadTimeEntity GetTime();
        ScheduleEntity GetReadSchedule();
        SystemLogEntity GetSystemLog();
        ReadNormalAuditEntities GetNormalAuditEntities();
        ReadForeignAuditEntities GetForeignAuditEntities();
    }
}
