using CustomExceptions.Online.Validation.GetFieldValues;
using OnlineSOUtils.GetSetFieldValueEncodersDecoders;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    public class OnlineFieldEncodersTests
    {
        [Fact]
        public void ACommunicationsPasswordIsSentAsTextWhetherNumberOrText()
        {
            Assert.Equal("1234", ClientSystemsGetSetValueFieldEncoderDecoder.EncodeValueField((int)SystemField.CommunicationsPassword, 1234));
            Assert.Equal("0012", ClientSystemsGetSetValueFieldEncoderDecoder.EncodeValueField((int)SystemField.CommunicationsPassword, "0012"));
            Assert.Throws<OnlineValidationGetFieldValueEncodingException>(() => ClientSystemsGetSetValueFieldEncoderDecoder.EncodeValueField((int)SystemField.Name, 5));
        }

        [Fact]
        public void AMotorDriverFieldMustLieInItsSectionRange()
        {
            Assert.Equal("7", ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver2Field((int)MotorDriver2SectionField.LinearHallSensorAdjustmentNominalValue, 7));
            Assert.Throws<OnlineValidationGetFieldValueEncodingException>(() => ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver1Field((int)MotorDriver1SectionField.HallSensorsSupervisionMethod + 1, 7));
        }

        [Fact]
        public void KeyProgrammingToolsIsSentButNotShown()
        {
            var field = (int)ElectronicProductOptionField.KeyProgrammingTools;
            Assert.Equal("3", ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueOptionField(field, 3));
            Assert.Throws<OnlineValidationGetFieldValueEncodingException>(() => ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueOptionFieldToVisualize(field, "3"));
        }

        [Fact]
        public void TheServersDeviceFunction0311OptionDecodesBackToTheValueItEncoded()
        {
            var field = (int)global::Types.ElectronicProductOptionField.DeviceFunctionby030F0311;
            var encoded = ServerElectronicProductsGetSetFieldValueEncoderDecoder.EncodeValueOptionField(field, 30);

            Assert.Equal((short)30, ServerElectronicProductsGetSetFieldValueEncoderDecoder.DecodeValueOptionField(field, encoded));
        }
    }
}
