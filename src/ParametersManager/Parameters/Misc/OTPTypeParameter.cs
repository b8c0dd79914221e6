/*
 * Carries the OTP type as a plain int, with no check that the value is valid.
 */
namespace ParametersManager.Parameters.Misc
{
    using System;
    using ParametersManager.Parameters.Base;

    public class OTPTypeParameter: BaseParameter
    {
        private int _Type;

        public OTPTypeParameter(int type)
        {
            _Type = type;
        }

        public int Type => _Type;
    }
}
