/*
 * Declares parsing of read-command responses from an element into typed entities. Single-reply
 * reads take only the response. List reads (LOAL, LOAK, LOUK, normal and foreign audits, tasks)
 * also take an index, the same index-plus-response shape as ICliqElementIndexedResponseParser, so
 * each call handles one entry. Some results also need the element type, the isAsic2 flag or the
 * firmware version, which callers supply.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPI.Types.Communication;
using Optional;
using System.Collections.Generic;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.ReadParser
{
    public interface IReadResponseParser
    {
        MarkingEntity ParseMarkingResponse(CLIQAPIResponseCommand response);
        /// <summary>
        /// Takes the same extra arguments as ICliqElementDiagnosticsProvider.GetListSize.
        /// </summary>
        ReadListSizeEntity ParseReadListSizeResponse(CLIQAPIResponseCommand response, DebuggableElement elementType, bool isAsic2, int fwVersion);
        ReadOptionsEntity ParseReadOptionsResponse(CLIQAPIResponseCommand response, DebuggableElement elementType, bool isAsic2);
        ReadExtendedOptionsEntity ParseReadExtendedOptionsResponse(CLIQAPIResponseCommand response, DebuggableElement elementType, bool isAsic2);
        ReadTimeEntity ParseReadTimeResponse(CLIQAPIResponseCommand response);
        ReadDaylightSavingTimeEntity ParseReadDaylightSavingTimeResponse(CLIQAPIResponseCommand response);
        ReadExpirationTimeEntity ParseReadExpirationTimeResponse(CLIQAPIResponseCommand response);
        ReadLogicalGroupEntity ParseReadLogicalGroupResponse(CLIQAPIResponseCommand response);
        /// <summary>
        /// Besides the index, a LOAL entry also needs the element FCode.
        /// </summary>
        ReadLoalEntity ParseReadLoalResponse(int index, CLIQAPIResponseCommand response, CLIQAPIFCode elementFCode);
        ReadLoakEntity ParseReadLoakResponse(int index, CLIQAPIResponseCommand response);
        /// <summary>
        /// Returns an Option, so a response may yield no ScheduleEntry, and callers must handle
        /// that empty case.
        /// </summary>
        Option<ScheduleEntry> ParseReadScheduleOrAlwaysOperationalResponse(CLIQAPIResponseCommand response);
        /// <summary>
        /// One basic schedule response can hold several window entries, returned as a read-only
        /// list.
        /// </summary>
        IReadOnlyList<BasicWindowEntry> ParseReadBasicScheduleResponse(CLIQAPIResponseCommand response);
        ReadLoukEntity ParseReadLoukResponse(int index, CLIQAPIResponseCommand response);
        ReadNormalAuditEntity ParseReadNormalAuditResponse(int index, CLIQAPIResponseCommand response);
        ReadForeignAuditEntity ParseReadForeignAuditResponse(int index, CLIQAPIResponseCommand response);
        ReadTaskEntity ParseReadTaskResponse(int index, CLIQAPIResponseCommand response);
    }
}
