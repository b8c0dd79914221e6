/*
 * Sends query commands to a CLIQ element or to the Local PD through the static ComPortManager and
 * decodes the response data bytes (DTA) into typed results. Most command methods follow one order:
 * build the data, wrap it with BuildQueryCommand for the chosen port, send it, hand a nonzero
 * error code to CLIQAPIExceptionGenerator, check the DTA length, then parse inside a try that
 * rethrows failures as an operation-specific exception. ReadElementASICVersion and
 * ReadLocalPDOptions reuse ReadElementVersion, ReadElementIdentity trims the result of
 * ReadElementIdentityExtended, and ReadLocalPDTime decodes through the private ParseExtendedTime
 * and bit helpers. The only instance state is the injected public identity, which only the
 * identity read uses.
 */
using System;
using CommandsBase;
using CLIQAPI.Exceptions.CLIQ;
using CLIQAPI.Exceptions.Firmware.DateAndTime;
using CLIQAPI.Exceptions.Firmware.Diagnostics;
using CLIQAPI.Exceptions.LocalPD;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.PublicIdentity;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.DateAndTime;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using CLIQAPI.Types.PD;
using CLIQAPI.Utils.Conversions;
using CLIQAPI.Utils.ExceptionUtils;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIComPortManager;
using CLIQAPIUtils.Checks;
using CLIQAPIUtils.DateAndTime;
using CLIQAPIUtils.General;
using CLIQAPIUtils.ResponseParsers;

namespace BasicCommands
{
    public class CLIQAPIBasicCommands
    {

        /// <summary>
        /// Supplies the CYMENEX bytes placed at the start of the read-identity request.
        /// </summary>
        private readonly IPublicIdentity _publicIdentity;

        /// <summary>
        /// The identity is kept for the instance's lifetime and is read only when
        /// ReadElementIdentityExtended builds its request.
        /// </summary>
        public CLIQAPIBasicCommands(IPublicIdentity publicIdentity)
        {
            _publicIdentity = publicIdentity;
        }

        /// <summary>
        /// The port is checked first, then a full version read is done and only its ASICVersion is
        /// returned, so this costs the same round trip as ReadElementVersion.
        /// </summary>
        public byte ReadElementASICVersion(CLIQAPIPDPort pdPort)
        {
            CLIQAPICommandsBase.CheckFunctionNotAvailablePD(pdPort, "ReadElementASICVersion");
            return ReadElementVersion(pdPort).ASICVersion;
        }

        /// <summary>
        /// Sends command 0x04 with no data and requires exactly 20 DTA bytes; multi-byte fields are
        /// little-endian pairs, low byte first. It is also called from ReadLocalPDOptions for the
        /// Local PD port.
        /// </summary>
        public CLIQAPIElementVersion ReadElementVersion(CLIQAPIPDPort pdPort)
        {
            var request = CLIQAPICommandUtils.BuildQueryCommand(pdPort, 0x04, CLIQAPICommandDataUtils.GetEmptyData(), null);
            var response = new CLIQAPIResponseCommand();
            var errorCode = ComPortManager.SendAndReceiveCommand(request, ref response);

            // Nonzero codes go to the exception generator before the response is looked at, so the
            // length check and parsing only run on a zero code.
            if (errorCode != 0)
            {
                CLIQAPIExceptionGenerator.ThrowException(errorCode);
            }

            //Chceck response command DTA length and throw the exception if needed
            if (!CLIQAPICommandDataUtils.CheckExactLength(response, 20))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException(null);
            }

            var elementVersion = new CLIQAPIElementVersion();

