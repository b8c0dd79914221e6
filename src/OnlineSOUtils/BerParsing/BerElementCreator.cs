/*
 * Signature for turning extracted content into a typed element, or None on failure.
 */
using Optional;

namespace OnlineSOUtils.BerParsing
{
    public delegate Option<BerElementDto> BerElementCreator(BerElementContent content);
}
