using System.Runtime.Serialization;
using System.Text;
using OnlineSOUtils.RestoreRequestSerializer;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class RestoreRequestContextDataSerializerTests
    {
        [Fact]
        public void ContextDataGoesToXmlBytesAndBack()
        {
            byte[] bytes = SecureServerRestoreRequestContextDataSerializer.SerializeSecureServerRestoreRequestContextData(new SecureServerRestoreRequestContextData());

            Assert.Contains("SecureServerRestoreRequestContextData", Encoding.UTF8.GetString(bytes));
            Assert.NotNull(SecureServerRestoreRequestContextDataSerializer.DeserializeSecureServerRestoreRequestContextData(bytes));
        }

        [Fact]
        public void BytesOfAnotherContractAreRefused()
        {
            Assert.Throws<SerializationException>(() => SecureServerRestoreRequestContextDataSerializer.DeserializeSecureServerRestoreRequestContextData(Encoding.UTF8.GetBytes("<Other xmlns=\"urn:x\"/>")));
        }
    }
}
