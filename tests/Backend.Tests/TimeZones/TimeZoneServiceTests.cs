using System.Linq;
using TimeZones;
using TimeZoneService;
using Xunit;

namespace Backend.Tests.TimeZones
{
    public class TimeZoneServiceTests
    {
        [Fact]
        public void AnEtcZoneIsGivenWithThePosixSignAndATrailingZAndReadBack()
        {
            var formatter = new IanaTimeZoneFormatter();

            Assert.Equal("Etc/GMT-5Z", formatter.Format(TimeZoneName.Etc_GMTPlus5));
            Assert.Equal(TimeZoneName.Etc_GMTPlus5, formatter.Format("Etc/GMT-5Z"));
            Assert.Equal("America/Port-au-Prince", formatter.Format(TimeZoneName.America_Port_au_Prince));
            Assert.Equal(TimeZoneName.America_Argentina_Buenos_Aires, formatter.Format("America/Argentina/Buenos_Aires"));
            Assert.All(TimeZonesExtension.TimeZones, zone => Assert.Equal(zone, formatter.Format(formatter.Format(zone))));
        }

        [Fact]
        public void TheServiceAcceptsOnlyTheNamesItListsAndTreesThemByArea()
        {
            var service = new TimeZoneServices.TimeZoneService.TimeZoneService(null, new IanaTimeZoneFormatter());

            Assert.True(service.CheckTimeZone("Europe/Stockholm"));
            Assert.True(service.CheckTimeZone("Etc/GMT+1Z"));
            Assert.False(service.CheckTimeZone("Etc/GMT+1"));
            service.BuildTimeZones();
            var america = service.TimeZoneItems.Items.Single(i => i.Name == "America");
            var salta = america.Children.Cast<Interfaces.Entities.Misc.IIANATimeZoneItem>().Single(i => i.Name == "America/Argentina")
                .Children.Cast<Interfaces.Entities.Misc.IIANATimeZoneItem>().Single(i => i.TreeViewItemName == "Salta");
            Assert.Equal("America/Argentina/Salta", salta.Name);
            Assert.Equal("America", service.GetTopParent(salta));
        }
    }
}
