using CustomExceptions.CLIQ.General;
using CustomExceptions.Entities.AACompanyCode;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.General;
using OnlineSOUtils.Conversions;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class GeneralCLIQSOConversionsTests
    {
        [Fact]
        public void FValueCodesTravelAsTheirBytes()
        {
            Assert.Equal(0x61, GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(CLIQFCodeSO.EClockDefaultTimezone));
            Assert.Equal(CLIQFCodeSO.EClockDefaultTimezone, GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(0x61));
            // 0x00, 0xFE and 0xFF all read as no value, which is written back as 0xFF.
            Assert.Equal(CLIQFCodeSO.NoFValue, GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(0x00));
            Assert.Equal(0xFF, GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(CLIQFCodeSO.NoFValue));
            Assert.Throws<CLIQFCodeNotValidException>(() => GeneralCLIQSOConversions.ByteValueToCLIQFCodeSO(0x50));
        }

        [Fact]
        public void UnknownCompanyByteThrowsOrFallsBackToUnknown()
        {
            Assert.Equal(AACompanyCodeSO.Belderia, GeneralCLIQSOConversions.ByteToAACompanyCodeSO(0x02));
            Assert.Throws<AACompanyCodeNotValidException>(() => GeneralCLIQSOConversions.ByteToAACompanyCodeSO(0x40));
            Assert.Equal(AACompanyCodeSO.Unknown, GeneralCLIQSOConversions.ByteToAACompanyCodeSO(0x40, false));
        }
    }
}
