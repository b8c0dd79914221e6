/*
 * Wraps a single ProtectedString PIN in a parameter object; the get-only property is assigned once
 * in the constructor.
 */
using OnlineSOs.Misc;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Admintool
{
    public class UserTypedInPINParameter : BaseParameter
    {
        public UserTypedInPINParameter(ProtectedString pin)
        {
            PIN = pin;
        }

        public ProtectedString PIN { get; }
    }
}
