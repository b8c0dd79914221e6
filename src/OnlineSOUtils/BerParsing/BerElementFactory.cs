/*
 * Forwards each element kind to the matching Create method. The sequence path also receives the
 * parser, so child elements are parsed with the same tag table.
 */
using Optional;

namespace OnlineSOUtils.BerParsing
{
    public class BerElementFactory : IBerElementFactory
    {
        public Option<BerElementDto> CreateSequence(BerElementContent content, IBerElementParser childElementParser)
        {
            return SequenceBerElementDto.Create(content, childElementParser);
        }

        public Option<BerElementDto> CreateDnsName(BerElementContent content)
        {
            return DnsNameBerElementDto.Create(content);
        }

        public Option<BerElementDto> CreateUnknown(BerElementContent content)
        {
            return BerElementDto.Create(content);
        }
    }
}