            // Every exception thrown while parsing, including the invalid ASIC version below,
            // leaves this method wrapped in CLIQAPIFirmwareDiagnosticsReadElementVersionException.
            try
            {
                //parse response and return requested data
                elementVersion.FwFCode = CLIQAPIConversions.ByteToCLIQAPIFCode(response.DTA[0]);
                elementVersion.FwAACode = CLIQAPIConversions.ByteToAACompanyCode(response.DTA[1]);

                // Low byte at index 2, high byte at index 3: DTA[2]=0x34, DTA[3]=0x12 gives
                // 0x1234.
                elementVersion.FwFlavorCode =
                    (ushort) (response.DTA[3] * 0x100 + response.DTA[2]);
                // Major comes from the higher index and minor from the lower, matching the
                // low-then-high order of the other pairs.
                elementVersion.FwVersionMajor = response.DTA[5];
                elementVersion.FwVersionMinor = response.DTA[4];
                elementVersion.FwVersionStamp =
                    (ushort) (response.DTA[7] * 0x100 + response.DTA[6]);

                // The byte is an offset from 400: DTA[8]=5 gives board 405; the largest byte, 255,
                // gives 655, which fits the ushort.
                elementVersion.BoardNumber = (ushort) (response.DTA[8] + 400);
                elementVersion.BoardVersion = response.DTA[9];

                elementVersion.BoardVersionChar =
                    CLIQAPIConversions.BoardVersionToCharacter(
                        elementVersion.BoardVersion);

                // Byte 10 carries two fields: the top three bits are Manufacturer and the low five
                // bits are CVCode. For 0xA7 (1010 0111), Manufacturer is 5 and CVCode is 7.
                elementVersion.Manufacturer = (byte) ((response.DTA[10] & 0xE0) >> 5);
                elementVersion.CVCode = (byte) (response.DTA[10] & 0x1F);

                elementVersion.CACode = response.DTA[11];

                // Bytes 12 and 13 form a packed CLIQ date that CLIQDateToDate turns into the board
                // test date.
                var cliqDate =
                    (ushort) (response.DTA[13] * 0x100 + response.DTA[12]);

                elementVersion.BoardTestDateStamp =
                    CLIQAPIDateTimeUtils.CLIQDateToDate(cliqDate);

                elementVersion.HwData =
                    (ushort) (response.DTA[15] * 0x100 + response.DTA[14]);

                //Get element ASIC version
                if (pdPort == CLIQAPIPDPort.LocalPD)
                {
                    elementVersion.ASICVersion = 0; //Local PD has no ASIV version
                }
                else
                {
                    // HwData 0 maps to ASIC version 1 and HwData 1 to version 2; any other value
                    // throws, and the catch below wraps that exception. For the Local PD port
                    // HwData is not checked.
                    switch (elementVersion.HwData)
                    {
                        case 0:
                        {
                            elementVersion.ASICVersion = 1;
                            break;
                        }
                        case 1:
                        {
                            elementVersion.ASICVersion = 2;
                            break;
                        }
                        default:
                        {
                            throw new CLIQAPICLIQASICVersionNotValidException(
                                elementVersion.HwData, null
                                    );
                        }
                    }
                }

                // Bytes 16 to 19 are a little-endian 32-bit value; shifts bind tighter than the
                // ORs. DTA[16..19] = 0x78, 0x56, 0x34, 0x12 gives 0x12345678.
                elementVersion.SerialNumber =
                    (uint) response.DTA[17] << 8 | response.DTA[16] | (uint) response.DTA[19] << 24 |
                    (uint) response.DTA[18] << 16;

                return elementVersion;
            }
            catch (Exception ex)
            {
                throw new CLIQAPIFirmwareDiagnosticsReadElementVersionException(ex);
            }
        }

        /// <summary>
        /// Copies five fields from the extended read and drops ProgrammingMode,
        /// AuthenticationStatus and TimeZoneOffset; a null from the extended read is passed through
        /// as null.
        /// </summary>
        public CLIQAPIElementIdentity ReadElementIdentity(CLIQAPIPDPort pdPort)
        {
            var elementIdentity = ReadElementIdentityExtended(pdPort);

            if (elementIdentity == null)
            {
                return null;
            }

            return new CLIQAPIElementIdentity
            {
                AACompany = elementIdentity.AACompany,
                CYMENEX = elementIdentity.CYMENEX,
                FCode = elementIdentity.FCode,
                Group = elementIdentity.Group,
                UID = elementIdentity.UID
            };
        }

