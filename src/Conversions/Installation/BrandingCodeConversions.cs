/*
 * Turns a branding code held as text into its display string, or into the Unknown constant when
 * that fails. BrandingCodeToString parses and validates the number, then asks an
 * IBrandingCodeProvider; this provider resolves it through a service reached via the static
 * ClassFactory.
 */
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Services;
using System;
using Utilities;

namespace Conversions.Installation
{
    public class BrandingCodeFromClassFactoryProvider : IBrandingCodeProvider
    {
        /// <summary>
        /// Must be set before GetBrandingCode runs, or the lookup throws.
        /// </summary>
        public static IClassFactory ClassFactory;

        public IBrandingCode GetBrandingCode(Int32 brandingCode)
        {
            return ClassFactory.Managers.ServiceManager().GetService<IBrandingCodesService>().GetBrandingCodeByCode(brandingCode);
        }
    }

    public static class BrandingCodeConversions
    {
        public const String Unknown = "Unknown";

        public static string BrandingCodeToString(String value, IBrandingCodeProvider provider)
        {
            if (String.IsNullOrEmpty(value))
            {
                return Unknown;
            }
            else
            {
                try
                {
                    var brandingCode = Int32.Parse(value);
                    if (BrandingCodeValidator.IsValidBrandingCode(brandingCode))
                    {
                        return provider.GetBrandingCode(brandingCode).GetBrandingCodeString();
                    }
                    else
                    {
                        return Unknown;
                    }
                }
                catch (Exception)
                {
                    // Catches parse failures such as "abc" or a value beyond Int32 range, and any
                    // throw from the provider lookup, so callers always get a string.
                    return Unknown;
                }
            }
        }
    }
}
