/*
 * Contract for building DTOs per element kind; sequences receive the parser to use for their
 * children.
 */
using Optional;

namespace OnlineSOUtils.BerParsing
{
    public interface IBerElementFactory
    {
        Option<BerElementDto> CreateSequence(BerElementContent content, IBerElementParser childElementParser);
        Option<BerElementDto> CreateDnsName(BerElementContent content);
        Option<BerElementDto> CreateUnknown(BerElementContent content);
    }
}
