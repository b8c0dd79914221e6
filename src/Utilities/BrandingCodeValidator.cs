using Interfaces.ClassFactory;
using Interfaces.Services;

namespace Utilities
{
    /// <summary>
    /// A branding code is valid when it is not negative and the branding codes service knows it.
    /// ClassFactory must be set before a code is checked.
    /// </summary>
    public static class BrandingCodeValidator
    {
        public static IClassFactory ClassFactory;

        public static bool IsValidBrandingCode(int brandingCode)
        {
            return brandingCode >= 0
                && ClassFactory.Managers.ServiceManager().GetService<IBrandingCodesService>().GetBrandingCodeByCode(brandingCode) != null;
        }
    }
}
