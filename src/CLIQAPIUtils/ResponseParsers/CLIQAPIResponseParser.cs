/*
 * Turns raw PD response frames into typed results. Each public method checks the frame length,
 * copies the payload out of the frame and reads fields at fixed offsets. Local PD frames carry
 * five header bytes before the payload and one byte after it. Remote PD frames carry seven before
 * and one after. A failed length check always raises the response-length exception, and several
 * parsers also wrap their field reads in a try block that swaps any failure for one diagnostics
 * exception of their own. Only the version parser looks at the header, reading the address byte at
 * index 1 to learn the port.
 */
using CLIQAPI.Exceptions.CLIQ;
using CLIQAPI.Exceptions.Firmware.Diagnostics;
using CLIQAPI.Exceptions.LocalPD;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.RemotePD;
using CLIQAPI.Utils.Conversions;
using CLIQAPI.Utils.General;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIUtils.DataProtection;
using System;

namespace CLIQAPIUtils.ResponseParsers
{
    /// <summary>
    /// Holds no fields; each method works only from its arguments, so the parsers can be called in
    /// any order.
    /// </summary>
    public static class CLIQAPIResponseParser
    {
        /// <summary>
        /// Reads the 20-byte version payload into a version record. The ASIC version comes from the
        /// frame's address byte together with the hardware word.
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIElementVersion ParseRequestVersionData(byte[] data)
        {
            var version = new CLIQAPI.Types.Diagnostics.CLIQAPIElementVersion();

            // The payload must be exactly 20 bytes, so the fixed indexes up to raw[19] below are
            // always in range.
            if (!CLIQAPICommandDataUtils.CheckExactCommandLength(data, 20))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            // raw holds only the payload, with the five header bytes and the one byte after the
            // payload left out, so raw[0] is data[5].
            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);
            version.FwFCode = CLIQAPIConversions.ByteToCLIQAPIFCode(raw[0]);
            version.FwAACode = CLIQAPIConversions.ByteToAACompanyCode(raw[1]);
            // Multi-byte fields are little-endian: bytes 0x34, 0x12 at raw[2], raw[3] give 0x1234.
            version.FwFlavorCode = (ushort)(raw[3] * 256 + raw[2]);
            // Version bytes follow the same low-byte-first order: raw[4] = 0x07 and raw[5] = 0x02
            // read as version 2.7.
            version.FwVersionMajor = raw[5];
            version.FwVersionMinor = raw[4];
            version.FwVersionStamp = (ushort)(raw[7] * 256 + raw[6]);
            // The board number is stored as an offset from 400: raw[8] = 12 gives board 412, so
            // only boards 400 to 655 can be expressed.
            version.BoardNumber = (ushort)(raw[8] + 400);
            version.BoardVersion = raw[9];
            // Derived from the board version just stored, so it must come after the line above.
            version.BoardVersionChar = CLIQAPIConversions.BoardVersionToCharacter(version.BoardVersion);
            // The top three bits of raw[10] hold the manufacturer and the low five bits the CV
            // code; 0xA3 gives manufacturer 5 and CV code 3.
            version.Manufacturer = (byte)((raw[10] & 0xE0) >> 5);
            version.CVCode = (byte)(raw[10] & 0x1F);
            version.CACode = raw[11];
            // The test date is a 16-bit little-endian value passed unchanged to the CLIQ date
            // conversion.
            var boardTestDate = (ushort)(raw[13] * 256 + raw[12]);
            version.BoardTestDateStamp = DateAndTime.CLIQAPIDateTimeUtils.CLIQDateToDate(boardTestDate);

            version.HwData = (ushort)(raw[15] * 256 + raw[14]);

            // An address byte other than the four known ports throws the port exception here,
            // after the whole payload has already been read.
            if (GetPDPortFromADR(data[1]) == CLIQAPIPDPort.RemotePD)
            {
                version.ASICVersion = 0;
            }
            else
            {
                // For local PDs the hardware word selects the ASIC: 0 gives version 1, 1 gives
                // version 2, and any other value aborts the parse with that value carried in the
                // exception.
                switch (version.HwData)
                {
                    case 0x00:
                        version.ASICVersion = 1;
                        break;
                    case 0x01:
                        version.ASICVersion = 2;
                        break;
                    default:
                        throw new  CLIQAPICLIQASICVersionNotValidException(version.HwData);
                }
            }

