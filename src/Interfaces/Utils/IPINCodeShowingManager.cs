/*
 * Shows a system PIN code card and returns its result as a ProtectedString.
 */
using OnlineSOs.Misc;

namespace Interfaces.Utils
{
    public interface IPINCodeShowingManager
    {
        ProtectedString ShowSystemPINCodeCard();
    }
}
