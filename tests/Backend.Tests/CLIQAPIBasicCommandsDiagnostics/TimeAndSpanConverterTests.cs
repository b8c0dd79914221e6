using System;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using CLIQAPIBasicCommands.Diagnostics.Converter;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Xunit;

namespace Backend.Tests.CLIQAPIBasicCommandsDiagnostics
{
    public class TimeAndSpanConverterTests
    {
        [Fact]
        public void DeviceTimeShowsWithoutItsFlagsAndTheFlagsBecomeWarnings()
        {
            var flagged = new CliqBinaryTimeDto(0xC000 | 61, 5);

            Assert.Equal("01:01:05", CliqTimeWithFlagsEntityConverter.Create().Convert(flagged).Value);
            var warnings = AuditFieldConverter.GetWarnings(flagged);
            Assert.True(warnings.HasValue);
            Assert.Contains("Device time is not set", warnings.ValueOr(""));
            Assert.Contains("Device quartz failure", warnings.ValueOr(""));
            Assert.False(AuditFieldConverter.GetWarnings(new CliqBinaryTimeDto(61, 5)).HasValue);
        }

        [Fact]
        public void SpansConvertLittleEndianAndRejectOtherLengths()
        {
            Assert.Equal(0x030201, new byte[] { 1, 2, 3 }.AsSpan().ConvertToInt());
            Assert.Equal((ushort)0x0201, new byte[] { 1, 2 }.AsSpan().ConvertToUnsignedShort());
            Assert.Throws<ArgumentException>(() => new byte[] { 1, 2, 3 }.AsSpan().ConvertToUnsignedShort());
        }

        [Fact]
        public void ALocksFlavourCodeWithItsTopBitSetShowsTheFlagsSet()
        {
            short fCode = CLIQAPIConversions.CLIQAPIFCodeToByte(CLIQAPIFCode.Lock);
            var version = new RequestVersionEntity(fCode, 12, unchecked((short)0x8009), 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            Assert.Equal("IL12N", FlavorCodeEntityConverter.Create().Convert(version).Comment.ValueOr(""));
        }
    }
}
