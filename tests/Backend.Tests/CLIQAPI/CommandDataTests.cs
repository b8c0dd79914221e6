using System;
using CLIQAPI.Exceptions.CLIQ;
using CLIQAPI.Exceptions.Others;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIUtils.DataProtection;
using CLIQAPIUtils.ResponseParsers;
using Xunit;

namespace Backend.Tests.CLIQAPI
{
    public class CommandDataTests
    {
        [Fact]
        public void ValuesAreWrittenLittleEndianAndReadBack()
        {
            var data = CLIQAPICommandDataUtils.GetEmptyData();
            CLIQAPICommandDataUtils.AddWordToData(ref data, 0x1234);
            CLIQAPICommandDataUtils.AddIntegerToData(ref data, -2);
            CLIQAPICommandDataUtils.AddDateTimeToData(ref data, new DateTime(2021, 3, 4, 5, 6, 7));

            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { data[0], data[1] });
            Assert.Equal(-2, CLIQAPICommandDataUtils.GetIntegerFromData(data, 2));
            Assert.Equal(11, data.Length);
            Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 0), CLIQAPICommandDataUtils.GetDateTimeFromData(data, 6));
            Assert.Equal(7, data[10]);
        }

        [Fact]
        public void LengthAndRangeChecks()
        {
            Assert.True(CLIQAPICommandDataUtils.CheckCommandLength(new byte[30], 20, 24));
            Assert.False(CLIQAPICommandDataUtils.CheckCommandLength(new byte[28], 20, 24));
            Assert.Throws<CLIQAPIValueOutOfRangeException>(() => CLIQAPICommandDataUtils.CheckValue(13, 1, 12, "month"));
        }

        [Fact]
        public void ByteFieldsConvertToTypesAndUnknownCodesThrow()
        {
            Assert.Equal(CLIQAPIFCode.Lock, CLIQAPIConversions.ByteToCLIQAPIFCode(13));
            Assert.Throws<CLIQAPICLIQFCodeNotValidException>(() => CLIQAPIConversions.ByteToCLIQAPIFCode(200));
            Assert.Throws<CLIQAPICLIQAACodeNotValidException>(() => CLIQAPIConversions.ByteToAACompanyCode(100));
            Assert.Equal(CLIQAPIProgrammingMode.Functional, CLIQAPIConversions.ByteToProgrammingMode(0x84));
            Assert.Equal(CLIQAPIAuthenticationStatus.Authenticated, CLIQAPIConversions.ByteToAuthenticationStatus(0x84));
            Assert.Equal(CLIQAPIAuthenticationStatus.NotAuthenticated, CLIQAPIConversions.ByteToAuthenticationStatus(0x04));
            Assert.Equal('c', CLIQAPIConversions.BoardVersionToCharacter(3));
        }

        [Fact]
        public void VersionReplyIsParsedAndWrongLengthRejected()
        {
            var payload = new byte[20];
            payload[0] = 13; payload[1] = 10; payload[2] = 0x34; payload[3] = 0x12;
            payload[8] = 12; payload[9] = 2; payload[10] = 0xA3; payload[14] = 1; payload[16] = 0x78; payload[19] = 0x01;
            var frame = new byte[26];
            frame[0] = 0x84; frame[1] = 0x40; frame[4] = 20;
            Array.Copy(payload, 0, frame, 5, 20);

            var version = CLIQAPIResponseParser.ParseRequestVersionData(frame);

            Assert.Equal(CLIQAPIFCode.Lock, version.FwFCode);
            Assert.Equal(CLIQAPIAACompany.TrioVing, version.FwAACode);
            Assert.Equal(0x1234, version.FwFlavorCode);
            Assert.Equal(412, version.BoardNumber);
            Assert.Equal('b', version.BoardVersionChar);
            Assert.Equal(5, version.Manufacturer);
            Assert.Equal(2, version.ASICVersion);
            Assert.Equal(0x01000078u, version.SerialNumber);
            Assert.Throws<CLIQAPIQueryAndResponseResponseDataLengthNotValidException>(() => CLIQAPIResponseParser.ParseRequestVersionData(new byte[25]));
        }

        [Fact]
        public void KeyDiagnosticReplyKeepsBothOscillatorTrimNibbles()
        {
            var frame = new byte[26];
            frame[5 + 15] = 0xA5;

            var diagnostics = CLIQAPIResponseParser.ParseRequestKeyDiagnosticData(frame);

            Assert.Equal(0x05, diagnostics.OscillatorTrimSettings_LowFrequency_OBFS);
            Assert.Equal(0x0A, diagnostics.OscillatorTrimSettings_HighFrequency_OHFS);
        }

        [Fact]
        public void ProtectedBytesHandOutCopiesOfTheirData()
        {
            var secret = new byte[] { 1, 2, 3 };
            var protectedBytes = new CLIQAPIProtectedBytes(secret);
            secret[0] = 9;
            protectedBytes.GetData()[1] = 9;

            Assert.Equal(new byte[] { 1, 2, 3 }, protectedBytes.GetData());
        }
    }
}
