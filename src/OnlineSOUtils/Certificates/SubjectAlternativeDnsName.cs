/*
 * Reads DNS names from a certificate's subject alternative name extension. The extension's raw
 * bytes are parsed as a BER sequence, and its dNSName children are decoded to strings. A missing
 * extension or unparsable data gives an empty sequence instead of an error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using OnlineSOUtils.BerParsing;
using OnlineSOUtils.Logging;
using Optional;
using Optional.Collections;

namespace OnlineSOUtils.Certificates
{
    public class SubjectAlternativeDnsName
    {
        /// <summary>
        /// Well-known object identifier of the X.509 subjectAltName extension.
        /// </summary>
        private const string SubjectAlternativeNameOid = "2.5.29.17";
        private readonly IBerElementParser _parser;
        private readonly ILogger _logger;

        public SubjectAlternativeDnsName(ILogger logger, IBerElementParser parser)
        {
            _logger = logger;
            _parser = parser;
        }

        public IEnumerable<string> GetDnsNames(IEnumerable<X509Extension> extensions)
        {
            return extensions
                .SingleOrNone(e => e.Oid.Value == SubjectAlternativeNameOid)
                .Map(ExtractDnsNames)
                .ValueOr(Enumerable.Empty<string>());
        }

        private IEnumerable<string> ExtractDnsNames(X509Extension subjectAlternativeNameExtension)
        {
            var maybeParsed = _parser.Parse(subjectAlternativeNameExtension.RawData);
            // The top element must be a sequence; any other kind becomes None and is logged below.
            var maybeCast = maybeParsed.FlatMap(e => (e as SequenceBerElementDto).SomeNotNull());
            
            return maybeCast.Match(
                s => s.Elements
                    .OfType<DnsNameBerElementDto>()
                    .Select(d => d.DnsName), 
                () =>
                {
                    _logger.Log("Could not parse Subject Alternative Name.");
                    return Enumerable.Empty<string>();
                });
        }
    }
}
