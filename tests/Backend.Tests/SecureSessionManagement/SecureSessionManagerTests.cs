using CLIQAPIUtils.DataProtection;
using CustomExceptions.Online.SecureServer.SecureServerSessions;
using SecureSessionManagement.SecureSession;
using SecureSessionManagement.SessionManager;
using Xunit;

namespace Backend.Tests.SecureSessionManagement
{
    [Collection("SecureSessions")]
    public class SecureSessionManagerTests
    {
        private static CLIQAPIProtectedBytes Key(byte b) => new CLIQAPIProtectedBytes(new[] { b });

        [Fact]
        public void SessionIsKeyedByTheTokenKeySignatureAndReplacedByANewOne()
        {
            var tokenKey = new SecureSessionTokenKeyInformation(5, 12, 300);
            SecureSessionManager.AddSecureSession(tokenKey, Key(1), Key(2));
            SecureSessionManager.AddSecureSession(SecureSessionTokenKeyInformation.Parse("5.12.300"), Key(3), Key(4));

            var session = SecureSessionManager.GetSecureSession(new SecureSessionTokenKeyInformation(5, 12, 300));
            Assert.Equal(new byte[] { 3 }, session.SessionKey2.GetData());
            Assert.False(SecureSessionManager.ExistsSecureSession(new SecureSessionTokenKeyInformation(5, 12, 301)));

            SecureSessionManager.DeleteSecureSession("5.12.300");
            Assert.Throws<OnlineSecureServerSessionsSessionNotFoundException>(() => SecureSessionManager.GetSecureSession(tokenKey));
            Assert.Throws<OnlineSecureServerSessionsSessionNotFoundException>(() => SecureSessionManager.DeleteSecureSession(tokenKey));
        }

        [Fact]
        public void SignatureParsing()
        {
            Assert.Equal("1.2.3", SecureSessionTokenKeyInformation.Parse("1..2.3").GetSignature());
            Assert.Equal(4464, SecureSessionTokenKeyInformation.Parse("1.70000.3").Group);
            Assert.Throws<OnlineSecureServerSessionsTokenKeyParseException>(() => SecureSessionTokenKeyInformation.Parse("1.2"));
        }
    }
}
