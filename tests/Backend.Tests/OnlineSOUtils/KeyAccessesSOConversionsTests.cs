using CustomExceptions.Entities.KeyAccesses;
using OnlineSOs.Enumerations.KeyAccesses;
using OnlineSOUtils.Conversions;
using Types.Accesses;
using Types.UI;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class KeyAccessesSOConversionsTests
    {
        [Fact]
        public void KeyTypeTravelsAsTheModelCode()
        {
            foreach (var type in new[] { KeyTypeAccessesSO.Normal, KeyTypeAccessesSO.Over, KeyTypeAccessesSO.Invite })
                Assert.Equal(type, KeyAccessesSOConversions.ByteToKeyTypeAccessesSO(KeyAccessesSOConversions.KeyTypeAccessesSOToByte(type)));

            Assert.Equal((byte)KeyAccessesKeyType.Over, KeyAccessesSOConversions.KeyTypeAccessesSOToByte(KeyTypeAccessesSO.Over));
            Assert.Throws<KeyAccessesKeyTypeNotValidException>(() => KeyAccessesSOConversions.KeyTypeAccessesSOToByte(KeyTypeAccessesSO.KeyGroup));
        }

        [Fact]
        public void BothListModesAreReadBackFromTheirByte()
        {
            Assert.Equal(KeyAccessesModeSO.LocalList,
                KeyAccessesSOConversions.ByteToKeyAccessesModeSO(KeyAccessesSOConversions.KeyAccessesModeSOToByte(KeyAccessesModeSO.LocalList)));
            Assert.Equal(KeyAccessesModeSO.MasterList,
                KeyAccessesSOConversions.ByteToKeyAccessesModeSO(KeyAccessesSOConversions.KeyAccessesModeSOToByte(KeyAccessesModeSO.MasterList)));
            Assert.Equal(KeyAccessNodeStatusSO.Closed, KeyAccessesSOConversions.ListNodeStateToKeyAccessNodeStatusSO((ListNodeState)99));
        }
    }
}
