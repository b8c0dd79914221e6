using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using OnlineSOUtils.BerParsing;
using OnlineSOUtils.Certificates;
using OnlineSOUtils.Logging;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class SubjectAlternativeDnsNameTests
    {
        private readonly List<string> _log = new List<string>();

        private IEnumerable<string> DnsNames(params byte[] rawData)
        {
            // Joined as the certificate validation callback joins them.
            var logger = new DelegateLogger(_log.Add);
            var parser = new BerElementParser(logger, new BerContentExtractor(logger), new BerElementFactory());
            var extension = new X509Extension("2.5.29.17", rawData, false);
            return new SubjectAlternativeDnsName(logger, parser).GetDnsNames(new[] { extension }).ToList();
        }

        private static byte[] Element(byte tag, byte[] content) =>
            new[] { tag, (byte)content.Length }.Concat(content).ToArray();

        [Fact]
        public void ReadsTheDnsNamesAndSkipsOtherGeneralNames()
        {
            var dns1 = Element(0x82, Encoding.ASCII.GetBytes("server.local"));
            var ip = Element(0x87, new byte[] { 127, 0, 0, 1 });
            var dns2 = Element(0x82, Encoding.ASCII.GetBytes("backup.local"));

            var names = DnsNames(Element(0x30, dns1.Concat(ip).Concat(dns2).ToArray()));

            Assert.Equal(new[] { "server.local", "backup.local" }, names);
        }

        [Fact]
        public void MalformedOrMissingExtensionGivesNoNames()
        {
            // The sequence says 10 bytes but holds 4.
            Assert.Empty(DnsNames(0x30, 0x0A, 0x82, 0x02, 0x61, 0x62));
            Assert.NotEmpty(_log);

            var logger = new NullLogger();
            var parser = new BerElementParser(logger, new BerContentExtractor(logger), new BerElementFactory());
            Assert.Empty(new SubjectAlternativeDnsName(logger, parser).GetDnsNames(new X509Extension[0]));
        }
    }
}
