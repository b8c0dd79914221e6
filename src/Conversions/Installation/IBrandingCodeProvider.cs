/*
 * Supplies an IBrandingCode object for a given integer branding code.
 */
using Interfaces.Entities.General;

namespace Conversions.Installation
{
    public interface IBrandingCodeProvider
    {
        IBrandingCode GetBrandingCode(int brandingCode);
    }
}
