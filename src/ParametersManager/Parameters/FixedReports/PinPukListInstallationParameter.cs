/*
 * Carries the numeric installation ID for a PIN/PUK list report. Nothing checks the range of the
 * ID.
 */
namespace ParametersManager.Parameters.FixedReports
{
    using ParametersManager.Parameters.Base;

    public class PinPukListInstallationParameter: BaseParameter
    {
        private int _IDInstallation;

        public PinPukListInstallationParameter(int idInstallation)
        {
            _IDInstallation = idInstallation;
        }

        public int IDInstallation => _IDInstallation;
    }
}
