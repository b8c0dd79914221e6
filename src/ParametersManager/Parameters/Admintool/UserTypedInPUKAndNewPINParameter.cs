/*
 * Carries a PUK and a new PIN as ProtectedString values, fixed in the constructor and exposed
 * through get-only properties.
 */
using OnlineSOs.Misc;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Admintool
{
    public class UserTypedInPUKAndNewPINParameter : BaseParameter
    {
        /// <summary>
        /// Takes the PUK first and the new PIN second.
        /// </summary>
        public UserTypedInPUKAndNewPINParameter(ProtectedString puk, ProtectedString newPin)
        {
            NewPIN = newPin;
            PUK = puk;
        }

        public ProtectedString NewPIN { get; }
        public ProtectedString PUK { get; }
    }
}