            // The serial number is the last four payload bytes, low byte first: 0x78, 0x56, 0x34,
            // 0x12 give 0x12345678.
            version.SerialNumber = raw[16] + ((uint)raw[17] << 8) + ((uint)raw[18] << 16) + ((uint)raw[19] << 24);

            return version;
        }

        /// <summary>
        /// Parses a presence reply. The fields read here end with the word at raw[22], so any bytes
        /// after raw[23] in the longer sizes passed to the length check are ignored.
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended ParseRequestForPresenceData(byte[] data)
        {
            var version = new CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended();

            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 24, 26, 27))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            // Same framing as the version parser: raw[0] is data[5] and the last byte of the frame
            // is dropped.
            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);

            version.AACompany = CLIQAPIConversions.ByteToAACompanyCode(raw[0]);
            // Bytes 1 to 15 hold the CYMENEX field.
            version.CYMENEX = General.CLIQAPIMKSUtils.ByteArrayToCYMENEX(raw, 1, 15);
            version.FCode = CLIQAPIConversions.ByteToCLIQAPIFCode(raw[16]);
            // Group and UID are consecutive words at raw[17] and raw[19], each widened to int.
            version.Group = (int)CLIQAPICommandDataUtils.GetWordFromData(raw, 17);
            version.UID = (int)CLIQAPICommandDataUtils.GetWordFromData(raw, 19);
            // raw[21] is one mode byte decoded three ways: as programming mode, as authentication
            // status, and kept unchanged in Mode. All three therefore come from the same source
            // byte.
            version.ProgrammingMode = CLIQAPIConversions.ByteToProgrammingMode(raw[21]);

            version.AuthenticationStatus = CLIQAPIConversions.ByteToAuthenticationStatus(raw[21]);

            version.Mode = raw[21];

            // The time zone offset is the word at raw[22] and raw[23], the last bytes this parser
            // reads.
            version.TimeZoneOffset = (int)CLIQAPICommandDataUtils.GetWordFromData(raw, 22);

            return version;
        }

        /// <summary>
        /// Reads a key's counters, battery state and flag bits. They are packed back to back:
        /// 4-byte integers at 0 and 4, a word at 8, a 4-byte date from 10, then single bytes from
        /// 14.
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIKeyDiagnosticInformation ParseRequestKeyDiagnosticData(byte[] data)
        {
            var keyDiagnosticInformation = new CLIQAPI.Types.Diagnostics.CLIQAPIKeyDiagnosticInformation();

            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 20))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);

            keyDiagnosticInformation.TimesOpenedProgrammedLock = CLIQAPICommandDataUtils.GetIntegerFromData(raw, 0);
            keyDiagnosticInformation.TimesUnauthorizedLockDetected = CLIQAPICommandDataUtils.GetIntegerFromData(raw, 4);
            keyDiagnosticInformation.Stamp = CLIQAPICommandDataUtils.GetWordFromData(raw, 8);
            keyDiagnosticInformation.LastBatteryChange = CLIQAPICommandDataUtils.GetDateTimeFromData(raw, 10);
            keyDiagnosticInformation.BatteryStatus = raw[14];
            // raw[15] holds two 4-bit trim values: 0x5A gives low-frequency trim 0x0A and
            // high-frequency trim 0x05.
            keyDiagnosticInformation.OscillatorTrimSettings_LowFrequency_OBFS = (byte)(raw[15] & 0x0F);
            keyDiagnosticInformation.OscillatorTrimSettings_HighFrequency_OHFS = (byte)((raw[15] & 0xF0) >> 4);
            // raw[16] is a flag byte. Bits 0 to 4 map in order to the five booleans below, and
            // bits 5 to 7 are not read.
            keyDiagnosticInformation.LFOscillatorDoubleTrimmed = (raw[16] & 0x01) == 0x01;
            keyDiagnosticInformation.KrmDefined = (raw[16] & 0x02) != 0;
            keyDiagnosticInformation.RemoteAuthenticationSupported = (raw[16] & 0x04) != 0;
            keyDiagnosticInformation.TaskListLocked = (raw[16] & 0x08) != 0;
            keyDiagnosticInformation.RMode = (raw[16] & 0x10) != 0;
            // Only bit 0 of raw[17] is used.
            keyDiagnosticInformation.JTAGConnectionEnabledByFirmware = (raw[17] & 0x01) == 0x01;
            keyDiagnosticInformation.ExternalMemoryTamper = raw[18];

            return keyDiagnosticInformation;
        }

        /// <summary>
        /// Reads the wafer record: sort date, 6-character lot, wafer number and die coordinates.
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIWaferData ParseRequestWaferData(byte[] data)
        {
            var waferData = new CLIQAPI.Types.Diagnostics.CLIQAPIWaferData();

            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 12))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);
            // Any exception in this block is replaced by the wafer-data exception, whether it
            // comes from a range check, an impossible date or the lot read. Callers see one
            // exception type, and the inner details are dropped.
            try
            {
                byte year = raw[0];
                CLIQAPICommandDataUtils.CheckValue(year, 0, 99, "Wafer Data year");
                byte month = raw[1];
                CLIQAPICommandDataUtils.CheckValue(month, 1, 12, "Wafer Data month");
                byte day = raw[2];
                CLIQAPICommandDataUtils.CheckValue(day, 1, 31, "Wafer Data day");
                // The year is two digits counted from 2000. Month 2 with day 30 passes both range
                // checks, but the DateTime constructor rejects it, and the catch turns that into
                // the wafer-data exception.
                waferData.Sort = new DateTime(year + 2000, month, day);
                // The lot is six characters at raw[3] to raw[8], so the wafer number follows at
                // raw[9].
                waferData.Lot = CLIQAPICommandDataUtils.GetStringFromData(raw, 3, 6);
                waferData.Number = raw[9];
                // The wafer number must lie between 1 and 25 inclusive; a value of 0 or 26 fails
                // the parse.
                CLIQAPICommandDataUtils.CheckValue(waferData.Number, 1, 25, "Wafer Data number");
                waferData.CoordinateX = raw[10];
                waferData.CoordinateY = raw[11];

                return waferData;
            }
            catch
            {
                throw new CLIQAPIFirmwareDiagnosticsReadWaferDataException();
            }
        }

        /// <summary>
        /// Splits four hardware configuration bytes into raw copies plus a few decoded bits. The
        /// raw bytes are stored first because the decoded fields are read back from them.
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIHardwareConfigurationData ParseRequestHardwareConfigurationData(byte[] data)
        {
            var hardwareConfigurationData = new CLIQAPI.Types.Diagnostics.CLIQAPIHardwareConfigurationData();

            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 4))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);

            try
            {
                hardwareConfigurationData.HwConfiguration_0 = raw[0];
                hardwareConfigurationData.HwConfiguration_1 = raw[1];
                hardwareConfigurationData.HwConfiguration_2 = raw[2];
                hardwareConfigurationData.HwConfiguration_3 = raw[3];
                // Bit 6 (0x40) of byte 0 is the quartz flag. Byte 2 gives the external memory in
                // its low two bits (0 to 3) and BLE in bit 4. Bit 0 of byte 3 is the per-POR key
                // time reset.
                hardwareConfigurationData.QuartzEnabled = (hardwareConfigurationData.HwConfiguration_0 & 0x40) != 0;
                hardwareConfigurationData.ExternalMemory = (byte)(hardwareConfigurationData.HwConfiguration_2 & 0x03);
                hardwareConfigurationData.IsBLEEnabled = (hardwareConfigurationData.HwConfiguration_2 & 0x10) != 0;
                hardwareConfigurationData.IsKeyTimeResetAtEveryPOR = (hardwareConfigurationData.HwConfiguration_3 & 0x01) != 0;

                return hardwareConfigurationData;
            }
            catch
            {
                throw new CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException();
            }
        }

        /// <summary>
        /// Reads the downloader state: key word, active application type, ASIC version and
        /// application version from the bytes after raw[3].
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIDownloaderVersionActiveInformation ParseRequestDownloaderFirmwareStateData(byte[] data)
        {
            var downloaderVersionActiveInformation = new CLIQAPI.Types.Diagnostics.CLIQAPIDownloaderVersionActiveInformation();

            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 6))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);
            try
            {
                // The downloader key is the word at raw[0] and raw[1], so the type byte is raw[2].
                downloaderVersionActiveInformation.DownloaderKey = CLIQAPICommandDataUtils.GetWordFromData(raw, 0);

                // Only 0x05 and 0x06 are accepted. Any other type byte throws a plain exception,
                // which the catch turns into the downloader-information exception.
                switch (raw[2])
                {
                    case 0x05:
                        downloaderVersionActiveInformation.ActiveApplicationType = CLIQAPI.Types.Diagnostics.CLIQAPIActiveApplicationType.Prebuilt;
                        break;
                    case 0x06:
                        downloaderVersionActiveInformation.ActiveApplicationType = CLIQAPI.Types.Diagnostics.CLIQAPIActiveApplicationType.Downloaded;
                        break;
                    default:
                        throw new Exception();

                }

                // The ASIC byte is zero-based: 0 gives ASIC version 1 and 1 gives 2, the same
                // mapping ParseRequestVersionData applies to its hardware word.
                downloaderVersionActiveInformation.ASICVersion = (byte)(raw[3] + 1);
                downloaderVersionActiveInformation.ApplicationVersion = CLIQAPICommandDataUtils.GetDownloaderVersionFromData(raw, 4);

                return downloaderVersionActiveInformation;
            }
            catch
            {
                throw new CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation();
            }
        }

        /// <summary>
        /// Reads the same leading fields as ParseRequestDownloaderFirmwareStateData, followed by a
        /// serial number and firmware version read from raw[7] to raw[14].
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIDownloaderVersionActiveInformation ParseRequestDownloaderFirmwareStateDataWithSerialNo(byte[] data)
        {
            var downloaderVersionActiveInformation = new CLIQAPI.Types.Diagnostics.CLIQAPIDownloaderVersionActiveInformation();

            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 6, 15))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);
            try
            {
                downloaderVersionActiveInformation.DownloaderKey = CLIQAPICommandDataUtils.GetWordFromData(raw, 0);

                switch (raw[2])
                {
                    case 0x05:
                        downloaderVersionActiveInformation.ActiveApplicationType = CLIQAPI.Types.Diagnostics.CLIQAPIActiveApplicationType.Prebuilt;
                        break;
                    case 0x06:
                        downloaderVersionActiveInformation.ActiveApplicationType = CLIQAPI.Types.Diagnostics.CLIQAPIActiveApplicationType.Downloaded;
                        break;
                    default:
                        throw new Exception();

                }

                downloaderVersionActiveInformation.ASICVersion = (byte)(raw[3] + 1);
                downloaderVersionActiveInformation.ApplicationVersion = CLIQAPICommandDataUtils.GetDownloaderVersionFromData(raw, 4);


                // The serial number is four bytes, low byte first, at raw[7] to raw[10]: 0x01,
                // 0x02, 0x03, 0x04 give 0x04030201.
                downloaderVersionActiveInformation.SerialNo = (raw[10] << 24) + (raw[9]  << 16) + (raw[8]  << 8) + raw[7];
                // Major and minor are stored minor first, at raw[13] then raw[14], after the build
                // value read from raw[11].
                downloaderVersionActiveInformation.MajorVersion = raw[14];
                downloaderVersionActiveInformation.MinorVersion = raw[13];
                downloaderVersionActiveInformation.Build = (int)CLIQAPICommandDataUtils.GetFirmwareVersionFromData(raw, 11);

                return downloaderVersionActiveInformation;
            }
            catch
            {
                throw new CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation();
            }
        }

        /// <summary>
        /// Extends the serial-number variant with wafer data at raw[15] to raw[23]. The wafer
        /// record gets no sort date here, only lot, number and coordinates.
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIDownloaderVersionActiveInformation ParseRequestDownloaderFirmwareStateDataWithWaferData(byte[] data)
        {
            var downloaderVersionActiveInformation = new CLIQAPI.Types.Diagnostics.CLIQAPIDownloaderVersionActiveInformation();

            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 6, 24))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);
            try
            {
                downloaderVersionActiveInformation.DownloaderKey = CLIQAPICommandDataUtils.GetWordFromData(raw, 0);

                switch (raw[2])
                {
                    case 0x05:
                        downloaderVersionActiveInformation.ActiveApplicationType = CLIQAPI.Types.Diagnostics.CLIQAPIActiveApplicationType.Prebuilt;
                        break;
                    case 0x06:
                        downloaderVersionActiveInformation.ActiveApplicationType = CLIQAPI.Types.Diagnostics.CLIQAPIActiveApplicationType.Downloaded;
                        break;
                    default:
                        throw new Exception();

                }

                downloaderVersionActiveInformation.ASICVersion = (byte)(raw[3] + 1);
                downloaderVersionActiveInformation.ApplicationVersion = CLIQAPICommandDataUtils.GetDownloaderVersionFromData(raw, 4);
                downloaderVersionActiveInformation.SerialNo = (raw[10] << 24) + (raw[9] << 16) + (raw[8] << 8) + raw[7];
                downloaderVersionActiveInformation.MajorVersion = raw[14];
                downloaderVersionActiveInformation.MinorVersion = raw[13];
                downloaderVersionActiveInformation.Build = (int)CLIQAPICommandDataUtils.GetFirmwareVersionFromData(raw, 11);
                // A fresh wafer record is created on every call, so no earlier result is shared.
                downloaderVersionActiveInformation.WaferData = new CLIQAPI.Types.Diagnostics.CLIQAPIWaferData();
                downloaderVersionActiveInformation.WaferData.Lot = CLIQAPICommandDataUtils.GetStringFromData(raw, 15, 6);
                downloaderVersionActiveInformation.WaferData.Number = raw[21];
                // Same 1 to 25 range as ParseRequestWaferData. A failure here is reported through
                // the downloader-information exception, not the wafer-data one.
                CLIQAPICommandDataUtils.CheckValue(downloaderVersionActiveInformation.WaferData.Number, 1, 25, "Wafer Data number");
                downloaderVersionActiveInformation.WaferData.CoordinateX = raw[22];
                downloaderVersionActiveInformation.WaferData.CoordinateY = raw[23];
                // Set last, so it is true only on a returned object. Any failure above throws
                // instead of returning a part-filled record.
                downloaderVersionActiveInformation.WaferDataAvailable = true;

                return downloaderVersionActiveInformation;
            }
            catch
            {
                throw new CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation();
            }
        }

        /// <summary>
        /// Copies the 8 random bytes straight from data[5] into the result, without an intermediate
        /// payload buffer.
        /// </summary>
        public static byte[] ParseRequestForRandomNumber(byte[] data)
        {
            var randomData = new byte[8];
            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 8))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref randomData, 0, 8);

            return randomData;
        }

        /// <summary>
        /// Same as ParseRequestForRandomNumber, with 24 bytes instead of 8.
        /// </summary>
        public static byte[] ParseRequestForRandomNumber2(byte[] data)
        {
            var randomData = new byte[24];
            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 24))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref randomData, 0, 24);

            return randomData;
        }

        /// <summary>
        /// Returns the 16 payload bytes from data[5] as a new array.
        /// </summary>
        public static byte[] ParseRequestAuthenticationData(byte[] data)
        {
            var authenticationData = new byte[16];
            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 16))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref authenticationData, 0, 16);

            return authenticationData;
        }

        /// <summary>
        /// Same length check and same 16 bytes as ParseRequestAuthenticationData.
        /// </summary>
        public static byte[] ParseRequestAuthenticationData2(byte[] data)
        {
            var authenticationData = new byte[16];
            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 16))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref authenticationData, 0, 16);

            return authenticationData;
        }

        /// <summary>
        /// The length check runs on the encrypted frame. The frame is then decrypted with the
        /// session key, and 16 bytes from index 5 of the decrypted frame are wrapped in
        /// CLIQAPIProtectedBytes.
        /// </summary>
        public static CLIQAPIProtectedBytes ParseReadKsys(byte[] data, byte[] sessionKey)
        {
            var authenticationData = new byte[16];

            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 32))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            // Offsets are taken from rawData, the decrypted frame, not from data.
            var rawData = CLIQAPICommandUtils.DecryptCommand(data, sessionKey);
            CLIQAPIArrayUtils.CopyArrayIntoArray(rawData, 5, ref authenticationData, 0, 16);

            return new CLIQAPIProtectedBytes(authenticationData);
        }

        /// <summary>
        /// Reads up to 10 marking characters and stops at the first zero byte: bytes 0x41, 0x42,
        /// 0x00 give "AB", and ten non-zero bytes give a ten-character string.
        /// </summary>
        public static string ParseReadMarkingData(byte[] data)
        {
            if (!CLIQAPICommandDataUtils.CheckCommandLength(data, 10))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var raw = new byte[data.Length - 6];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 5, ref raw, 0, raw.Length);
            var returnValue = "";

            for (int i = 0; i < 10; i++)
            {
                if (raw[i] == 0)
                {
                    return returnValue;
                }
                // Each byte becomes the char with the same code, so values above 0x7F map to
                // Latin-1 characters.
                returnValue += Convert.ToChar(raw[i]);
            }

            return returnValue;
        }

        /// <summary>
        /// Reads six 16-bit fields from a 12-byte remote PD payload: three hardware parts, then
        /// three firmware parts.
        /// </summary>
        public static CLIQAPIRemotePDVersion ParseRequestRemotePDGetVersionData(byte[] data)
        {
            var version = new CLIQAPIRemotePDVersion();
            if (!CLIQAPICommandDataUtils.CheckExactRemotePDCommandLength(data, 12))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            // Remote PD frames carry seven header bytes and one trailing byte, so localData[0] is
            // data[7].
            var localData = new byte[data.Length - 8];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 7, ref localData, 0, localData.Length);
            version.Hardware1 = CLIQAPICommandDataUtils.GetShortFromData(localData, 0);
            version.Hardware2 = CLIQAPICommandDataUtils.GetShortFromData(localData, 2);
            version.Hardware3 = CLIQAPICommandDataUtils.GetShortFromData(localData, 4);
            version.Firmware1 = CLIQAPICommandDataUtils.GetShortFromData(localData, 6);
            version.Firmware2 = CLIQAPICommandDataUtils.GetShortFromData(localData, 8);
            version.Firmware3 = CLIQAPICommandDataUtils.GetShortFromData(localData, 10);
            version.HasFirmware = true;
            // All three firmware fields at -1 mark a PD with no firmware; any other combination
            // counts as present.
            if (version.Firmware1 == -1 && version.Firmware2 == -1 && version.Firmware3 == -1)
            {
                version.HasFirmware = false;
            }

            return version;
        }

        /// <summary>
        /// Reads a 6-byte remote PD payload as three 16-bit values: major at 0, minor at 2 and
        /// build at 4.
        /// </summary>
        public static CLIQAPIRemotePDBootloaderVersion ParseRequestRemotePDGetBootloaderVersionData(byte[] data)
        {
            var version = new CLIQAPIRemotePDBootloaderVersion();
            if (!CLIQAPICommandDataUtils.CheckExactRemotePDCommandLength(data, 6))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var localData = new byte[data.Length - 8];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 7, ref localData, 0, localData.Length);
            version.Major = CLIQAPICommandDataUtils.GetShortFromData(localData, 0);
            version.Minor = CLIQAPICommandDataUtils.GetShortFromData(localData, 2);
            version.Build = CLIQAPICommandDataUtils.GetShortFromData(localData, 4);

            return version;
        }

        /// <summary>
        /// Parses a remote PD identity whose CYMENEX text is length-prefixed, so every later offset
        /// depends on that length.
        /// </summary>
        public static CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended ParseRequestRemotePDGetIdentityData(byte[] data)
        {
            var identity = new CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended();
            // Only a minimum length is checked because the CYMENEX text has a variable length, given
            // by byte 1.
            if (!CLIQAPICommandDataUtils.CheckRemotePDMinimumLength(data, 11))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var localData = new byte[data.Length - 8];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 7, ref localData, 0, localData.Length);
            identity.AACompany = CLIQAPIConversions.ByteToAACompanyCode(CLIQAPICommandDataUtils.GetByteFromData(localData, 0));
            // The minimum of 11 is the payload for an empty CYMENEX: AACompany, the length byte,
            // FCode, then 4-byte Group and UID. Each CYMENEX byte adds one to the size the later
            // reads need.
            var clipsLen = CLIQAPICommandDataUtils.GetByteFromData(localData, 1);
            // With clipsLen bytes of CYMENEX from index 2, the fields after it shift; with clipsLen 4,
            // FCode is at 6, Group at 7 and UID at 11.
            identity.CYMENEX = CLIQAPICommandDataUtils.GetStringFromData(localData, 2, clipsLen);
            // The offsets are written as base + clipsLen - 1: FCode at 2 + clipsLen, Group at 3 +
            // clipsLen and UID at 7 + clipsLen.
            identity.FCode = CLIQAPIConversions.ByteToCLIQAPIFCode(CLIQAPICommandDataUtils.GetByteFromData(localData, 3 + clipsLen - 1));
            identity.Group = CLIQAPICommandDataUtils.GetIntegerFromData(localData, 4 + clipsLen - 1);
            identity.UID =  CLIQAPICommandDataUtils.GetIntegerFromData(localData, 8 + clipsLen - 1);
            // An empty CYMENEX means primitive programming mode; any CYMENEX text switches the mode to
            // CYMENEX.
            identity.ProgrammingMode = CLIQAPI.Types.General.CLIQAPIProgrammingMode.CLIQCLIPPrimitive;
            if (!string.IsNullOrEmpty(identity.CYMENEX))
            {
                identity.ProgrammingMode = CLIQAPI.Types.General.CLIQAPIProgrammingMode.CLIQCLIPMKS;
            }

            return identity;
        }

        /// <summary>
        /// Returns the 12 payload bytes as a 12-character string, one char per byte. Unlike
        /// ParseReadMarkingData, zero bytes are kept as '\0' characters.
        /// </summary>
        public static string ParseRequestRemotePDGetMACAddressData(byte[] data)
        {
            if (!CLIQAPICommandDataUtils.CheckExactRemotePDCommandLength(data, 12))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var localData = new byte[data.Length - 8];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 7, ref localData, 0, localData.Length);

            return GetFixedStringFromCommandData(localData, 0, 12);
        }

        /// <summary>
        /// Same as the MAC address parser, with an exact 10-byte payload turned into 10 characters.
        /// </summary>
        public static string ParseRequestRemotePDGetSerialNumberData(byte[] data)
        {
            if (!CLIQAPICommandDataUtils.CheckExactRemotePDCommandLength(data, 10))
            {
                throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
            }

            var localData = new byte[data.Length - 8];
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 7, ref localData, 0, localData.Length);

            return GetFixedStringFromCommandData(localData, 0, 10);
        }

        /// <summary>
        /// Builds a string of len characters from commandData[startIndex0B] onward. The loop counts
        /// from 1, so index i + startIndex0B - 1 runs from startIndex0B to startIndex0B + len - 1;
        /// start 0 with len 3 reads 0, 1 and 2. An index past the end of the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static string GetFixedStringFromCommandData(byte[] commandData, int startIndex0B, int len)
        {
            var text = new System.Text.StringBuilder();
            for (var i = 1; i <= len; i++)
            {
                text.Append(Convert.ToChar(commandData[i + startIndex0B - 1]));
            }

            return text.ToString();
        }

        /// <summary>
        /// Maps the frame's address byte to a port: 0x20, 0x40 and 0x60 are local PDs 1 to 3, and
        /// 0xA0 is the remote PD. Any other value throws the port exception.
        /// </summary>
        private static CLIQAPIPDPort GetPDPortFromADR(byte adr)
        {
            switch (adr)
            {
                case 0x20:
                    return CLIQAPIPDPort.LocalPD1;
                case 0x40:
                    return CLIQAPIPDPort.LocalPD2;
                case 0x60:
                    return CLIQAPIPDPort.LocalPD3;
                case 0xA0:
                    return CLIQAPIPDPort.RemotePD;
                default:
                    throw new CLIQAPILocalPDPDPortNotValidException();
            }
        }
    }
}
