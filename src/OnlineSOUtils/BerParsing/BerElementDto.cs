/*
 * Base element type that records only the element's full size, so an element with an unrecognised
 * tag can still be skipped over.
 */
using Optional;

namespace OnlineSOUtils.BerParsing
{
    public class BerElementDto
    {
        public static Option<BerElementDto> Create(BerElementContent content)
        {
            return Option.Some(new BerElementDto(content.ElementSize));
        }

        public BerElementDto(int length)
        {
            Length = length;
        }

        public int Length { get; }
    }
}
