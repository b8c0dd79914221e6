/*
 * Carries the license as a raw byte array, which is stored and returned without being copied.
 */
namespace ParametersManager.Parameters.Misc
{
    using ParametersManager.Parameters.Base;

    public class LicenseParameter: BaseParameter
    {
        private byte[] _License;

        public LicenseParameter(byte[] license)
        {
            _License = license;
        }

        public byte[] License => _License;
    }
}
