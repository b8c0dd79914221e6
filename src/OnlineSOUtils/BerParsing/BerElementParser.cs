/*
 * Parses one BER element by dispatching on its first byte. A fixed tag table picks a creator, the
 * content extractor cuts out the content, and the creator builds the DTO. The sequence creator
 * passes this parser back in, so nested elements recurse through Parse. Unrecognised tags fall
 * back to a creator that records only the size.
 */
using System.Collections.Generic;
using OnlineSOUtils.Logging;
using Optional;
using Optional.Collections;

namespace OnlineSOUtils.BerParsing
{
    public class BerElementParser : IBerElementParser
    {
        private const byte SequenceTag = 0x30;
        private const byte ContextSpecificTag = 0x80;
        private const byte DnsNameChoiceTag = 0x02;
        /// <summary>
        /// 0x80 plus choice number 2 gives 0x82, the primitive context-specific tag that X.509
        /// GeneralName uses for dNSName.
        /// </summary>
        private const byte DnsNameTag = ContextSpecificTag + DnsNameChoiceTag;

        private readonly BerElementCreator _defaultCreator;
        private readonly IReadOnlyDictionary<byte, BerElementCreator> _creators;
        private readonly ILogger _logger;
        private readonly IBerContentExtractor _contentExtractor;

        public BerElementParser(ILogger logger, IBerContentExtractor contentExtractor, IBerElementFactory elementFactory)
        {
            _logger = logger;
            _contentExtractor = contentExtractor;
            _defaultCreator = c => elementFactory.CreateUnknown(c);
            _creators = new Dictionary<byte, BerElementCreator>
            {
                {SequenceTag, c => elementFactory.CreateSequence(c, this)},
                {DnsNameTag, c => elementFactory.CreateDnsName(c)},
            };
        }

        public Option<BerElementDto> Parse(IReadOnlyCollection<byte> elementBytes)
        {
            return elementBytes
                .FirstOrNone()
                .Map(t => _creators.GetValueOrNone(t).ValueOr(_defaultCreator))
                .Match(c => Create(c, elementBytes), () =>
                {
                    _logger.Log("Expected to find BER element tag, but not found.");
                    return Option.None<BerElementDto>();
                });
        }

        private Option<BerElementDto> Create(BerElementCreator creator, IReadOnlyCollection<byte> elementBytes)
        {
            return _contentExtractor
                .ExtractContent(elementBytes)
                .Map(c => creator(c))
                .ValueOr(() =>
                {
                    _logger.Log("There was an error while creating BER element.");
                    return Option.None<BerElementDto>();
                });
        }
    }
}