        /// <summary>
        /// Command 0x01 with data made of the CYMENEX, the operation byte 0x04, and the local current
        /// date and time. The response may be 24, 26 or 27 bytes, but only the first 24 are decoded
        /// here.
        /// </summary>
        public CLIQAPIElementIdentityExtended ReadElementIdentityExtended(
            CLIQAPIPDPort pdPort)
        {
            var data = CLIQAPICommandDataUtils.GetEmptyData();
            //put CYMENEX to data
            _publicIdentity.AddTo(ref data);
            //put read identity operation code to data
            CLIQAPICommandDataUtils.AddByteToData(ref data, 0x04);
            //put local time and date to data
            var now = DateTime.Now;
            // DateTime.Now is read once into a local so that all six date and time fields come
            // from the same instant.
            CLIQAPICommandDataUtils.AddDateTimeToData(ref data,
                now.Year, now.Month, now.Day,
                now.Hour, now.Minute, now.Second);

            //Build and send request command and get response command
            var request = CLIQAPICommandUtils.BuildQueryCommand(pdPort, 0x01, data, null);
            var response = new CLIQAPIResponseCommand();
            // Same send, error and length handling as ReadElementVersion, but three DTA lengths
            // are accepted.
            var errorCode = ComPortManager.SendAndReceiveCommand(request, ref response);

            if (errorCode != 0)
            {
                CLIQAPIExceptionGenerator.ThrowException(errorCode);
            }

            //Chceck response command DTA length and throw the exception if needed
            if (!CLIQAPICommandDataUtils.CheckDataLength(response, 24, 26, 27))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException(null);
            }

            var eIdentity = new CLIQAPIElementIdentityExtended();

