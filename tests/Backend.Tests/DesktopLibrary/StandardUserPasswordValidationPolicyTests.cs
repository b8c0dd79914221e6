using CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy;
using DesktopLibrary.Security;
using OnlineSOs.Misc;
using Xunit;

namespace Backend.Tests.DesktopLibrary
{
    public class StandardUserPasswordValidationPolicyTests
    {
        private static void Validate(string password) =>
            new StandardUserPasswordValidationPolicy().ValidateUserPassword(ProtectedString.From(password));

        [Fact]
        public void AcceptsMixedPasswordsAndNamesEachBrokenRule()
        {
            Validate("abC123");

            Assert.Throws<UserPasswordValidationPolicyInvalidLengthException>(() => Validate("aB1"));
            Assert.Throws<UserPasswordValidationPolicyInvalidCharacterException>(() => Validate("abc12-X"));
            // The uppercase set leaves out O, so it counts as an invalid character.
            Assert.Throws<UserPasswordValidationPolicyInvalidCharacterException>(() => Validate("abc12O"));
            Assert.Throws<UserPasswordValidationPolicyRequestedCharactersMissingException>(() => Validate("abcdef1"));
            Assert.Throws<UserPasswordValidationPolicyRequestedCharactersMissingException>(() => Validate("abcDEFg"));
        }
    }
}
