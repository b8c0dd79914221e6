using DesktopLibrary.TimeZones;
using Xunit;

namespace Backend.Tests.DesktopLibrary
{
    public class IANATimeZoneTests
    {
        [Fact]
        public void NamesTheZoneAndItsCurrentOffset()
        {
            var zones = new IANATimeZone();

            Assert.Equal("(UTC +03)", zones.GetGMTFromString("Etc/GMT-3"));
            Assert.EndsWith(" Etc/GMT+5 (UTC -05)", zones.GetCompleteGMTFromString("Etc/GMT+5"));
        }
    }
}
