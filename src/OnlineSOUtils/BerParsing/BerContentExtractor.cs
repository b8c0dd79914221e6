/*
 * Splits a BER element into header and content. The second byte is read as a short-form length and
 * checked against the bytes actually present, then the content is handed back lazily together with
 * the total element size. Only single-byte lengths are accepted. Each failure is logged and
 * returned as None, not thrown.
 */
using System.Collections.Generic;
using System.Linq;
using OnlineSOUtils.Logging;
using Optional;
using Optional.Collections;

namespace OnlineSOUtils.BerParsing
{
    public class BerContentExtractor : IBerContentExtractor
    {
        /// <summary>
        /// BER short-form lengths fit in seven bits, so a length byte above 127 marks the long or
        /// indefinite form, which this extractor rejects.
        /// </summary>
        private const byte OneByteLengthLimit = 127;
        private readonly ILogger _logger;

        public BerContentExtractor(ILogger logger)
        {
            _logger = logger;
        }

        public Option<BerElementContent> ExtractContent(IReadOnlyCollection<byte> elementBytes)
        {
            // Byte 0 is the tag, so the length is the second byte, and a collection of fewer than
            // two bytes yields None.
            return elementBytes.Skip(1).FirstOrNone().Match(
                l => CreateContent(l, elementBytes),
                () =>
                {
                    _logger.Log("Expected to find BER element length, but not found.");
                    return Option.None<BerElementContent>();
                });
        }

        private Option<BerElementContent> CreateContent(byte length, IReadOnlyCollection<byte> elementBytes)
        {
            if (length > OneByteLengthLimit)
            {
                _logger.Log($"Length > {OneByteLengthLimit} bytes is not supported in BER element.");
                return Option.None<BerElementContent>();
            }

            // Bytes beyond the declared length are allowed and ignored, so a buffer can hold
            // several consecutive elements. For example, seven bytes with length 3 give content
            // bytes 2 to 4 and size 5.
            if (elementBytes.Count - 2 < length)
            {
                _logger.Log("Actual BER element length is smaller than provided element length.");
                return Option.None<BerElementContent>();
            }

            var wrapper = new EnumerableWrapper(elementBytes.Skip(2).Take(length), length);
            // The size adds the two header bytes, so it is at most 129 and fits in a byte.
            return Option.Some(new BerElementContent((byte) (length + 2), wrapper));
        }
    }

    /// <summary>
    /// Gives a lazy sequence a known Count so it can be passed as IReadOnlyCollection without being
    /// copied. The caller must supply a count equal to what the sequence yields, because nothing
    /// checks it.
    /// </summary>
    internal class EnumerableWrapper : IReadOnlyCollection<byte>
    {
        private readonly IEnumerable<byte> _inner;

        public EnumerableWrapper(IEnumerable<byte> inner, int count)
        {
            _inner = inner;
            Count = count;
        }

        public IEnumerator<byte> GetEnumerator()
        {
            return _inner.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Count { get; }
    }
}
