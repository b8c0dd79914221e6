/*
 * Looks up a branding code entity by its integer code.
 */
namespace Interfaces.Services
{
    using Entities.General;

    public interface IBrandingCodesService
    {
        IBrandingCode GetBrandingCodeByCode(int code);
    }
}
