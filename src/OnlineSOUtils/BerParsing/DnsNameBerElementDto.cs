/*
 * Builds a DNS name element by decoding all content bytes as ASCII. With Encoding.ASCII, a byte
 * above 0x7F decodes to a question mark instead of failing.
 */
using System.Linq;
using System.Text;
using Optional;

namespace OnlineSOUtils.BerParsing
{
    public class DnsNameBerElementDto : BerElementDto
    {
        public static Option<BerElementDto> Create(BerElementContent content)
        {
            var chars = content.ContentBytes.ToArray();
            var dnsName = Encoding.ASCII.GetString(chars, 0, content.ContentBytes.Count);
            return Option.Some((BerElementDto) new DnsNameBerElementDto(content.ElementSize, dnsName));
        }

        public DnsNameBerElementDto(int length, string dnsName) : base(length)
        {
            DnsName = dnsName;
        }

        public string DnsName { get; }
    }
}
