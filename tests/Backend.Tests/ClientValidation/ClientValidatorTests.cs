using ClientValidation;
using CustomExceptions.Online.Validation.Tokens;
using Xunit;

namespace Backend.Tests.ClientValidation
{
    public class ClientValidatorTests
    {
        [Fact]
        public void OnlyATokenOfEightyEightCharsPasses()
        {
            ClientValidator.ValidateSecurityToken(new string('a', 88));

            Assert.Throws<OnlineValidationTokenNotValidException>(() => ClientValidator.ValidateSecurityToken(new string('a', 87)));
            Assert.Throws<OnlineValidationTokenNotValidException>(() => ClientValidator.ValidateSecurityToken((string)null));
        }
    }
}
