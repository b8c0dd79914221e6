using CustomExceptions.Online.Validation.GetFieldValues;
using Interfaces.Entities.Misc;
using Moq;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    public class ClientGetSetValueFieldEncodersTests
    {
        [Fact]
        public void PhoneCodeIsSentAsItsCountryCode()
        {
            var field = (int)GetFieldValueFieldsIDs.InternationalPhoneCode;
            var code = Mock.Of<IInternationalPhoneCode>(c => c.CountryISOCode == "ES");
            Assert.Equal("ES", ClientCustomersGetSetValueFieldEncoderDecoder.EncodeValueField(field, code));
            Assert.Equal("FR", ClientCustomersGetSetValueFieldEncoderDecoder.EncodeValueField(field, "FR"));
        }

        [Fact]
        public void WrongValueOrUnknownFieldIsAnEncodingError()
        {
            var field = (int)ClientCKeysGetFieldValueFieldsIDs.BlockWhenAttachedToAnotherComputer;
            Assert.Throws<OnlineValidationGetFieldValueEncodingException>(() => ClientCKeysGetSetValueFieldEncoderDecoder.EncodeValueField(field, "yes"));
            Assert.Throws<OnlineValidationGetFieldValueEncodingException>(() => ClientRemotePDsGetSetValueFieldEncoderDecoder.EncodeValueField(999, "x"));
        }
    }
}
