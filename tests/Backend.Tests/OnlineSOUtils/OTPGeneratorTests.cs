using System.Linq;
using CustomExceptions.OneTimePasswords;
using OnlineSOUtils.Utils;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class OTPGeneratorTests
    {
        [Fact]
        public void PasswordHasTheLengthAndOnlyTheAllowedClasses()
        {
            var password = OTPGenerator.ConvertPasswordToString(OTPGenerator.GeneratePassword(40, false, false, true, false));

            Assert.Equal(40, password.Length);
            Assert.True(password.All(char.IsDigit));
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(201, true)]
        [InlineData(8, false)]
        public void RejectsBadLengthOrNoCharacterClass(int length, bool anyClass)
        {
            Assert.Throws<OneTimePasswordCannotBeGeneratedException>(
                () => OTPGenerator.GeneratePassword(length, anyClass, false, false, false));
        }
    }
}
