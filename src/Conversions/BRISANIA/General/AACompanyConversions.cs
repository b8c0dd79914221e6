/*
 * Casts a byte straight to AACompanyCode without a range check, so unnamed bytes become undefined
 * enum values.
 */
using CustomExceptions.Entities.AACompanyCode;
using System.Diagnostics.CodeAnalysis;
using Types.General;

namespace Conversions.BRISANIA.General
{
    [ExcludeFromCodeCoverage]
    public static class AACompanyConversions
    {
        public static AACompanyCode ByteToAACompanyCode(byte companyCode)
        {
            return (AACompanyCode)companyCode;
        }
    }
}
