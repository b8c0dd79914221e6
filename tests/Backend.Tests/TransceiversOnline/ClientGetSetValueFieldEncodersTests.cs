using CustomExceptions.Online.Validation.GetFieldValues;
using Interfaces.Entities.Misc;
using Moq;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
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

        [Fact]
        public void PlainTextIsShownAsItIs()
        {
            Assert.Equal("Front doors", ClientKeyGroupsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize((int)KeyGroupField.Description, "Front doors"));
            Assert.Equal("Acme", ClientInstallationsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize((int)InstallationField.Company, "Acme"));
        }
    }
}
