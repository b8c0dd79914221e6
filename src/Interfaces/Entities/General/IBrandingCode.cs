/*
 * A numeric code plus brand name, with Clone, CopyTo and a string form from GetBrandingCodeString.
 */
using OnlineSOs.Enumerations.General;

namespace Interfaces.Entities.General
{
    public interface IBrandingCode
    {
        int Code { get; set; }
        string Brand { get; set; }
        IBrandingCode Clone();
        void CopyTo(IBrandingCode target);

        string GetBrandingCodeString();
    }
}
