using System.ServiceModel;
using CustomExceptions.Entities.Users;
using CustomExceptions.General;
using CustomExceptions.Online.Validation.DataTypes;
using CustomExceptions.Online.ExternalSecurityProviders;
using OnlineErrorManager;
using OnlineSOs.Faults;
using Xunit;

namespace Backend.Tests.OnlineErrors
{
    public class ErrorCodesTests
    {
        [Fact]
        public void ServiceFaultCodeAndParameterComeBackAsTheSameException()
        {
            var fault = Assert.Throws<FaultException<HeimdalServicesFault>>(() => FaultGenerator.ThrowHeimdalServicesFault(new UserNotFoundException()));
            Assert.Equal((int)OnlineErrorCodesUsersManagerType.NotFound, fault.Detail.FaultCode);
            Assert.Throws<UserNotFoundException>(() => ErrorCodesToExceptionsGenerator.ErrorCodeToException(fault.Detail.FaultCode, fault.Detail.FaultParameter));

            fault = Assert.Throws<FaultException<HeimdalServicesFault>>(() => FaultGenerator.ThrowHeimdalServicesFault(new OnlineValidationDataTypesByteArrayLengthNotValidException(16)));
            var back = Assert.Throws<OnlineValidationDataTypesByteArrayLengthNotValidException>(() => ErrorCodesToExceptionsGenerator.ErrorCodeToException(fault.Detail.FaultCode, fault.Detail.FaultParameter));
            Assert.Equal(16, back.MaxLength);
        }

        [Fact]
        public void OnlyTheOKCodeReturnsAndAnUnknownCodeKeepsItsNumber()
        {
            ErrorCodesToExceptionsGenerator.ErrorCodeToException((int)OnlineErrorCodesCore.OK);

            Assert.Equal(99999, Assert.Throws<UnknownException>(() => ErrorCodesToExceptionsGenerator.ErrorCodeToException(99999)).FaultCode);
        }

        [Fact]
        public void ProviderCodesBecomeEncryptDecryptOrUnknownProviderErrors()
        {
            ErrorCodesToExceptionsGenerator.ExternalSecurityProviderErrorCodeToException((int)OnlineErrorCodesOnlineExternalSecurityProviders.NotApplicable);

            Assert.Equal(575, Assert.Throws<OnlineExternalSecurityProviderDecryptException>(() => ErrorCodesToExceptionsGenerator.ExternalSecurityProviderErrorCodeToException(575)).ErrorCode);
            Assert.Throws<OnlineExternalSecurityProviderEncryptException>(() => ErrorCodesToExceptionsGenerator.ExternalSecurityProviderErrorCodeToException((int)OnlineErrorCodesOnlineExternalSecurityProviders.KmsServiceTimeout));
            Assert.Throws<OnlineExternalSecurityProviderUnknownException>(() => ErrorCodesToExceptionsGenerator.ExternalSecurityProviderErrorCodeToException(1));
        }
    }
}
