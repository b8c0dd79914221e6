using System;
using CustomExceptions.Services.UsersServices.UsernameValidationPolicy;
using OnlineSOUtils.Utils;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class StandardUsernameValidationPolicyTests
    {
        private static readonly StandardUsernameValidationPolicy Policy = new StandardUsernameValidationPolicy();

        [Theory]
        [InlineData("john.doe")]
        [InlineData("abcd   ")]
        [InlineData("ñandu-7@site.es")]
        public void AcceptsValidNames(string username)
        {
            Policy.ValidateUsername(username);
        }

        [Theory]
        [InlineData("   ", typeof(UsernameValidationPolicyEmptyException))]
        [InlineData(" abcd", typeof(UsernameValidationPolicyStartWithWhiteSpacesException))]
        [InlineData("abc ", typeof(UsernameValidationPolicyTooShortException))]
        [InlineData("1234", typeof(UsernameValidationPolicyInvalidCharactersException))]
        [InlineData("_abcd", typeof(UsernameValidationPolicyInvalidCharactersException))]
        [InlineData("ab cd", typeof(UsernameValidationPolicyInvalidCharactersException))]
        [InlineData("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa", typeof(UsernameValidationPolicyTooLongException))]
        public void RejectsEachBrokenRule(string username, Type expected)
        {
            Assert.Throws(expected, () => Policy.ValidateUsername(username));
        }
    }
}
