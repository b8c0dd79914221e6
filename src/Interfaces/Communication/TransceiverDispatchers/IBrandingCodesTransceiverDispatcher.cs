/*
 * Declares a single synchronous lookup of a branding code by its integer code.
 */
using Interfaces.Entities.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IBrandingCodesTransceiverDispatcher
    {
        IBrandingCode GetBrandingCodeByCode(int code);
    }
}
