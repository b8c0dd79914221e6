using System;
using CLIQAPI.Types.General;

namespace CLIQAPI.PublicIdentity
{
    /// <summary>
    /// Adapts three delegates to IIdentityResolver so an identity can be built without a dedicated
    /// resolver class.
    /// </summary>
    public class LambdaResolver : IIdentityResolver
    {
        private readonly Func<CLIQAPIAACompany> _resolveAACompany;
        private readonly Func<CLIQAPIFCode> _resolveFCode;
        private readonly Func<string> _resolveCymenex;

        /// <summary>
        /// Delegates are stored unchecked; a null one only fails when its Resolve method is called.
        /// </summary>
        public LambdaResolver(
            Func<CLIQAPIAACompany> resolveAACompany, 
            Func<CLIQAPIFCode> resolveFCode, 
            Func<string> resolveCymenex)
        {
            _resolveAACompany = resolveAACompany;
            _resolveFCode = resolveFCode;
            _resolveCymenex = resolveCymenex;
        }

        public CLIQAPIAACompany ResolveAACompany()
        {
            // Invoked on every call, so each resolution may return a fresh value.
            return _resolveAACompany();
        }

        public CLIQAPIFCode ResolveFCode()
        {
            return _resolveFCode();
        }

        public string ResolveCYMENEX()
        {
            return _resolveCymenex();
        }
    }
}
