using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Enumerations.UserAuthentication;
using Xunit;

namespace Backend.Tests.OnlineSOs
{
    public class AuthenticateTokenKeySubOperationTests
    {
        [Fact]
        public void SubOperationMapsToTheMulticommandOperationOfTheSameName()
        {
            // The two enums number their members differently (OpenSystem is 2 against 10).
            Assert.Equal(MulticommandOperation.OpenSystem, AuthenticateTokenKeySubOperation.OpenSystem.ToMulticommandOperation());
            Assert.Equal(MulticommandOperation.GetLockchartFragmentForExpandedGroups,
                AuthenticateTokenKeySubOperation.GetLockchartFragmentForExpandedGroups.ToMulticommandOperation());
            Assert.Equal(MulticommandOperation.None, ((AuthenticateTokenKeySubOperation)21).ToMulticommandOperation());
        }

        [Fact]
        public void OnlyTheListedSubOperationsAskForTokenKeyAuthentication()
        {
            Assert.True(AuthenticateTokenKeySubOperation.OpenSystem.ToTokenKeyAuthenticationRequired());
            Assert.True(AuthenticateTokenKeySubOperation.ImportElectronicProducts.ToTokenKeyAuthenticationRequired());
            Assert.False(AuthenticateTokenKeySubOperation.PublishSystem.ToTokenKeyAuthenticationRequired());
            Assert.False(AuthenticateTokenKeySubOperation.None.ToTokenKeyAuthenticationRequired());
        }
    }
}
