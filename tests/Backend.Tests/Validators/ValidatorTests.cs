using Validators;
using Validators.SystemIdCards;
using Xunit;

namespace Backend.Tests.Validators
{
    public class ValidatorTests
    {
        [Fact]
        public void CymenexMustBeNonBlankAsciiOfAtMostFifteenChars()
        {
            var validator = new CymenexValidator();

            Assert.True(validator.IsValid("ABCDEFGHIJ12345"));
            Assert.False(validator.IsValid("ABCDEFGHIJ123456"));
            Assert.False(validator.IsValid("ABCÑ"));
            Assert.False(validator.IsValid("  "));
            Assert.False(validator.IsValid(null));
        }

        [Fact]
        public void SystemIdCardMustBeNonBlankOfAtMostHundredChars()
        {
            var validator = new SystemIdCardValidator();

            Assert.True(validator.IsValid(new string('7', 100)));
            Assert.False(validator.IsValid(new string('7', 101)));
            Assert.False(validator.IsValid(""));
        }
    }
}