            // Layout decoded here: byte 0 company, bytes 1 onward CYMENEX, byte 16 FCode, bytes 17
            // and 19 start the Group and UID words, byte 21 flags, bytes 22 and 23 the time zone
            // offset.
            try
            {
                //parse response and return requested data
                eIdentity.AACompany = CLIQAPIConversions.ByteToAACompanyCode(response.DTA[0]);
                eIdentity.CYMENEX = CLIQAPIMKSUtils.ByteArrayToCYMENEX(response.DTA, 1, 15);
                eIdentity.FCode = CLIQAPIConversions.ByteToCLIQAPIFCode(response.DTA[16]);
                eIdentity.Group = CLIQAPICommandDataUtils.GetWordFromData(response.DTA, 17);
                eIdentity.UID = CLIQAPICommandDataUtils.GetWordFromData(response.DTA, 19);
                // ProgrammingMode and AuthenticationStatus are both decoded from the same byte 21
                // by separate conversions.
                eIdentity.ProgrammingMode =
                    CLIQAPIConversions.ByteToProgrammingMode(response.DTA[21]);
                eIdentity.AuthenticationStatus =
                    CLIQAPIConversions.ByteToAuthenticationStatus(response.DTA[21]);
                eIdentity.TimeZoneOffset = CLIQAPICommandDataUtils.GetWordFromData(response.DTA, 22);
                return eIdentity;
            }
            catch (Exception ex)
            {
                throw new CLIQAPIFirmwareDiagnosticsReadElementIdentityException(ex);
            }
        }

        /// <summary>
        /// Uses the same command 0x01 as the identity read, but the caller supplies the public
        /// identity, the programming mode byte (in place of the fixed 0x04) and the date and time.
        /// The port is checked before any data is built.
        /// </summary>
        public CLIQAPIElementIdentityExtended RequestForPresence(CLIQAPIPDPort pdPort,
            CLIQAPIPublicIdentity pid, CLIQAPIProgrammingMode programmingMode,
            DateTime currentDateTime)
        {
            CLIQAPICommandsBase.CheckFunctionNotAvailablePD(pdPort, "RequestForPresence");
            var data = CLIQAPICommandDataUtils.GetEmptyData();
            CLIQAPICommandDataUtils.AddPublicIdentityToData(ref data, pid);
            CLIQAPICommandDataUtils.AddByteToData(ref data, CLIQAPIConversions.ProgrammingModeToByte(programmingMode));
            // The caller's currentDateTime is sent as given; no conversion to local time is done
            // here.
            CLIQAPICommandDataUtils.AddDateTimeToData(ref data,
                    currentDateTime.Year, currentDateTime.Month, currentDateTime.Day,
                    currentDateTime.Hour, currentDateTime.Minute, currentDateTime.Second);

            //Build and send request command and get response command
            var request = CLIQAPICommandUtils.BuildQueryCommand(pdPort, 0x01, data, null);
            var response = new CLIQAPIResponseCommand();
            var errorCode = ComPortManager.SendAndReceiveCommand(request, ref response);

            if (errorCode != 0)
            {
                CLIQAPIExceptionGenerator.ThrowException(errorCode);
            }

            //Chceck response command DTA length and throw the exception if needed
            if (!CLIQAPICommandDataUtils.CheckDataLength(response, 24, 26, 27))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException(null);
            }

            try
            {
                // The parser receives the whole response as an array, not only DTA, so it handles
                // its own offsets.
                return CLIQAPIResponseParser.ParseRequestForPresenceData(response.ToArray());
            }
            catch (Exception ex)
            {
                // Failures here are reported with the same exception type as
                // ReadElementIdentityExtended.
                throw new CLIQAPIFirmwareDiagnosticsReadElementIdentityException(ex);
            }
        }

        /// <summary>
        /// Sends command 0x15 with no data, requires 6 DTA bytes, and parses them as the downloader
        /// firmware state.
        /// </summary>
        public CLIQAPIActiveApplicationType ReadElementActiveApplication(CLIQAPIPDPort pdPort)
        {
            CLIQAPICommandsBase.CheckFunctionNotAvailablePD(pdPort, "ReadElementActiveApplication");
            var data = CLIQAPICommandDataUtils.GetEmptyData();
            var request = CLIQAPICommandUtils.BuildQueryCommand(pdPort, 0x15, data, null);
            var response = new CLIQAPIResponseCommand();
            var errorCode = ComPortManager.SendAndReceiveCommand(request, ref response);

            if (errorCode != 0)
            {
                CLIQAPIExceptionGenerator.ThrowException(errorCode);
            }

            //Chceck response command DTA length and throw the exception if needed
            if (!CLIQAPICommandDataUtils.CheckDataLength(response, 6))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException(null);
            }

            try
            {
                //parse response and return requested data
                var downloader = CLIQAPIResponseParser.ParseRequestDownloaderFirmwareStateData(response.ToArray());
                // Of the parsed downloader state, only the active application type is returned.
                return downloader.ActiveApplicationType;
            }
            catch (Exception ex)
            {
                throw new CLIQAPIFirmwareDiagnosticsReadElementIdentityException(ex);
            }
        }

        /// <summary>
        /// Always targets the Local PD with command 0x06 and requires exactly 11 DTA bytes:
        /// language, four password digits, address, off timeout word, backlight time word and baud
        /// rate byte.
        /// </summary>
        public CLIQAPILocalPDReadOptions ReadLocalPDOptions()
        {
            var data = CLIQAPICommandDataUtils.GetEmptyData();
            var request = CLIQAPICommandUtils.BuildQueryCommand(CLIQAPIPDPort.LocalPD, 0x06, data, null);
            var response = new CLIQAPIResponseCommand();
            var errorCode = ComPortManager.SendAndReceiveCommand(request, ref response);

            if (errorCode != 0)
            {
                CLIQAPIExceptionGenerator.ThrowException(errorCode);
            }

            //Chceck response command DTA length and throw the exception if needed
            if (!CLIQAPICommandDataUtils.CheckExactLength(response, 11))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException(null);
            }

            var pdOptions = new CLIQAPILocalPDReadOptions();

            // This block also performs a second round trip through ReadElementVersion; any
            // exception from the range checks or from that call is rethrown as
            // CLIQAPILocalPDReadLocalPDOptionsException.
            try
            {
                //parse response and return requested data
                pdOptions.Language = CLIQAPIConversions.ByteToLocalPDLanguage(response.DTA[0]);
                // Bytes 1 to 4 hold one decimal digit each, most significant first: 1, 2, 3, 4
                // gives password 1234.
                pdOptions.Password = response.DTA[1] * 1000 + response.DTA[2] * 100 +
                                     response.DTA[3] * 10 + response.DTA[4];
                // Each decoded value is checked right after it is read, so a bad value stops
                // parsing before the later fields and the version read.
                CLIQAPIChecks.CheckLocalPDPassword(pdOptions.Password, true);
                pdOptions.Address = response.DTA[5];
                CLIQAPIChecks.CheckLocalPDAddress(pdOptions.Address, true);
                pdOptions.OffTimeout = CLIQAPICommandDataUtils.GetWordFromData(response.DTA, 6);
                CLIQAPIChecks.CheckLocalPDOffTimeout(pdOptions.OffTimeout, true);
                pdOptions.BacklightTime = CLIQAPICommandDataUtils.GetWordFromData(response.DTA, 8);
                CLIQAPIChecks.CheckLocalPDBacklightTime(pdOptions.BacklightTime, true);
                // The baud rate at byte 10 is the only field not sent back by WriteLocalPDOptions.
                pdOptions.BaudRate = CLIQAPIConversions.ByteToLocalPDBaudRate(response.DTA[10]);


                // Read Local PD element version
                pdOptions.ElementVersion = ReadElementVersion(CLIQAPIPDPort.LocalPD);

                return pdOptions;
            }
            catch (Exception ex)
            {
                throw new CLIQAPILocalPDReadLocalPDOptionsException(ex);
            }
        }

        /// <summary>
        /// Always targets the Local PD with command 50 and requires exactly 8 DTA bytes, decoded by
        /// ParseExtendedTime from offset 0.
        /// </summary>
        public CLIQAPIElementExtendedDateTime ReadLocalPDTime()
        {
            var data = CLIQAPICommandDataUtils.GetEmptyData(); //no command in data
            var request = CLIQAPICommandUtils.BuildQueryCommand(CLIQAPIPDPort.LocalPD, //always Local PD
                50, data, null);
            var response = new CLIQAPIResponseCommand();
            var errorCode = ComPortManager.SendAndReceiveCommand(request, ref response);

            // This specific code is tested before the generic handling so that it becomes a
            // dedicated exception instead of whatever the generator would produce.
            if (errorCode == 10032)
            {
                throw new CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception(null);
            }

            if (errorCode != 0)
            {
                CLIQAPIExceptionGenerator.ThrowException(errorCode);
            }

            //Chceck response command DTA length and throw the exception if needed
            if (!CLIQAPICommandDataUtils.CheckExactLength(response, 8))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException(null);
            }

            // Parse failures come back as CLIQAPIFirmwareDateAndTimeValuesNotValidException from
            // ParseExtendedTime.
            return ParseExtendedTime(response.DTA, 0);
        }

        /// <summary>
        /// Writes the Local PD clock with command 51; the data is the date and time, a CLIQ
        /// day-of-week byte and a zero word, and an empty response is required.
        /// </summary>
        public void WriteLocalPDTime(DateTime dateTime)
        {
            // The whole send sits inside the try, so even the dedicated 10032 exception and the
            // length exception leave this method wrapped in
            // CLIQAPILocalPDWriteLocalPDOptionsException.
            try
            {
                var data = CLIQAPICommandDataUtils.GetEmptyData();
                CLIQAPICommandDataUtils.AddDateTimeToData(ref data, dateTime);
                // The day of week is derived from dateTime itself with the CLIQ numbering, so it
                // always agrees with the date sent.
                CLIQAPICommandDataUtils.AddByteToData(ref data, CLIQAPIDateTimeUtils.CLIQDayOfWeek(dateTime));
                CLIQAPICommandDataUtils.AddWordToData(ref data, (ushort)0); //0B data bytes are discarded by LocalPD implementation
                var request = CLIQAPICommandUtils.BuildQueryCommand(CLIQAPIPDPort.LocalPD, //always Local PD
                    51, data, null);
                var response = new CLIQAPIResponseCommand();
                var errorCode = ComPortManager.SendAndReceiveCommand(request, ref response);

                if (errorCode == 10032)
                {
                    throw new CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception(null);
                }

                if (errorCode != 0)
                {
                    CLIQAPIExceptionGenerator.ThrowException(errorCode);
                }

                //Chceck response command DTA length and throw the exception if needed
                if (!CLIQAPICommandDataUtils.CheckExactLength(response, 0)) //no data returned
                {
                    throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException(null);
                }
            }
            catch (Exception ex)
            {
                throw new CLIQAPILocalPDWriteLocalPDOptionsException(ex);
            }
        }

        /// <summary>
        /// Writes the Local PD options with command 0x07 in the same order as bytes 0 to 9 of the
        /// read layout, with no baud rate byte; an empty response is required and every failure is
        /// wrapped in CLIQAPILocalPDWriteLocalPDOptionsException.
        /// </summary>
        public void WriteLocalPDOptions(CLIQAPILocalPDWriteOptions pdOptions)
        {
            try
            {
                var data = CLIQAPICommandDataUtils.GetEmptyData();
                CLIQAPICommandDataUtils.AddByteToData(ref data,
                    CLIQAPIConversions.LocalPDLanguageToByte(pdOptions.Language));
                // The password is checked before it is split, so the digit arithmetic below only
                // runs on a value the check lets through.
                CLIQAPIChecks.CheckLocalPDPassword(pdOptions.Password, true);
                // Splits the password into four decimal digits, most significant first: 1234 gives
                // 1234/1000 = 1, 123 - 10 = 2, 1234/10 - 100 - 20 = 3, 1234 - 1000 - 200 - 30 = 4.
                var thousandsPlace = (byte) (pdOptions.Password / 1000);
                var hundredsPlace = (byte) (pdOptions.Password / 100 - thousandsPlace * 10);
                var tensPlace = (byte) (pdOptions.Password / 10 - thousandsPlace * 100 - hundredsPlace * 10);
                var onesPlace = (byte) (pdOptions.Password - thousandsPlace * 1000 - hundredsPlace * 100 - tensPlace * 10);
                CLIQAPICommandDataUtils.AddByteToData(ref data, thousandsPlace);
                CLIQAPICommandDataUtils.AddByteToData(ref data, hundredsPlace);
                CLIQAPICommandDataUtils.AddByteToData(ref data, tensPlace);
                CLIQAPICommandDataUtils.AddByteToData(ref data, onesPlace);
                // Each remaining field is checked just before it is added, so the first invalid
                // field stops the method before anything is sent.
                CLIQAPIChecks.CheckLocalPDAddress(pdOptions.Address, true);
                CLIQAPICommandDataUtils.AddByteToData(ref data, pdOptions.Address);
                CLIQAPIChecks.CheckLocalPDOffTimeout(pdOptions.OffTimeout, true);
                CLIQAPICommandDataUtils.AddWordToData(ref data, pdOptions.OffTimeout);
                CLIQAPIChecks.CheckLocalPDBacklightTime(pdOptions.BacklightTime, true);
                CLIQAPICommandDataUtils.AddWordToData(ref data, pdOptions.BacklightTime);
                var request = CLIQAPICommandUtils.BuildQueryCommand(CLIQAPIPDPort.LocalPD, //always Local PD
                0x07, data, null);
                var response = new CLIQAPIResponseCommand();
                var errorCode = ComPortManager.SendAndReceiveCommand(request, ref response);

                if (errorCode != 0)
                {
                    CLIQAPIExceptionGenerator.ThrowException(errorCode);
                }

                //Chceck response command DTA length and throw the exception if needed
                if (!CLIQAPICommandDataUtils.CheckExactLength(response, 0)) //no data returned
                {
                    throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException(null);
                }
            }
            catch (Exception ex)
            {
                throw new CLIQAPILocalPDWriteLocalPDOptionsException(ex);
            }
        }

        // Parse Time structure (8B, at specified firstByteIndex0B) without remaining time fields (see CLIQ tdMB documentation!)
        private CLIQAPIElementExtendedDateTime ParseExtendedTime(byte[] data, int firstByteIndex0B)
        {
            // Any exception raised while decoding, such as an out-of-range year, month, day, hour
            // or minute passed to the DateTime constructor, is rethrown as
            // CLIQAPIFirmwareDateAndTimeValuesNotValidException.
            try
            {
                var ccTime = new CLIQAPIElementExtendedDateTime();

                // Parse date
                var cliqDate = (ushort)(data[firstByteIndex0B + 1] * 256 + data[firstByteIndex0B]);

                // Parse time
                // - and extract flags QuartzFailure and TimeNotSet
                var cliqTime = (ushort)(data[firstByteIndex0B + 3] * 256 + data[firstByteIndex0B + 2]);
                // The top two bits of the time word are flags, not time: a raw 0xC000 sets both
                // TimeNotSet (bit 15) and QuartzFailure (bit 14).
                ccTime.TimeNotSet = IsFlagSet(cliqTime, 15);
                // Each flag is cleared after it is read so that CLIQTimeToTime sees only the low
                // 14 bits; leaving them set would corrupt the decoded time.
                cliqTime = (ushort)ClearFlag(cliqTime, 15);
                ccTime.QuartzFailure = IsFlagSet(cliqTime, 14);
                cliqTime = (ushort)ClearFlag(cliqTime, 14);

                // Parse date and time without seconds
                var cliqDateValue = CLIQAPIDateTimeUtils.CLIQDateToDate(cliqDate);
                var cliqTimeValue = CLIQAPIDateTimeUtils.CLIQTimeToTime(cliqTime);
                // Seconds are set to 0 here and then added from byte 4 with AddSeconds, so a value
                // above 59 rolls over into the next minute instead of throwing.
                ccTime.DateTime = new DateTime(
                    cliqDateValue.Year,
                    cliqDateValue.Month,
                    cliqDateValue.Day,
                    cliqTimeValue.Hour,
                    cliqTimeValue.Minute,
                    0);

                // Get seconds value and add it
                ccTime.DateTime =
                    ccTime.DateTime.AddSeconds(data[firstByteIndex0B + 4]);

                // Get day of week - in CC trequires conversion from CLIQ value
                ccTime.DayOfWeek =
                    CLIQAPIDateTimeUtils.CLIQDayOfWeekToDayOfWeek(data[firstByteIndex0B + 5]);

                // Get TimeZoneOffset - as minutes to time span for creation
                var cliqTimeZoneOffsetValue =
                    data[firstByteIndex0B + 7] * 256 + data[firstByteIndex0B + 6];
                // Bytes 6 and 7 form an unsigned minute count, low byte first: 0x3C, 0x00 gives 60
                // minutes, a one-hour offset.
                ccTime.Offset = new TimeSpan(0, cliqTimeZoneOffsetValue, 0);
                return ccTime;
            }
            catch (Exception ex)
            {
                throw new CLIQAPIFirmwareDateAndTimeValuesNotValidException(ex);
            }
        }

        /// <summary>
        /// Tests one bit by masking: for flags 0x8000 and bitIndex0B 15, 0x8000 &amp; 0x8000 is
        /// nonzero, so the result is true.
        /// </summary>
        private bool IsFlagSet(int flags, int bitIndex0B)
        {
            return (flags & (1 << bitIndex0B)) != 0;
        }

        /// <summary>
        /// Clears one bit and keeps the rest: for flags 0xC123 and bitIndex0B 15, the mask ~0x8000
        /// leaves 0x4123.
        /// </summary>
        private int ClearFlag(int flags, int bitIndex0B)
        {
            var bitSet = 1 << bitIndex0B;
            //NOT bit to all -1 with 0, logical conjunction to other numbers
            return flags & ~(bitSet);
        }
    }
}
