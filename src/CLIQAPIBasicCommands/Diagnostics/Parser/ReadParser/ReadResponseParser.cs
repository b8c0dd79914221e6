/*
 * Converts the DTA byte payload of each diagnostic read response into a typed entity. Most public
 * Parse methods first pass the response and its allowed payload lengths to the injected response
 * validator. They then read the bytes in one of two ways: by laying one of the private Pack=1 raw
 * structs at the bottom of the class over the payload, or by walking fixed-width slices with
 * CalculateSlide. The LOAK, LOUK and both audit readers share ParseReadIdentityData, which picks
 * its field widths from the first byte. Option bytes are decoded by the injected element option
 * factory. The entity type returned is chosen by payload length, element type or firmware flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIBasicCommands.Diagnostics.Converter;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using CLIQAPIBasicCommands.Diagnostics.Parser.Validator;
using CLIQAPIBasicCommands.Extensions;
using Optional;
using static CLIQAPI.Utils.Conversions.CLIQAPIConversions;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.ReadParser
{
    /// <summary>
    /// After construction the class holds only the three readonly collaborators and no per-call
    /// state, so one instance can parse any number of responses in turn.
    /// </summary>
    public class ReadResponseParser : IReadResponseParser
    {
        private readonly ICliqResponseParserValidator _responseParserValidator;
        /// <summary>
        /// Used only by ParseReadTimeResponse, to check one byte of the time payload before any
        /// field is decoded.
        /// </summary>
        private readonly ICliqByteValidator _cliqTimeResponseResponseValidator;
        /// <summary>
        /// Used by both option parsers to turn single option bytes, or pairs of them, into option
        /// values.
        /// </summary>
        private readonly IElementOptionFactory _elementOptionFactory;
        /// <summary>
        /// Audit control value reported when an audit payload arrives in its short form without the
        /// 3-byte control prefix, that is a 12-byte normal audit or a 26-byte foreign audit.
        /// </summary>
        private const int DefaultAuditControl = 0xFFFF;

        public ReadResponseParser(ICliqResponseParserValidator responseParserValidator,
            ICliqByteValidator cliqTimeResponseResponseValidator,
            IElementOptionFactory elementOptionFactory)
        {
            _responseParserValidator = responseParserValidator;
            _cliqTimeResponseResponseValidator = cliqTimeResponseResponseValidator;
            _elementOptionFactory = elementOptionFactory;
        }

        public MarkingEntity ParseMarkingResponse(CLIQAPIResponseCommand response)
        {
            // No length check is made here: the whole payload, whatever its length, is converted
            // to the marking string.
            return new MarkingEntity(response.DTA.AsSpan().ConvertToString());
        }

        public ReadListSizeEntity ParseReadListSizeResponse(CLIQAPIResponseCommand response, DebuggableElement elementType, bool isAsic2, int fwVersion)
        {
            // 20 bytes matches RdListSizeRawStruct (ten ushorts: five list sizes, then five entry
            // counts). 24 bytes matches RdListSize2RawStruct (twelve ushorts: six of each).
            var potentialResponseLengths = new[] { 20, 24 };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            // In the short form the sixth list size and the sixth entry count are not on the wire,
            // so every entity built in this branch gets 0 for both.
            if (response.DTA.Length == 20)
            {
                var rdListSizeRawStruct = response.DTA.AsRawStruct<RdListSizeRawStruct>();

                // The element type selects the entity. Key goes to a schedule-aware or a plain key
                // entity, Cylinder to the cylinder entity, and every other element type falls
                // through to the system key entity.
                if (elementType == DebuggableElement.Key)
                {
                    // Example: isAsic2 false with fwVersion 7 gives KeyReadListSizeEntity.
                    // fwVersion 8, or any version on ASIC2, gives KeyWithScheduleListSizeEntity.
                    return HasMtwSchedule(isAsic2, fwVersion) ? 
                        new KeyWithScheduleListSizeEntity(
                            rdListSizeRawStruct.ListSize1,
                            rdListSizeRawStruct.ListSize2,
                            rdListSizeRawStruct.ListSize3,
                            rdListSizeRawStruct.ListSize4,
                            rdListSizeRawStruct.ListSize5,
                            0,
                            rdListSizeRawStruct.Entries1,
                            rdListSizeRawStruct.Entries2,
                            rdListSizeRawStruct.Entries3,
                            rdListSizeRawStruct.Entries4,
                            rdListSizeRawStruct.Entries5,
                            0) :  
                        new KeyReadListSizeEntity(
                            rdListSizeRawStruct.ListSize1,
                            rdListSizeRawStruct.ListSize2,
                            rdListSizeRawStruct.ListSize3,
                            rdListSizeRawStruct.ListSize4,
                            rdListSizeRawStruct.ListSize5,
                            0,
                            rdListSizeRawStruct.Entries1,
                            rdListSizeRawStruct.Entries2,
                            rdListSizeRawStruct.Entries3,
                            rdListSizeRawStruct.Entries4,
                            rdListSizeRawStruct.Entries5,
                            0);
                }

                if (elementType == DebuggableElement.Cylinder)
                {
                    return new CylinderReadListSizeEntity(
                        rdListSizeRawStruct.ListSize1,
                        rdListSizeRawStruct.ListSize2,
                        rdListSizeRawStruct.ListSize3,
                        rdListSizeRawStruct.ListSize4,
                        rdListSizeRawStruct.ListSize5,
                        0,
                        rdListSizeRawStruct.Entries1,
                        rdListSizeRawStruct.Entries2,
                        rdListSizeRawStruct.Entries3,
                        rdListSizeRawStruct.Entries4,
                        rdListSizeRawStruct.Entries5,
                        0);
                }

                return new SystemKeyReadListSizeEntity(
                    rdListSizeRawStruct.ListSize1,
                    rdListSizeRawStruct.ListSize2,
                    rdListSizeRawStruct.ListSize3,
                    rdListSizeRawStruct.ListSize4,
                    rdListSizeRawStruct.ListSize5,
                    0,
                    rdListSizeRawStruct.Entries1,
                    rdListSizeRawStruct.Entries2,
                    rdListSizeRawStruct.Entries3,
                    rdListSizeRawStruct.Entries4,
                    rdListSizeRawStruct.Entries5,
                    0);
            }

            // Reached for every length other than 20; this struct expects the 24-byte form, and
            // all six sizes and counts come straight from the payload. The element dispatch
            // matches the 20-byte branch.
            var rdListSize2RawStruct = response.DTA.AsRawStruct<RdListSize2RawStruct>();

            if (elementType == DebuggableElement.Cylinder)
            {
                return new CylinderReadListSizeEntity(
                    rdListSize2RawStruct.ListSize1,
                    rdListSize2RawStruct.ListSize2,
                    rdListSize2RawStruct.ListSize3,
                    rdListSize2RawStruct.ListSize4,
                    rdListSize2RawStruct.ListSize5,
                    rdListSize2RawStruct.ListSize6,
                    rdListSize2RawStruct.Entries1,
                    rdListSize2RawStruct.Entries2,
                    rdListSize2RawStruct.Entries3,
                    rdListSize2RawStruct.Entries4,
                    rdListSize2RawStruct.Entries5,
                    rdListSize2RawStruct.Entries6);
            }

            if (elementType == DebuggableElement.Key)
            {
                if (HasMtwSchedule(isAsic2, fwVersion))
                {
                    return new KeyWithScheduleListSizeEntity(
                        rdListSize2RawStruct.ListSize1,
                        rdListSize2RawStruct.ListSize2,
                        rdListSize2RawStruct.ListSize3,
                        rdListSize2RawStruct.ListSize4,
                        rdListSize2RawStruct.ListSize5,
                        rdListSize2RawStruct.ListSize6,
                        rdListSize2RawStruct.Entries1,
                        rdListSize2RawStruct.Entries2,
                        rdListSize2RawStruct.Entries3,
                        rdListSize2RawStruct.Entries4,
                        rdListSize2RawStruct.Entries5,
                        rdListSize2RawStruct.Entries6);
                }

                return new KeyReadListSizeEntity(
                    rdListSize2RawStruct.ListSize1,
                    rdListSize2RawStruct.ListSize2,
                    rdListSize2RawStruct.ListSize3,
                    rdListSize2RawStruct.ListSize4,
                    rdListSize2RawStruct.ListSize5,
                    rdListSize2RawStruct.ListSize6,
                    rdListSize2RawStruct.Entries1,
                    rdListSize2RawStruct.Entries2,
                    rdListSize2RawStruct.Entries3,
                    rdListSize2RawStruct.Entries4,
                    rdListSize2RawStruct.Entries5,
                    rdListSize2RawStruct.Entries6);
            }

            return new SystemKeyReadListSizeEntity(
                rdListSize2RawStruct.ListSize1,
                rdListSize2RawStruct.ListSize2,
                rdListSize2RawStruct.ListSize3,
                rdListSize2RawStruct.ListSize4,
                rdListSize2RawStruct.ListSize5,
                rdListSize2RawStruct.ListSize6,
                rdListSize2RawStruct.Entries1,
                rdListSize2RawStruct.Entries2,
                rdListSize2RawStruct.Entries3,
                rdListSize2RawStruct.Entries4,
                rdListSize2RawStruct.Entries5,
                rdListSize2RawStruct.Entries6);
        }
        /// <summary>
        /// True for every ASIC2 element; otherwise true only for even firmware versions, so
        /// fwVersion 10 gives true and 9 gives false. Both list size branches use it to pick the
        /// key entity type.
        /// </summary>
        private static bool HasMtwSchedule(bool isAsic2, int fwVersion)
        {
            return isAsic2 || fwVersion % 2 == 0;
        }
				
        public ReadOptionsEntity ParseReadOptionsResponse(CLIQAPIResponseCommand response, DebuggableElement elementType, bool isAsic2)
        {
            // The only accepted length is the packed size of RdOpt8COptionsRawStruct, 16 bytes:
            // eight c-option bytes followed by eight aa-option bytes.
            var potentialResponseLength = NativeSupport.GetRawStructSize<RdOpt8COptionsRawStruct>();
            var potentialResponseLengths = new[] { potentialResponseLength };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            var rdOptData = response.DTA.AsRawStruct<RdOpt8COptionsRawStruct>();
            
            var cOption1 = rdOptData.cOption1;
            var cOption2 = rdOptData.cOption2;
            var cOption3 = rdOptData.cOption3;
            var cOption4 = rdOptData.cOption4;
            var cOption5 = rdOptData.cOption5;
            var cOption6 = rdOptData.cOption6;
            var cOption7 = rdOptData.cOption7;
            var cOption8 = rdOptData.cOption8;
            // The raw array keeps all eight bytes in wire order for the entity, alongside the
            // decoded values built below.
            var cOptions = new[] { cOption1, cOption2, cOption3, cOption4, cOption5, cOption6, cOption7, cOption8 };
            
            var aaOption1 = rdOptData.aaOption1;
            var aaOption2 = rdOptData.aaOption2;
            var aaOption3 = rdOptData.aaOption3;
            var aaOption4 = rdOptData.aaOption4;
            var aaOption5 = rdOptData.aaOption5;
            var aaOption6 = rdOptData.aaOption6;
            var aaOption7 = rdOptData.aaOption7;
            var aaOption8 = rdOptData.aaOption8;
            
            // aaOption5 to aaOption8 reach the entity only through this raw array, because only
            // the first four aa bytes are decoded.
            var aaOptions = new[] { aaOption1, aaOption2, aaOption3, aaOption4, aaOption5, aaOption6, aaOption7, aaOption8 };

            // The decoded c-options are shifted by one against the wire. Byte cOption1 feeds
            // AuditRepeatTime and cOption2 feeds COption1, continuing up to cOption8, which feeds
            // COptionReserved with 7. cOption4 and cOption5 together make one value. AAOpt4 also
            // needs the element type and the chip flag.
            return new ReadOptionsEntity
            (
                cOptions,
                _elementOptionFactory.COption1(cOption2),
                _elementOptionFactory.COption2(cOption3),
                _elementOptionFactory.COption_3_4(cOption4, cOption5),
                _elementOptionFactory.COption5(cOption6),
                _elementOptionFactory.COption6(cOption7),
                _elementOptionFactory.COptionReserved(7, cOption8),
                _elementOptionFactory.AuditRepeatTime(cOption1),
                aaOptions,
                _elementOptionFactory.AAOpt1(aaOption1),
                _elementOptionFactory.AAOpt2(aaOption2),
                _elementOptionFactory.AAOpt3(aaOption3),
                _elementOptionFactory.AAOpt4(aaOption4, elementType, isAsic2)
            );
        }

        public ReadExtendedOptionsEntity ParseReadExtendedOptionsResponse(CLIQAPIResponseCommand response, DebuggableElement elementType, bool isAsic2)
        {
            // The packed size of RdOpt16COptionsRawStruct is 24 bytes. Its first 16 bytes have the
            // same layout as the short options form, and cOption9 to cOption16 follow the
            // aa-options.
            var potentialResponseLength = NativeSupport.GetRawStructSize<RdOpt16COptionsRawStruct>();
            var potentialResponseLengths = new[] { potentialResponseLength };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            var rdOptData = response.DTA.AsRawStruct<RdOpt16COptionsRawStruct>();

            var cOption1 = rdOptData.cOption1;
            var cOption2 = rdOptData.cOption2;
            var cOption3 = rdOptData.cOption3;
            var cOption4 = rdOptData.cOption4;
            var cOption5 = rdOptData.cOption5;
            var cOption6 = rdOptData.cOption6;
            var cOption7 = rdOptData.cOption7;
            var cOption8 = rdOptData.cOption8;
            var cOption9 = rdOptData.cOption9;
            var cOption10 = rdOptData.cOption10;
            var cOption11 = rdOptData.cOption11;
            var cOption12 = rdOptData.cOption12;
            var cOption13 = rdOptData.cOption13;
            var cOption14 = rdOptData.cOption14;
            var cOption15 = rdOptData.cOption15;
            var cOption16 = rdOptData.cOption16;
            // All sixteen c-option bytes go into the raw array, but only cOption9 and cOption10
            // are decoded further, together into the Pvet value.
            var cOptions = new[] { cOption1, cOption2, cOption3, cOption4, cOption5, cOption6, cOption7, cOption8, cOption9, cOption10, cOption11, cOption12, cOption13, cOption14, cOption15, cOption16 };

            // Fields shared with ParseReadOptionsResponse use the same factory calls and the same
            // byte offsets, so a mapping change in one method must be mirrored in the other to
            // keep both entities consistent.
            return new ReadExtendedOptionsEntity
            (
                cOptions,
                _elementOptionFactory.COption1(cOption2),
                _elementOptionFactory.COption2(cOption3),
                _elementOptionFactory.COption_3_4(cOption4, cOption5),
                _elementOptionFactory.COption5(cOption6),
                _elementOptionFactory.COption6(cOption7),
                _elementOptionFactory.COptionReserved(7, cOption8),
                _elementOptionFactory.AuditRepeatTime(cOption1),
                GetAAOptions(rdOptData),
                _elementOptionFactory.AAOpt1(rdOptData.aaOption1),
                _elementOptionFactory.AAOpt2(rdOptData.aaOption2),
                _elementOptionFactory.AAOpt3(rdOptData.aaOption3),
                _elementOptionFactory.AAOpt4(rdOptData.aaOption4, elementType, isAsic2),
                _elementOptionFactory.COptionPvet(cOption9, cOption10)
            );
        }
        
        /// <summary>
        /// Copies the eight aa-option bytes into a new array in wire order; in the extended layout
        /// they sit between cOption8 and cOption9.
        /// </summary>
        private static byte[] GetAAOptions(RdOpt16COptionsRawStruct rdOptData)
        {
            var aaOption1  = rdOptData.aaOption1;
            var aaOption2  = rdOptData.aaOption2;
            var aaOption3  = rdOptData.aaOption3;
            var aaOption4  = rdOptData.aaOption4;
            var aaOption5  = rdOptData.aaOption5;
            var aaOption6  = rdOptData.aaOption6;
            var aaOption7  = rdOptData.aaOption7;
            var aaOption8  = rdOptData.aaOption8;
            var aaOptions = new[] { aaOption1, aaOption2, aaOption3, aaOption4, aaOption5, aaOption6, aaOption7, aaOption8 };
            return aaOptions;
        }

        public ReadTimeEntity ParseReadTimeResponse(CLIQAPIResponseCommand response)
        {
            // RdTimeRawStruct packs to 8 bytes: date 2, time 2, second 1, day of week 1, offset 2.
            int potentialResponseLength = NativeSupport.GetRawStructSize<RdTimeRawStruct>();
            int[] potentialResponseLengths = { potentialResponseLength };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            // Index 3 is the second byte of BinaryTime in that layout. It goes to the byte
            // validator before the struct is read.
            _cliqTimeResponseResponseValidator.Validate(response.DTA[3]);

            var date = response.DTA.AsRawStruct<RdTimeRawStruct>();

            var cliqBinaryTimeDto = new CliqBinaryTimeDto(date.BinaryTime, date.Second);

            // The offset is stored unsigned and reinterpreted as a signed 16-bit value; in the
            // default unchecked context a raw 0xFFC4 becomes -60, so negative offsets survive.
            var offset = (short) date.Offset;

            return new ReadTimeEntity(date.BinaryDate, cliqBinaryTimeDto, date.DayOfWeek, offset);
        }

        public ReadDaylightSavingTimeEntity ParseReadDaylightSavingTimeResponse(CLIQAPIResponseCommand response)
        {
            // The payload is four ushorts, 8 bytes: start date, start time, stop date, stop time,
            // passed to the entity without conversion.
            var potentialResponseLength = NativeSupport.GetRawStructSize<BinaryStartStopTimeRawStruct>();
            var potentialResponseLengths = new[] { potentialResponseLength };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            var startEndTimestamp = response.DTA.AsRawStruct<BinaryStartStopTimeRawStruct>();

            return new ReadDaylightSavingTimeEntity(startEndTimestamp.BinaryStartDate,
                                                         startEndTimestamp.BinaryStartTime,
                                                         startEndTimestamp.BinaryStopDate,
                                                         startEndTimestamp.BinaryStopTime);
        }
        
        public ReadExpirationTimeEntity ParseReadExpirationTimeResponse(CLIQAPIResponseCommand response)
        {
            var potentialResponseLength = NativeSupport.GetRawStructSize<BinaryStartStopTimeRawStruct>();
            var potentialResponseLengths = new[] { potentialResponseLength };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            var binaryStartStopTimeRawStruct = response.DTA.AsRawStruct<BinaryStartStopTimeRawStruct>();

            // All four fields zero means no expiration window. Any single non-zero field, for
            // example a stop date with zero start values, yields a limited entity carrying all
            // four values as read.
            if (binaryStartStopTimeRawStruct.BinaryStartDate == 0 
                && binaryStartStopTimeRawStruct.BinaryStartTime == 0
                && binaryStartStopTimeRawStruct.BinaryStopDate == 0
                && binaryStartStopTimeRawStruct.BinaryStopTime == 0)
            {
                return new UnlimitedExpirationTimeEntity();
            }

            return new LimitedExpirationTimeEntity(binaryStartStopTimeRawStruct.BinaryStartDate,
                                                         binaryStartStopTimeRawStruct.BinaryStartTime,
                                                         binaryStartStopTimeRawStruct.BinaryStopDate,
                                                         binaryStartStopTimeRawStruct.BinaryStopTime);
        }

        public ReadLogicalGroupEntity ParseReadLogicalGroupResponse(CLIQAPIResponseCommand response)
        {
            // The group number is the whole 3-byte payload read as one integer.
            const int potentialResponseLength = 3;
            var potentialResponseLengths = new[] { potentialResponseLength };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            var span = response.DTA.AsSpan();

            var (start, length) = (0, 3);

            var groupNumber = span.Slice(start, length).ConvertToInt();

            return new ReadLogicalGroupEntity(groupNumber);
        }

        public ReadLoalEntity ParseReadLoalResponse(int index, CLIQAPIResponseCommand response, CLIQAPIFCode elementFCode)
        {
            // The payload is 4 bytes; how they split into group and unit depends on the element's
            // F-code, see ParseReadLoalData.
            var potentialResponseLengths = new[] { 4 };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            var data = ParseReadLoalData(response.DTA, elementFCode);

            return new ReadLoalEntity(index, data.GroupNumber, data.UnitNumber);
        }
        
        /// <summary>
        /// Carries the group and unit numbers so both LOAL layouts return the same shape to
        /// ParseReadLoalResponse.
        /// </summary>
        private struct ReadLoalStruct
        {
            public ReadLoalStruct(int groupNumber, int unitNumber)
            {
                GroupNumber = groupNumber;
                UnitNumber = unitNumber;
            }

            public int GroupNumber { get; }
            public int UnitNumber { get; }
        }

        public ReadLoakEntity ParseReadLoakResponse(int index, CLIQAPIResponseCommand response)
        {
            // The payload is 6 bytes: a 5-byte identity followed by one options byte.
            var potentialResponseLengths = new[] { 6 };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            var data = ParseReadLoakData(response.DTA);

            return new ReadLoakEntity
            (index,
                data.Identity.FCode,
                data.Identity.GroupNumber,
                data.Identity.UnitNumber,
                data.Options
            );
        }
        
        public IReadOnlyList<BasicWindowEntry> ParseReadBasicScheduleResponse(CLIQAPIResponseCommand response)
        {
            // BasicScheduleRawStruct packs to 28 bytes: a start and an end short for each day,
            // Sunday first.
            int potentialResponseLength = NativeSupport.GetRawStructSize<BasicScheduleRawStruct>();
            var potentialResponseLengths = new[] { potentialResponseLength };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            var rawSchedule = response.DTA.AsRawStruct<BasicScheduleRawStruct>();
			
            var sunday = new WeekTime(DayOfWeek.Sunday, rawSchedule.SundayStartTime);
            var sundayEndTime = new WeekTime(DayOfWeek.Sunday, rawSchedule.SundayEndTime);
            var sundayWindow = new BasicWindowEntry(sunday, sundayEndTime);
			
            var monday = new WeekTime(DayOfWeek.Monday, rawSchedule.MondayStartTime);
            var mondayEndTime = new WeekTime(DayOfWeek.Monday, rawSchedule.MondayEndTime);
            var mondayWindow = new BasicWindowEntry(monday, mondayEndTime);
							
            var tuesday = new WeekTime(DayOfWeek.Tuesday, rawSchedule.TuesdayStartTime);
            var tuesdayEndTime= new WeekTime(DayOfWeek.Tuesday, rawSchedule.TuesdayEndTime);
            var tuesdayWindow = new BasicWindowEntry(tuesday, tuesdayEndTime);               
			
            var wednesday = new WeekTime(DayOfWeek.Wednesday, rawSchedule.WednesdayStartTime);
            var wednesdayEndTime= new WeekTime(DayOfWeek.Wednesday, rawSchedule.WednesdayEndTime);
            var wednesdayWindow = new BasicWindowEntry(wednesday, wednesdayEndTime);   
									
            var thursday = new WeekTime(DayOfWeek.Thursday, rawSchedule.ThursdayStartTime);
            var thursdayEndTime = new WeekTime(DayOfWeek.Thursday, rawSchedule.ThursdayEndTime);
            var thursdayWindow = new BasicWindowEntry(thursday, thursdayEndTime);
									
            var friday = new WeekTime(DayOfWeek.Friday, rawSchedule.FridayStartTime);
            var fridayEndTime = new WeekTime(DayOfWeek.Friday, rawSchedule.FridayEndTime);
            var fridayWindow = new BasicWindowEntry(friday, fridayEndTime);
									
            var saturday = new WeekTime(DayOfWeek.Saturday, rawSchedule.SaturdayStartTime);
            var saturdayEndTime = new WeekTime(DayOfWeek.Saturday, rawSchedule.SaturdayEndTime);
            var saturdayWindow = new BasicWindowEntry(saturday, saturdayEndTime);

            // The list runs Sunday through Saturday, matching the struct order and DayOfWeek
            // values 0 to 6, so index i holds the window for (DayOfWeek)i.
            return new List<BasicWindowEntry>()
            {
              sundayWindow,
              mondayWindow,
              tuesdayWindow,
              wednesdayWindow,
              thursdayWindow,
              fridayWindow,
              saturdayWindow
            };
        }
        
        public ReadLoukEntity ParseReadLoukResponse(int index, CLIQAPIResponseCommand response)
        {
            // The payload is exactly 5 bytes, the identity alone; its internal split depends on
            // the F-code byte.
            var potentialResponseLength = new[] { 5 };
            _responseParserValidator.ValidateResponse(response, potentialResponseLength);

            var identity = ParseReadIdentityData(response.DTA.AsSpan());
            return new ReadLoukEntity(index, identity.FCode, identity.GroupNumber, identity.UnitNumber);
        }

        public ReadNormalAuditEntity ParseReadNormalAuditResponse(int index, CLIQAPIResponseCommand response)
        {
            // 12 bytes is the record alone; 15 adds a leading 3-byte audit control value, see
            // ParseReadNAuditData.
            var potentialResponseLength = new[] { 12, 15 };
            _responseParserValidator.ValidateResponse(response, potentialResponseLength);

            var data = ParseReadNAuditData(response.DTA);

            var cliqBinaryTimeDto = new CliqBinaryTimeDto(data.Time, data.Seconds);
            // When GetWarnings returns None, the entity receives an empty string as its warning
            // text.
            var warnings = AuditFieldConverter.GetWarnings(cliqBinaryTimeDto).ValueOr(string.Empty);
            return new ReadNormalAuditEntity(data.AuditControl,
                index,
                data.Identity.FCode,
                data.Identity.GroupNumber,
                data.Identity.UnitNumber,
                data.Date,
                cliqBinaryTimeDto,
                data.Command,
                data.CommandStatus,
                warnings);
        }

        public ReadForeignAuditEntity ParseReadForeignAuditResponse(int index, CLIQAPIResponseCommand response)
        {
            // 26 bytes is the record alone; 29 adds the 3-byte audit control prefix laid out on
            // ParseReadFAuditData.
            var potentialResponseLength = new[] { 26, 29 };
            _responseParserValidator.ValidateResponse(response, potentialResponseLength);

            var data = ParseReadFAuditData(response.DTA);

            var cliqBinaryTimeDto = new CliqBinaryTimeDto(data.Time, data.Seconds);
            var warnings = AuditFieldConverter.GetWarnings(cliqBinaryTimeDto).ValueOr(string.Empty);
            return new ReadForeignAuditEntity(data.AuditControl,
                index,
                data.AaCode,
                data.Cymenex,
                data.Identity.FCode,
                data.Identity.GroupNumber,
                data.Identity.UnitNumber,
                data.Date,
                cliqBinaryTimeDto,
                warnings);
        }

        public ReadTaskEntity ParseReadTaskResponse(int index, CLIQAPIResponseCommand response)
        {
            // No length validation: any payload, including an empty one, is accepted.
            var data = response.DTA;
            var isAnySubstreamPresent = data.Any();

            // The first byte is a leading value and the remaining bytes form the body with their
            // count. Example: bytes 05 0A 0B give 5, a count of 2 and the body 0A 0B. An empty
            // payload gives 0, 0 and an empty body.
            return new ReadTaskEntity(
                index,
                isAnySubstreamPresent ? data[0] : (byte) 0,
                isAnySubstreamPresent ? data.Length - 1 : data.Length,
                data.Skip(1).ToArray());
        }

        public Option<ScheduleEntry> ParseReadScheduleOrAlwaysOperationalResponse(CLIQAPIResponseCommand response)
        {
            // Accepts the 9-byte layout, which adds a trailing index byte, or the 8-byte layout of
            // four ushorts without it.
            var potentialResponseLengths = new[]
            {
                NativeSupport.GetRawStructSize<TimeWindowWithIndexRawStruct>(),
                NativeSupport.GetRawStructSize<TimeWindowRawStruct>(),
            };
            _responseParserValidator.ValidateResponse(response, potentialResponseLengths);

            // The payload is read through ITimeWindow so the checks below treat both layouts
            // alike; only Index differs between them.
            var timeWindow = response.DTA.AsRawStruct<ITimeWindow, TimeWindowWithIndexRawStruct, TimeWindowRawStruct>();

            // All four fields zero means no window is set and is reported as None. Any non-zero
            // field yields Some.
            if (IsAlwaysOperational(timeWindow))
            {
                return Option.None<ScheduleEntry>();
            }

            return Option.Some(Create(timeWindow));

            static bool IsAlwaysOperational(ITimeWindow timeWindow) =>
                timeWindow.Field1 == 0
                && timeWindow.Field2 == 0
                && timeWindow.Field3 == 0
                && timeWindow.Field4 == 0;
        }

        /// <summary>
        /// Copies the four fields and the Index option; Index is Some only when the 9-byte layout
        /// was read.
        /// </summary>
        private static ScheduleEntry Create(ITimeWindow timeWindow) =>
            new ScheduleEntry
            {
                Field1 = timeWindow.Field1,
                Field2 = timeWindow.Field2,
                Field3 = timeWindow.Field3,
                Field4 = timeWindow.Field4,
                Index = timeWindow.Index
            };

        /// <summary>
        /// Worked layout for 29 bytes: control 3, aaCode 1, cymenex 15, identity 5, date 2, time 2,
        /// seconds 1, which sums to 29. Without the control field the total is 26.
        /// </summary>
        private static ReadFAuditDto ParseReadFAuditData(byte[] data)
        {
            // Stays 0xFFFF unless the 29-byte form supplies a control value.
            var auditControl = DefaultAuditControl;

            Span<byte> span = data.AsSpan();

            (int start, int length) sliceInfo;

            // With the prefix the aa code starts at byte 3; without it, at byte 0. Every later
            // field keeps the same relative order, so the two forms differ only by that offset.
            if (data.Length == 29)
            {
                sliceInfo = (0, 3);
                auditControl = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToInt();
                // Moves from the 3-byte control field to the 1-byte aa code right after it.
                sliceInfo = sliceInfo.CalculateSlide(1);
            }
            else
            {
                sliceInfo = (0, 1);
            }

            var aaCode = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToShort();
            sliceInfo = sliceInfo.CalculateSlide(15);

            var cymenex = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToString();
            sliceInfo = sliceInfo.CalculateSlide(5);

            // The identity always gets exactly its 5-byte slice, so its F-code dependent split
            // stays inside those bytes and cannot shift the date that follows.
            var identity = ParseReadIdentityData(span.Slice(sliceInfo.start, sliceInfo.length));
            sliceInfo = sliceInfo.CalculateSlide(2);

            var date = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToUnsignedShort();

            sliceInfo = sliceInfo.CalculateSlide(2);

            var time = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToUnsignedShort();
            sliceInfo = sliceInfo.CalculateSlide(1);

            var seconds = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToByte();

            return new ReadFAuditDto(auditControl, aaCode, cymenex, identity, date, time, seconds);
        }

        private static ReadLoakDto ParseReadLoakData(byte[] data)
        {
            // Identity parsing uses only the first 5 of the 6 bytes.
            var identity = ParseReadIdentityData(data.AsSpan());
            var span = data.AsSpan();
            // The options byte is the last one, index 5 for the validated 6-byte payload.
            var options = span.Slice(data.Length - 1, 1).ConvertToByte();

            return new ReadLoakDto(identity, options);
        }

        private static ReadLoalStruct ParseReadLoalData(byte[] data, CLIQAPIFCode elementFCode)
        {
            var span = data.AsSpan();

            // TK elements store group and unit as two 2-byte values. Every other F-code uses a
            // 3-byte group and a 1-byte unit. Both layouts cover the full 4 bytes.
            return elementFCode != CLIQAPIFCode.TK ? ParseLoal(span) : ParseLoalTk(span);
        }

        private static ReadLoalStruct ParseLoalTk(Span<byte> span)
        {
            // Bytes 0-1 hold the group and bytes 2-3 the unit.
            var sliceInfo = (0, 2);
            var groupNumber = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToUnsignedShort();
            sliceInfo = sliceInfo.CalculateSlide(2);

            var unitNumber = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToUnsignedShort();

            return new ReadLoalStruct(groupNumber, unitNumber);
        }

        private static ReadLoalStruct ParseLoal(Span<byte> span)
        {
            // Bytes 0-2 hold the group; byte 3 holds the unit, widened through ConvertToShort.
            var sliceInfo = (0, 3);

            var groupNumber = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToInt();
            sliceInfo = sliceInfo.CalculateSlide(1);

            var unitNumber = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToShort();

            return new ReadLoalStruct(groupNumber, unitNumber);
        }

        /// <summary>
        /// Mutable holder filled field by field in ParseReadIdentityData. It is used by the LOAK
        /// and both audit DTOs and read directly by ParseReadLoukResponse.
        /// </summary>
        private class Identity
        {
            public byte FCode { get; set; }

            public int GroupNumber { get; set; }

            public int UnitNumber { get; set; }
        }
        
        private static Identity ParseReadIdentityData(Span<byte> span)
        {
            var identity = new Identity();
            var sliceInfo = (0, 1);

            identity.FCode = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToByte();

            // SysSetEmbedded identities use a 3-byte group at bytes 1-3 and a 1-byte unit at byte
            // 4. Every other F-code uses a 2-byte group at bytes 1-2 and a 2-byte unit at bytes
            // 3-4. Both total 5 bytes.
            if (identity.FCode == CLIQAPIFCodeToByte(CLIQAPIFCode.SysSetEmbedded))
            {
                sliceInfo = sliceInfo.CalculateSlide(3);
                identity.GroupNumber = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToInt();
                sliceInfo = sliceInfo.CalculateSlide(1);
                identity.UnitNumber = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToShort();
            }
            else
            {
                sliceInfo = sliceInfo.CalculateSlide(2);
                identity.GroupNumber = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToUnsignedShort();

                sliceInfo = sliceInfo.CalculateSlide(2);
                identity.UnitNumber = span.Slice(sliceInfo.Item1, sliceInfo.Item2).ConvertToUnsignedShort();
            }

            return identity;
        }

        private static ReadNAuditDto ParseReadNAuditData(byte[] data)
        {
            // Stays 0xFFFF for the 12-byte form.
            var auditControl = DefaultAuditControl;
            Span<byte> span = data.AsSpan();
            (int start, int length) sliceInfo;

            // In the 15-byte form the control value takes bytes 0-2 and the identity bytes 3-7;
            // otherwise the identity starts at byte 0. The tail then reads date 2, time 2, and
            // seconds, command and command status at 1 byte each, ending at byte 12 or 15.
            if (data.Length == 15)
            {
                sliceInfo = (0, 3);
                auditControl = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToInt();
                sliceInfo = sliceInfo.CalculateSlide(5);
            }
            else
            {
                sliceInfo = (0, 5);
            }

            var identity = ParseReadIdentityData(span.Slice(sliceInfo.start, sliceInfo.length));
            sliceInfo = sliceInfo.CalculateSlide(2);

            var date = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToUnsignedShort();
            sliceInfo = sliceInfo.CalculateSlide(2);

            var time = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToUnsignedShort();
            sliceInfo = sliceInfo.CalculateSlide(1);

            var seconds = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToByte();
            sliceInfo = sliceInfo.CalculateSlide(1);

            var command = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToByte();
            sliceInfo = sliceInfo.CalculateSlide(1);

            var commandStatus = span.Slice(sliceInfo.start, sliceInfo.length).ConvertToByte();

            return new ReadNAuditDto(auditControl, identity, date, time, seconds, command, commandStatus);
        }

        /// <summary>
        /// Immutable result of ParseReadFAuditData, copied field by field into
        /// ReadForeignAuditEntity.
        /// </summary>
        private class ReadFAuditDto
        {
            public int AuditControl { get; }

            public short AaCode { get; }

            public string Cymenex { get; }

            public Identity Identity { get; }

            public ushort Date { get; }

            public ushort Time { get; }

            public byte Seconds { get; }

            public ReadFAuditDto(int auditControl, short aaCode, string cymenex, Identity identity, ushort date,
                ushort time, byte seconds)
            {
                AuditControl = auditControl;
                AaCode = aaCode;
                Cymenex = cymenex;
                Identity = identity;
                Date = date;
                Time = time;
                Seconds = seconds;
            }
        }

        /// <summary>
        /// Immutable result of ParseReadLoakData: the parsed identity plus the trailing options
        /// byte.
        /// </summary>
        private class ReadLoakDto
        {
            public ReadLoakDto(Identity identity, byte options)
            {
                Identity = identity;
                Options = options;
            }

            public Identity Identity { get; }

            public byte Options { get; }
        }

        /// <summary>
        /// Immutable result of ParseReadNAuditData, copied field by field into
        /// ReadNormalAuditEntity.
        /// </summary>
        private class ReadNAuditDto
        {
            public ReadNAuditDto(int auditControl, Identity identity, ushort date, ushort time, byte seconds,
                byte command, byte commandStatus)
            {
                AuditControl = auditControl;
                Identity = identity;
                Date = date;
                Time = time;
                Seconds = seconds;
                Command = command;
                CommandStatus = commandStatus;
            }

            public int AuditControl { get; }

            public Identity Identity { get; }

            public ushort Date { get; }

            public ushort Time { get; }

            public byte Seconds { get; }

            public byte Command { get; }

            public byte CommandStatus { get; }
        }
        
        /// <summary>
        /// Nine-byte schedule layout: four ushorts, then an index byte. Pack=1 leaves no padding,
        /// so GetRawStructSize gives 9.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct TimeWindowWithIndexRawStruct : ITimeWindow
        {
            private readonly ushort Field1;
            ushort ITimeWindow.Field1 => Field1;
            private readonly ushort Field2;
            ushort ITimeWindow.Field2 => Field2;
            private readonly ushort Field3;
            ushort ITimeWindow.Field3 => Field3;
            private readonly ushort Field4;
            ushort ITimeWindow.Field4 => Field4;
            private readonly byte Index;
            Option<byte> ITimeWindow.Index => Index.Some();
        }
        
        /// <summary>
        /// Eight-byte schedule layout with no index field; its Index always reports None.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct TimeWindowRawStruct : ITimeWindow
        {
            private readonly ushort Field1;
            ushort ITimeWindow.Field1 => Field1;
            private readonly ushort Field2;
            ushort ITimeWindow.Field2 => Field2;
            private readonly ushort Field3;
            ushort ITimeWindow.Field3 => Field3;
            private readonly ushort Field4;
            ushort ITimeWindow.Field4 => Field4;
            Option<byte> ITimeWindow.Index => Option.None<byte>();
        }
        
        /// <summary>
        /// Common view over both time window layouts, used by IsAlwaysOperational and Create.
        /// </summary>
        private interface ITimeWindow
        {
            ushort Field1 { get; }
            ushort Field2 { get; }
            ushort Field3 { get; }
            ushort Field4 { get; }
            Option<byte> Index { get; }
        }
        
        /// <summary>
        /// Twelve ushorts, 24 bytes: six list sizes, then six entry counts. Field order is the wire
        /// order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct RdListSize2RawStruct
        {
            public readonly ushort ListSize1;
            public readonly ushort ListSize2;
            public readonly ushort ListSize3;
            public readonly ushort ListSize4;
            public readonly ushort ListSize5;
            public readonly ushort ListSize6;
            public readonly ushort Entries1;
            public readonly ushort Entries2;
            public readonly ushort Entries3;
            public readonly ushort Entries4;
            public readonly ushort Entries5;
            public readonly ushort Entries6;
        }

        /// <summary>
        /// Ten ushorts, 20 bytes: five list sizes, then five entry counts. Field order is the wire
        /// order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct RdListSizeRawStruct
        {
            public readonly ushort ListSize1;
            public readonly ushort ListSize2;
            public readonly ushort ListSize3;
            public readonly ushort ListSize4;
            public readonly ushort ListSize5;
            public readonly ushort Entries1;
            public readonly ushort Entries2;
            public readonly ushort Entries3;
            public readonly ushort Entries4;
            public readonly ushort Entries5;
        }

        /// <summary>
        /// 24 bytes with no padding. The aa-options sit in the middle at offsets 8-15, so the
        /// c-options are not contiguous.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct RdOpt16COptionsRawStruct
        {
            public readonly byte cOption1;
            public readonly byte cOption2;
            public readonly byte cOption3;
            public readonly byte cOption4;
            public readonly byte cOption5;
            public readonly byte cOption6;
            public readonly byte cOption7;
            public readonly byte cOption8;
            public readonly byte aaOption1;
            public readonly byte aaOption2;
            public readonly byte aaOption3;
            public readonly byte aaOption4;
            public readonly byte aaOption5;
            public readonly byte aaOption6;
            public readonly byte aaOption7;
            public readonly byte aaOption8;
            public readonly byte cOption9;
            public readonly byte cOption10;
            public readonly byte cOption11;
            public readonly byte cOption12;
            public readonly byte cOption13;
            public readonly byte cOption14;
            public readonly byte cOption15;
            public readonly byte cOption16;
        }

        /// <summary>
        /// 16 bytes with no padding; its packed size is the only length ParseReadOptionsResponse
        /// accepts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct RdOpt8COptionsRawStruct
        {
            public readonly byte cOption1;
            public readonly byte cOption2;
            public readonly byte cOption3;
            public readonly byte cOption4;
            public readonly byte cOption5;
            public readonly byte cOption6;
            public readonly byte cOption7;
            public readonly byte cOption8;
            public readonly byte aaOption1;
            public readonly byte aaOption2;
            public readonly byte aaOption3;
            public readonly byte aaOption4;
            public readonly byte aaOption5;
            public readonly byte aaOption6;
            public readonly byte aaOption7;
            public readonly byte aaOption8;
        }
        
        /// <summary>
        /// Field order fixes the byte offsets used by ParseReadTimeResponse, including the
        /// validated byte at index 3.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct RdTimeRawStruct
        {
            public readonly ushort BinaryDate;
            public readonly ushort BinaryTime;
            public readonly byte Second;
            public readonly byte DayOfWeek;
            public readonly ushort Offset;
        }
        
        /// <summary>
        /// Fourteen signed shorts, 28 bytes, read as start and end pairs for each day.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct BasicScheduleRawStruct
        {
            public readonly short SundayStartTime;
            public readonly short SundayEndTime;
            public readonly short MondayStartTime;
            public readonly short MondayEndTime;
            public readonly short TuesdayStartTime;
            public readonly short TuesdayEndTime;
            public readonly short WednesdayStartTime;
            public readonly short WednesdayEndTime;
            public readonly short ThursdayStartTime;
            public readonly short ThursdayEndTime;
            public readonly short FridayStartTime;
            public readonly short FridayEndTime;
            public readonly short SaturdayStartTime;
            public readonly short SaturdayEndTime;
        }
            
        /// <summary>
        /// Shared by the daylight saving and expiration parsers; four ushorts, 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private readonly struct BinaryStartStopTimeRawStruct
        {
            public readonly ushort BinaryStartDate;
            public readonly ushort BinaryStartTime;
            public readonly ushort BinaryStopDate;
            public readonly ushort BinaryStopTime;
        }
    }
}
