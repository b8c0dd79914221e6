/*
 * Contract for parsing the single element at the start of a byte collection.
 */
using System.Collections.Generic;
using Optional;

namespace OnlineSOUtils.BerParsing
{
    public interface IBerElementParser
    {
        Option<BerElementDto> Parse(IReadOnlyCollection<byte> elementBytes);
    }
}
