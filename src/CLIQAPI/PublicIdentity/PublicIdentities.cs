using CLIQAPI.Types.General;
using CLIQAPIUtils.General;

namespace CLIQAPI.PublicIdentity
{
    public static class PublicIdentities
    {
        /// <summary>
        /// Shared generic identity; its delegates return fixed values, so every AddTo appends the
        /// same fields.
        /// </summary>
        public static readonly IPublicIdentity Generic = new ResolvingPublicIdentity(new LambdaResolver(() => CLIQAPIAACompany.AAGENERIC,
            () => CLIQAPIFCode.FCODE_MODULE_REMOTE_VML_CODELOADER, () => CLIQAPIMKSUtils.GetNullCYMENEX(CLIQAPIAACompany.AAGENERIC)));
    }
}
