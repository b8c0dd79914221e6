using Conversions.RemotePDs;
using Types.Entities.CLIQ;
using Xunit;

namespace Backend.Tests.Conversions
{
    public class RemotePDListConversionsTests
    {
        [Fact]
        public void ADeviceTypeMadeAListItemTypeComesBack()
        {
            Assert.Equal(RemotePDType.Wall, RemotePDListConversions.RemotePDListItemTypeToRemotePDType(RemotePDListConversions.RemotePDTypeToRemotePDListItemType(RemotePDType.Wall)));
            Assert.Equal(RemotePDType.Mobile, RemotePDListConversions.RemotePDListItemTypeToRemotePDType(RemotePDListConversions.RemotePDTypeToRemotePDListItemType(RemotePDType.Mobile)));
        }
    }
}
