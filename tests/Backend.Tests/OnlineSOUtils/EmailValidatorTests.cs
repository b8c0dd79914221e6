using OnlineSOUtils.Utils;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class EmailValidatorTests
    {
        [Theory]
        [InlineData("john.doe@mail.example.com", true)]
        [InlineData("ops@[192.168.1.20]", true)]
        [InlineData("ops@[fe80::]", true)]
        [InlineData("john@localhost", false)]
        [InlineData("john@-bad.example.com", false)]
        [InlineData("john@example.c0m", false)]
        [InlineData("john.example.com", false)]
        [InlineData("john@example.com.", false)]
        public void ChecksTheUserAndTheDomain(string email, bool valid)
        {
            Assert.Equal(valid, EmailValidator.getInstance().isValid(email));
        }

        [Fact]
        public void LocalInstanceAcceptsAHostWithoutTopLevelDomain()
        {
            Assert.True(EmailValidator.getInstance(true).isValid("john@localhost"));
        }
    }
}
