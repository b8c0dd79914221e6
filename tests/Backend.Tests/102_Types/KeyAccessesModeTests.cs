using TransceiverUtils.Converters.KeyAccesses;
using Types.Accesses;
using Xunit;

namespace Backend.Tests.Types
{
    public class KeyAccessesModeTests
    {
        [Fact]
        public void TheModelsDefaultModeSurvivesTheByteRoundTrip()
        {
            byte stored = KeyAccessesModeConverter.KeyAccessesModeToByte(KeyAccessesMode.Normal);

            Assert.Equal(KeyAccessesMode.Normal, KeyAccessesModeConverter.ByteToKeyAccessesMode(stored));
            Assert.Equal(KeyAccessesKeyType.Credential,
                KeyAccessesKeyTypeConverter.ByteToKeyAccessesKeyType(KeyAccessesKeyTypeConverter.KeyAccessesKeyTypeToByte(KeyAccessesKeyType.Credential)));
        }
    }
}
