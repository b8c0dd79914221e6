using CLIQAPI.Utils.Conversions;
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPI.PublicIdentity
{
    /// <summary>
    /// Resolves identity values lazily at each AddTo call rather than at construction.
    /// </summary>
    public class ResolvingPublicIdentity : IPublicIdentity
    {
        private readonly IIdentityResolver _identityResolver;

        public ResolvingPublicIdentity(IIdentityResolver identityResolver)
        {
            _identityResolver = identityResolver;
        }

        public void AddTo(ref byte[] commandData)
        {
            // All three values are resolved before anything is appended, so a throwing resolver
            // leaves commandData untouched.
            var aaCompany = _identityResolver.ResolveAACompany();
            var fCode = _identityResolver.ResolveFCode();
            var cymenex = _identityResolver.ResolveCYMENEX();

            // Append order is the wire layout: company byte, key-system string, function-code
            // byte, then 0xFFFF and 0x0001 words.
            CLIQAPICommandDataUtils.AddByteToData(ref commandData, CLIQAPIConversions.AACompanyCodeToByte(aaCompany));
            CLIQAPICommandDataUtils.AddStringToData(ref commandData, cymenex);
            CLIQAPICommandDataUtils.AddByteToData(ref commandData, CLIQAPIConversions.CLIQAPIFCodeToByte(fCode));
            CLIQAPICommandDataUtils.AddWordToData(ref commandData, 0xFFFF);
            CLIQAPICommandDataUtils.AddWordToData(ref commandData, 0x0001);
        }
    }
}
