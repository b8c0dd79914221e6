/*
 * Contract for splitting one element's bytes into size and content, None when malformed.
 */
using System.Collections.Generic;
using Optional;

namespace OnlineSOUtils.BerParsing
{
    public interface IBerContentExtractor
    {
        Option<BerElementContent> ExtractContent(IReadOnlyCollection<byte> elementBytes);
    }
}
