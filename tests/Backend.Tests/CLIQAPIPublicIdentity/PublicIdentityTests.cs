using CLIQAPI.PublicIdentity;
using CLIQAPI.Types.General;
using Xunit;

namespace Backend.Tests.CLIQAPIPublicIdentity
{
    public class PublicIdentityTests
    {
        [Fact]
        public void IdentityIsAppendedInWireOrder()
        {
            var data = new byte[] { 0x99 };
            new ResolvingPublicIdentity(new LambdaResolver(() => CLIQAPIAACompany.Tesa, () => CLIQAPIFCode.Key, () => "AB")).AddTo(ref data);

            Assert.Equal(new byte[] { 0x99, 19, (byte)'A', (byte)'B', 9, 0xFF, 0xFF, 0x01, 0x00 }, data);
        }
    }
}
