/*
 * Shows a key PIN card and returns its result as a ProtectedString.
 */
using OnlineSOs.Misc;

namespace Interfaces.Utils
{
    public interface IPINPUKShowingManager
    {
        ProtectedString ShowKeyPINCard();
    }
}
