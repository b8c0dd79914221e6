using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Enumerations.UserAuthentication;
using SecureSessionManagement;
using SecureSessionManagement.OperationContextManager;
using SecureSessionManagement.SecureOperationContexts;
using SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses;
using Xunit;

namespace Backend.Tests.SecureSessionManagement
{
    public class MulticommandDataEncodersTests
    {
        [Fact]
        public void LoginDataIsReadBackAsWritten()
        {
            var data = MulticommandClientDataEncoder.EncodeLogin("access", "refresh", "ann", UserAuthenticatedModeSO.PaperKeys);

            var login = MulticommandClientDataEncoder.DecodeLogin(data);

            Assert.Equal("access", login.AccessToken);
            Assert.Equal("refresh", login.RefreshToken);
            Assert.Equal("ann", login.Username);
            Assert.Equal(UserAuthenticatedModeSO.PaperKeys, login.UserAuthenticatedMode);
        }

        [Fact]
        public void ADeletedKeysContextKeepsItsPreviousState()
        {
            var contextData = new OperationContextDataDeleteAAKey(12, 2, 3, 4, 5) { PreviousAAKeyState = 7 };
            var context = new SecureOperationContext(MulticommandOperation.DeleteAAKey, null, false, false, contextData);

            var decoded = SecureServerSecureOperationDataEncoder.DecodeDeleteAAKey(SecureServerSecureOperationDataEncoder.EncodeData(context));

            Assert.Equal(12, decoded.IDAAKey);
            Assert.Equal(7, decoded.AAKeyPreviousSecureStat);
        }
    }
}
