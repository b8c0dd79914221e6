/*
 * Parses a sequence's content as consecutive child elements. It steps forward by each child's
 * reported size until no bytes remain and keeps the children in order.
 */
using System.Collections.Generic;
using System.Linq;
using Optional;
using Optional.Unsafe;

namespace OnlineSOUtils.BerParsing
{
    public class SequenceBerElementDto : BerElementDto
    {
        public static Option<BerElementDto> Create(BerElementContent content, IBerElementParser childElementParser)
        {
            var elements = new List<BerElementDto>();
            var remainingBytes = content.ContentBytes;
            // The loop runs at least once, so empty content fails on the missing tag and the whole
            // sequence becomes None. A failing child likewise discards every child parsed so far.
            do
            {
                var maybeElement = childElementParser.Parse(remainingBytes);
                if (!maybeElement.HasValue)
                {
                    return Option.None<BerElementDto>();
                }

                var element = maybeElement.ValueOrFailure();
                elements.Add(element);
                var newCount = remainingBytes.Count - element.Length;
                // For example, 7 content bytes holding children of size 4 and 3 leave 3 bytes and
                // then 0, which ends the loop.
                remainingBytes = new EnumerableWrapper(remainingBytes.Skip(element.Length), newCount);
            } while (remainingBytes.Any());

            return Option.Some((BerElementDto) new SequenceBerElementDto(content.ElementSize, elements));
        }

        public SequenceBerElementDto(int length, IEnumerable<BerElementDto> elements) : base(length)
        {
            Elements = elements;
        }

        public IEnumerable<BerElementDto> Elements { get; }
    }
}
