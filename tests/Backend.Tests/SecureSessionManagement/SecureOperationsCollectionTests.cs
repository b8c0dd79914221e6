using System;
using System.Threading;
using Moq;
using OnlineMisc.Logging;
using OnlineSOs.Enumerations.SecureServer;
using Optional;
using SecureSessionManagement.OperationContextManager;
using Xunit;

namespace Backend.Tests.SecureSessionManagement
{
    public class SecureOperationsCollectionTests
    {
        [Fact]
        public void OperationIsFoundOnlyWithinItsSessionAndUntilItExpires()
        {
            var traces = new Mock<IAuditEventTraces>();
            var operations = new ExpirableDictionary(TimeSpan.FromMinutes(5), traces.Object);
            var session = new SecureOperationsCollection("token-a".Some(), operations);
            var otherSession = new SecureOperationsCollection("token-b".Some(), operations);

            var context = session.AddOperationContext(default(MulticommandOperation), null, true, "data");

            Assert.Equal(context.Some(), session.GetSecureOperationContext(context.Id));
            Assert.Equal("data", context.GetContextData<string>());
            Assert.True(context.ShortAuthenticationInProgress);
            Assert.False(context.PinCodeAuthenticationInProgress);
            Assert.False(otherSession.GetSecureOperationContext(context.Id).HasValue);

            // One that lives 200 ms (checked apart, so a busy machine cannot expire it before it is
            // looked up above); its expiry timer may fire late: wait for it up to ten seconds.
            var shortLived = new SecureOperationsCollection("token-a".Some(), new ExpirableDictionary(TimeSpan.FromMilliseconds(200), traces.Object));
            var expiring = shortLived.AddOperationContext(default(MulticommandOperation), null, true, "data");
            Assert.True(SpinWait.SpinUntil(() => !shortLived.GetSecureOperationContext(expiring.Id).HasValue, 10000));
            traces.Verify(t => t.TraceErrorMessage(It.IsAny<string>()), Times.Exactly(2));
        }

        [Fact]
        public void DeletedOperationIsGone()
        {
            var operations = new ExpirableDictionary(TimeSpan.FromMinutes(5), Mock.Of<IAuditEventTraces>());
            var session = new SecureOperationsCollection(Option.None<string>(), operations);
            var context = session.AddOperationContext(default(MulticommandOperation), null, false, true, null);
            Assert.True(context.PinCodeAuthenticationInProgress);

            session.Delete(context.Id);
            session.Delete(context.Id);

            Assert.False(session.GetSecureOperationContext(context.Id).HasValue);
        }
    }
}
