/*
 * Reads diagnostic data from one CLIQ element reached through a single port. Each read pairs a
 * command built by the command factory with a response parser and runs both through the commands
 * executor. Most getters are one such round trip; the system log and schedule reads loop over
 * indices and gather the results into collections. Device error codes steer the flow:
 * NotSupportedCommand triggers a fallback or marks a feature absent, InvalidInputParameter ends an
 * index scan, and NotConfigured skips one index. Errors with any other code propagate to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser;
using CLIQAPIBasicCommands.Diagnostics.Parser.ReadParser;
using CLIQAPIBasicCommands.Diagnostics.Parser.RequestParser;
using CustomExceptions.General.Others;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics
{
    /// <summary>
    /// One instance serves all four provider interfaces. It holds only readonly collaborators and
    /// the target port, all set once in the constructor.
    /// </summary>
    public class CliqElementDiagnosticsProvider : ICliqElementDiagnosticsProvider, IKeyDiagnosticsProvider,
        IKeyCylinderDiagnosticsProvider, ICylinderDiagnosticsProvider
    {
        /// <summary>
        /// Compared against the ErrorCode of executor exceptions. InvalidInputParameter ends an
        /// index scan. NotSupportedCommand selects the basic options read or marks the basic
        /// schedule as absent. NotConfigured skips one index and the scan goes on.
        /// </summary>
        private const int InvalidInputParameterErrorCode = 10050;
        private const int NotSupportedCommandErrorCode = 10052;
        private const int NotConfiguredErrorCode = 10053;

        private readonly ICliqCommandFactory _commandFactory;
        private readonly ICliqCommandsExecutor _cliqCommandsExecutor;
        /// <summary>
        /// Every command created here targets this port. It is also passed to the report header and
        /// to the parsers that take the port as an extra argument.
        /// </summary>
        private readonly CLIQAPIPDPort _cliqPort;

        private readonly IRequestResponseParser _requestResponseParser;
        private readonly IReadResponseParser _readResponseParser;
        private readonly IAsic2ResponseParser _asic2ResponseParser;

        public CliqElementDiagnosticsProvider(ICliqCommandFactory commandFactory,
            IRequestResponseParser requestResponseParser,
            IReadResponseParser readResponseParser,
            IAsic2ResponseParser asic2ResponseParser,
            ICliqCommandsExecutor cliqCommandsExecutor,
            CLIQAPIPDPort cliqPort)
        {
            _commandFactory = commandFactory;

            _requestResponseParser = requestResponseParser;
            _readResponseParser = readResponseParser;
            _asic2ResponseParser = asic2ResponseParser;

            _cliqCommandsExecutor = cliqCommandsExecutor;
            _cliqPort = cliqPort;
        }

        public ReportHeaderEntity GetReportHeader()
        {
            // The timestamp is UTC, so consumers that need local time must convert it.
            return new ReportHeaderEntity(_cliqPort, DateTime.UtcNow);
        }

        #region MarkingEntity

        public MarkingEntity GetMarking()
        {
            // The pattern used throughout: the factory builds the command for _cliqPort, and the
            // general parser wraps the delegate that turns the response into the entity. Execute
            // returns whatever that delegate produced.
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateRdMarkingCommand(_cliqPort), new CliqElementGeneralResponseParser<MarkingEntity>(_readResponseParser.ParseMarkingResponse));
        }

        #endregion

        #region "Socket" commands

        public RequestVersionEntity GetRequestVersion()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateRequestVersionCommand(_cliqPort), new CliqElementGeneralResponseParser<RequestVersionEntity>(_requestResponseParser.ParseRequestVersionResponse));
        }


        public RequestDiagnosticEntity GetRequestDiagnostic()
        {
            // The lambda captures the port because this parser needs it in addition to the
            // response.
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateRequestDiagnosticCommand(_cliqPort), new CliqElementGeneralResponseParser<RequestDiagnosticEntity>(r => _requestResponseParser.ParseRequestDiagnosticResponse(r, _cliqPort)));
        }

        public RequestPresenceEntity GetRequestPresence()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateRequestPresenceCommand(_cliqPort), new CliqElementGeneralResponseParser<RequestPresenceEntity>(_requestResponseParser.ParseRequestPresenceResponse));
        }

        public RequestDownloaderEntity GetRequestDownloader()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateRequestDownloaderCommand(_cliqPort), new CliqElementGeneralResponseParser<RequestDownloaderEntity>(_requestResponseParser.ParseRequestDownloaderResponse));
        }

        #endregion

        #region "required" diagnostics commands

        public ReadListSizeEntity GetListSize(DebuggableElement elementType, bool isAsic2, int fwVersion)
        {
            // elementType, isAsic2 and fwVersion are not given to the command factory. They are
            // only captured for the parser to interpret the response.
            return _cliqCommandsExecutor.Execute(
                _commandFactory.CreateReadListSizeCommand(_cliqPort),
                new CliqElementGeneralResponseParser<ReadListSizeEntity>(c =>
                    _readResponseParser.ParseReadListSizeResponse(c, elementType, isAsic2, fwVersion)));
        }

        /// <summary>
        /// The extended options read is tried first, and only a NotSupportedCommand error falls
        /// back to the basic read. Any other failure from the extended read, and any failure from
        /// the basic read, reaches the caller. The extended result is returned through the
        /// ReadOptionsEntity return type.
        /// </summary>
        public ReadOptionsEntity GetOptions(DebuggableElement elementType, bool isAsic2)
        {
            try
            {
                return GetExtendedOptions(elementType, isAsic2);
            }
            catch (ExecuteCommandException e) when (e.ErrorCode == NotSupportedCommandErrorCode)
            {
                return GetBasicOptions(elementType, isAsic2);
            }
        }

        private ReadExtendedOptionsEntity GetExtendedOptions(DebuggableElement elementType, bool isAsic2)
        {
            return _cliqCommandsExecutor.Execute(
                _commandFactory.CreateExtendedReadOptionsCommand(_cliqPort),
                new CliqElementGeneralResponseParser<ReadExtendedOptionsEntity>(r =>
                    _readResponseParser.ParseReadExtendedOptionsResponse(r, elementType, isAsic2)));
        }

        private ReadOptionsEntity GetBasicOptions(DebuggableElement elementType, bool isAsic2)
        {
            return _cliqCommandsExecutor.Execute(
                _commandFactory.CreateBasicReadOptionsCommand(_cliqPort),
                new CliqElementGeneralResponseParser<ReadOptionsEntity>(r =>
                    _readResponseParser.ParseReadOptionsResponse(r, elementType, isAsic2)));
        }

        public ReadTimeEntity GetTime()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateReadTimeCommand(_cliqPort), new CliqElementGeneralResponseParser<ReadTimeEntity>(_readResponseParser.ParseReadTimeResponse));
        }

        public ReadLogicalGroupEntity GetLogicalGroup()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateReadLogicalGroupCommand(_cliqPort), new CliqElementGeneralResponseParser<ReadLogicalGroupEntity>(_readResponseParser.ParseReadLogicalGroupResponse));
        }

        #endregion

        #region "ASIC2" diagnostics commands

        public WaferDataEntity GetWaferData()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateReadWaferDataCommand(_cliqPort), new CliqElementGeneralResponseParser<WaferDataEntity>(_asic2ResponseParser.ParseWaferDataResponse));
        }

        public CalibrationDataEntity GetCalibrationData()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateReadCalibrationDataCommand(_cliqPort), new CliqElementGeneralResponseParser<CalibrationDataEntity>(_asic2ResponseParser.ParseCalibrationDataResponse));
        }

        public HardwareConfigurationDataEntity GetHardwareConfigurationData()
        {
            return _cliqCommandsExecutor.Execute(
                _commandFactory.CreateReadHardwareConfigurationDataCommand(_cliqPort),
                new CliqElementGeneralResponseParser<HardwareConfigurationDataEntity>(response =>
                    _asic2ResponseParser.ParseHardwareConfigurationDataResponse(response, _cliqPort)));
        }

        public HardwareTestDateEntity GetHardwareTestDateData()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateReadHardwareTestDateCommand(_cliqPort), new CliqElementGeneralResponseParser<HardwareTestDateEntity>(_asic2ResponseParser.ParseHardwareTestDateResponse));
        }

        public BoardManufacturingDataEntity GetBoardManufacturingData()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateReadBoardManufacturingDataCommand(_cliqPort), new CliqElementGeneralResponseParser<BoardManufacturingDataEntity>(_asic2ResponseParser.ParseBoardManufacturingDataResponse));
        }

        public HardwareDataEntity GetHardwareData()
        {
            return _cliqCommandsExecutor.Execute(
                _commandFactory.CreateReadHardwareDataCommand(_cliqPort),
                new CliqElementGeneralResponseParser<HardwareDataEntity>(_asic2ResponseParser.ParseHardwareDataResponse));
        }

        public FirmwareDataEntity GetFirmwareData()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateReadFirmwareDataCommand(_cliqPort), new CliqElementGeneralResponseParser<FirmwareDataEntity>(r => _asic2ResponseParser.ParseFirmwareDataResponse(r, _cliqPort)));
        }

        #endregion

        #region ScheduleEntity

        /// <summary>
        /// GetReadSchedule uses whether this read succeeds to decide whether the indexed schedule
        /// slots are scanned at all.
        /// </summary>
        private IReadOnlyList<BasicWindowEntry> GetReadBasicSchedule()
        {
            return _cliqCommandsExecutor.Execute(_commandFactory.CreateReadBasicScheduleDataCommand(_cliqPort),
                new CliqElementGeneralResponseParser<IReadOnlyList<BasicWindowEntry>>(
                    _readResponseParser.ParseReadBasicScheduleResponse));
        }

        #endregion

        #region SystemLogEntity

        public SystemLogEntity GetSystemLog()
        {
            // The scan starts at index 1, and ReadWithLoop keeps reading until the element answers
            // with InvalidInputParameter.
            return new SystemLogEntity(
                ReadWithLoop(1, ReadSystemLogEntity)
            );
        }
        
        private SystemLogEntry ReadSystemLogEntity(short index)
        {
            return _cliqCommandsExecutor.Execute(
                _commandFactory.CreateReadSystemLogDataCommand(_cliqPort, index),
                new CliqElementGeneralResponseParser<SystemLogEntry>(
                    _asic2ResponseParser.ParseSystemLogDataResponse));
        }

        #endregion

        public ReadLoalEntities GetLoalEntity(CLIQAPIFCode elementFCode)
        {
            var readLoalCommand = _commandFactory.CreateReadLoalCommand(_cliqPort);
            // The indexed parser's delegate takes two arguments, so elementFCode is captured as a
            // third for ParseReadLoalResponse.
            var entities = _cliqCommandsExecutor.Execute(
                readLoalCommand,
                new CliqElementIndexedResponseParser<ReadLoalEntity>(
                    (x, y) => _readResponseParser.ParseReadLoalResponse(x, y, elementFCode)));

            return new ReadLoalEntities(entities);
        }

        public ReadLoakEntities GetLoakEntity()
        {
            var readLoakCommand = _commandFactory.CreateReadLoakCommand(_cliqPort);
            var entities = _cliqCommandsExecutor.Execute(
                readLoakCommand,
                new CliqElementIndexedResponseParser<ReadLoakEntity>(
                    _readResponseParser.ParseReadLoakResponse));

            return new ReadLoakEntities(entities);
        }

        public ReadLoukEntities GetLoukEntity()
        {
            var readLoukCommand = _commandFactory.CreateReadLoukCommand(_cliqPort);
            var entities = _cliqCommandsExecutor.Execute(
                readLoukCommand,
                new CliqElementIndexedResponseParser<ReadLoukEntity>(
                    _readResponseParser.ParseReadLoukResponse));

            return new ReadLoukEntities(entities);
        }

        public ReadNormalAuditEntities GetNormalAuditEntities()
        {
            var readNormalAuditCommand = _commandFactory.CreateReadNormalAuditCommand(_cliqPort);
            var entities = _cliqCommandsExecutor.Execute(
                readNormalAuditCommand,
                new CliqElementIndexedResponseParser<ReadNormalAuditEntity>(
                    _readResponseParser.ParseReadNormalAuditResponse));

            return new ReadNormalAuditEntities(entities);
        }

        public ReadForeignAuditEntities GetForeignAuditEntities()
        {
            var readForeignAuditCommand = _commandFactory.CreateReadForeignAuditCommand(_cliqPort);
            var entities = _cliqCommandsExecutor.Execute(
                readForeignAuditCommand,
                new CliqElementIndexedResponseParser<ReadForeignAuditEntity>(
                    _readResponseParser.ParseReadForeignAuditResponse));

            return new ReadForeignAuditEntities(entities);
        }

        public ScheduleEntity GetReadSchedule()
        {
            // Non-empty entries are classified by their fields. An entry is a ban if the high bit
            // (0x8000) of Field4 is set. It is indexed if Field1 is zero and Field2 is nonzero.
            // Otherwise it is a multi-time-window entry. The indexed and ban tests are
            // independent, so an entry matching both lands in both lists.
            bool IsMultiTimeWindowSchedule(ScheduleEntry scheduleEntry) 
                => !IsIndexedSchedule(scheduleEntry) && !IsBan(scheduleEntry);
            bool IsIndexedSchedule(ScheduleEntry scheduleEntry) 
                => scheduleEntry.Field1 == 0 && scheduleEntry.Field2 != 0;
            bool IsBan(ScheduleEntry scheduleEntry) 
                => (scheduleEntry.Field4 & 0b1000_0000_0000_0000) != 0;
            // Field3 and Field4 are converted to week times here and in the grouped factory. The
            // ban factory below keeps Field3 raw instead.
            MultiTimeWindowEntry CreateMultiTimeWindowEntry(ScheduleEntry scheduleEntry) 
                => new MultiTimeWindowEntry(scheduleEntry.Index,
                    scheduleEntry.Field1, scheduleEntry.Field2,
                    CliqDateTimeConverter.ConvertToWeekTime(scheduleEntry.Field3),
                    CliqDateTimeConverter.ConvertToWeekTime(scheduleEntry.Field4));
            ScheduleGroupedWindowEntry CreateScheduleGroupedWindowEntry(ScheduleEntry scheduleEntry) 
                => new ScheduleGroupedWindowEntry(
                    scheduleEntry.Index, scheduleEntry.Field2,
                    CliqDateTimeConverter.ConvertToWeekTime(scheduleEntry.Field3),
                    CliqDateTimeConverter.ConvertToWeekTime(scheduleEntry.Field4));
            // The ban flag is cleared before Field4 is stored, for example 0x8005 becomes 5, while
            // Field3 passes through unconverted.
            HolidayBanWindowEntry CreateHolidayBanWindowEntry(ScheduleEntry scheduleEntry) 
                => new HolidayBanWindowEntry(
                    scheduleEntry.Index, scheduleEntry.Field1, scheduleEntry.Field2, scheduleEntry.Field3,
                    (ushort)(scheduleEntry.Field4 & ~0b1000_0000_0000_0000));

            // Only a NotSupportedCommand error becomes None. If the basic read succeeds, the
            // indexed slots are never read and the three windowed lists come out empty.
            var basicSchedules = ReadOrError(GetReadBasicSchedule, NotSupportedCommandErrorCode);
            // Match's first branch handles Some and yields an empty list. The second branch, for
            // None, scans the slots and drops entries whose IsEmpty is set.
            var schedules = basicSchedules.Match(_ => new List<ScheduleEntry>(), () => ReadSchedules().Where(e => !e.IsEmpty).ToList());

            return new ScheduleEntity(
                schedules.Where(IsMultiTimeWindowSchedule).Select(CreateMultiTimeWindowEntry).ToList(),
                schedules.Where(IsIndexedSchedule).Select(CreateScheduleGroupedWindowEntry).ToList(),
                schedules.Where(IsBan).Select(CreateHolidayBanWindowEntry).ToList(),
                basicSchedules.ValueOr(new List<BasicWindowEntry>())
            );
        }

        /// <summary>
        /// Reads one schedule slot. A None from the parser ends the range being scanned in
        /// ReadSchedules.
        /// </summary>
        private Optional.Option<ScheduleEntry> GetReadSchedule(byte index)
        {
            return _cliqCommandsExecutor.Execute(
                _commandFactory.CreateReadScheduleDataCommand(_cliqPort, index),
                new CliqElementGeneralResponseParser<Optional.Option<ScheduleEntry>>(
                    _readResponseParser.ParseReadScheduleOrAlwaysOperationalResponse));
        }

        /// <summary>
        /// Wraps a read in an Option: a value on success, and None only when the thrown error
        /// carries the given code. Any other error propagates.
        /// </summary>
        private static Optional.Option<TResult> ReadOrError<TResult>(Func<TResult> reader, int code)
        {
            try
            {
                return reader().Some();
            }
            catch (ExecuteCommandBaseException e) when (e.ErrorCode == code)
            {
                return Optional.Option.None<TResult>();
            }
        }

        /// <summary>
        /// Collects entries starting at index. Because index++ is evaluated before reader runs, a
        /// NotConfigured error still advances to the next index, so unconfigured slots are skipped
        /// rather than retried. InvalidInputParameter ends the scan. For example, if index 2 is not
        /// configured and index 4 is invalid, the result holds entries 1 and 3.
        /// </summary>
        private static IReadOnlyCollection<T1> ReadWithLoop<T1>(short index, Func<short, T1> reader)
        {
            var entities = new List<T1>();
            while (index > 0)
            {
                try
                {
                    entities.Add(reader(index++));
                }
                catch (ExecuteCommandBaseException e) when (e.ErrorCode == InvalidInputParameterErrorCode)
                {
                    break;
                }
                catch (ExecuteCommandBaseException e) when (e.ErrorCode == NotConfiguredErrorCode)
                {
                    continue;
                }
            }

            return entities;
        }

        private IEnumerable<ScheduleEntry> ReadSchedules()
        {
            // A chainer has the high bit of Field3 set. The low byte of Field3 gives a start slot
            // and the low byte of Field4 a length, and that range is read recursively in place of
            // the chainer itself.
            bool IsChainer(ScheduleEntry window) => (window.Field3 & 0b1000_0000_0000_0000) != 0;

            var entities = new List<ScheduleEntry>();

            // Reads slots index through last, inclusive, into the shared entities list. A None or
            // an InvalidInputParameter error ends only this range, so an enclosing range resumes
            // after its chainer. NotConfigured skips the slot.
            void ReadSchedule(byte index, byte last)
            {
                // position is an int so that, with last equal to 255, the loop ends after slot 255
                // instead of wrapping to 0.
                int position = index;
                while (position <= last)
                {
                    try
                    {
                        // position is incremented before the read, so the continue in the
                        // NotConfigured handler moves on to the next slot.
                        Optional.Option<ScheduleEntry> current = GetReadSchedule((byte)position++);
                        if (!current.HasValue)
                        {
                            break;
                        }

                        ScheduleEntry value = Optional.Unsafe.OptionUnsafeExtensions.ValueOrFailure(current);
                        if (IsChainer(value))
                        {
                            // Example: Field3 = 0x8014 and Field4 = 3 give chainStart 20 and last
                            // 23. Slots 20 to 23 are read before the outer scan continues at the
                            // slot after the chainer.
                            var chainStart = (byte)(value.Field3 & ~0b1000_0000_0000_0000);
                            var chainLength = (byte)(value.Field4);

                            ReadSchedule(chainStart, (byte)(chainStart + chainLength));
                        }
                        else
                        {
                            entities.Add(value);
                        }
                    }
                    catch (ExecuteCommandBaseException e) when (e.ErrorCode == InvalidInputParameterErrorCode)
                    {
                        break;
                    }
                    catch (ExecuteCommandBaseException e) when (e.ErrorCode == NotConfiguredErrorCode)
                    {
                        continue;
                    }
                }
            }

            // The top-level scan covers slots 1 to 255 unless stopped earlier. Entries come out in
            // read order, with chained entries placed where their chainer was.
            ReadSchedule(1, byte.MaxValue);

            return entities;
        }
    }
}
