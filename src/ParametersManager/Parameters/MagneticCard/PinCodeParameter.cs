/*
 * Holds a PIN as a ProtectedString. The value is passed by reference and can be replaced through
 * the setter.
 */
namespace ParametersManager.Parameters.MagneticCard
{
    using ParametersManager.Parameters.Base;
    using OnlineSOs.Misc;

    public class PINCodeParameter: BaseParameter
    {
        private ProtectedString _PIN;

        public PINCodeParameter(ProtectedString pin)
        {
            _PIN = pin;
        }

        public ProtectedString PIN
        {
            get => _PIN;
            set => _PIN = value;
        }
    }
}
