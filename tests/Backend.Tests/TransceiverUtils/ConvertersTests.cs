using CustomExceptions.Entities.AACompanyCode;
using TransceiverUtils.Converters.AACompanyCodeConverter;
using TransceiverUtils.Converters.Systems;
using Types.General;
using Xunit;

namespace Backend.Tests.TransceiverUtils
{
    public class ConvertersTests
    {
        [Fact]
        public void CompanyCodeByteMustNameADefinedCompany()
        {
            Assert.Equal(AACompanyCode.BelderiaUS, AACompanyCodeConverter.ByteToAACompanyCode(29));
            Assert.Throws<AACompanyCodeNotValidException>(() => AACompanyCodeConverter.ByteToAACompanyCode(0x50));
        }

        [Fact]
        public void SystemLockingsKeepOnlyTheFourSystemFlags()
        {
            // 0x2A: Programmed (2), Manually (8) and the entity-only bit 32, which is dropped.
            var lockings = SystemLockingsConverter.FlagsToLockings(0x2A);

            Assert.True(lockings.Programmed && lockings.Manually);
            Assert.False(lockings.Calculated || lockings.Exported);
            Assert.Equal(0x0A, SystemLockingsConverter.LockingsToFlags(lockings));
        }
    }
}
