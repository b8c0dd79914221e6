using CustomExceptions.Entities.BrandingCodes;
using DataModel.General;
using Interfaces.Entities.General;
using OnlineSOs.Entities.SubEntities.System;
using Utilities;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Conversions for branding codes, including a range check on raw codes.
    /// </summary>
    public static class BrandingCodesSOConversions
    {
        #region Entity Conversions
        /// <summary>
        /// Converts a <see cref="BrandingCodeSO"/> object into a <see cref="IBrandingCode"/> object.
        /// </summary>
        /// <param name="brandingCodeSO">A given <see cref="BrandingCodeSO"/> object.</param>
        /// <returns>A <see cref="IBrandingCode"/> object.</returns>
        public static IBrandingCode BrandingCodeSOToBrandingCode(BrandingCodeSO brandingCodeSO)
        {
            // Code and Brand are copied as they are; this path does not call
            // BrandingCodeValidator.
            IBrandingCode brandingCode = new BrandingCode();
            brandingCode.Code = brandingCodeSO.Code;
            brandingCode.Brand = brandingCodeSO.Brand;
            return brandingCode;
        }
        #endregion
        #region Equal Conversions

        #region Integer -> Integer
        /// <summary>
        /// Converts a <see cref="int"/> into a <see cref="int"/>.
        /// </summary>
        /// <param name="brandingCodeSo">A given <see cref="int"/>.</param>
        /// <returns>A <see cref="int"/>.</returns>
        /// <exception cref="BrandingCodeNotValidException">This exception will be thrown if <paramref name="brandingCodeSo"/> is not validated by <see cref="BrandingCodeValidator"/>.</exception>
        public static int Convert(int brandingCodeSo)
        {
            // The value is returned unchanged and is used only to reject codes
            // BrandingCodeValidator does not accept.
            if (!BrandingCodeValidator.IsValidBrandingCode(brandingCodeSo))
                throw new BrandingCodeNotValidException(brandingCodeSo);
            return brandingCodeSo;
        }
        #endregion

        #endregion
    }
}
